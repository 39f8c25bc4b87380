/*
 * Checks the main window's commands that act on the whole list: random renaming, shuffling and
 * column sorting of rows, the duplicate check, renaming on disk, export to a GB2312 text file, and
 * that several dialogs reopen with the values last applied. Each test opens FrmMain over fresh
 * files, may write new names straight into the table's filename column, triggers one command, then
 * reads the name, filename, fullname and status columns and the text the list view shows.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Spirit.Forms;
using Xunit;

namespace Spirit.Tests
{
    public class ListTests
    {
        /// <summary>
        /// The folder is copied into d because an out parameter cannot be used inside the lambda.
        /// </summary>
        static FrmMain Open(out string dir, params string[] names)
        {
            string d = dir = Ui.TempDir(names);
            return Ui.Main(names.Select(n => Path.Combine(d, n)).ToArray());
        }

        /// <summary>
        /// Sets the length text and the upper-case and number boxes as asked, always clears lower
        /// case and Chinese, and ticks the custom box exactly when rule is not empty.
        /// </summary>
        static void SetRandom(FrmRandom d, string length, bool upper, bool number, string rule)
        {
            Ui.Get<TextBox>(d, "customBox").Text = length;
            Ui.Get<CheckBox>(d, "upperCaseBox").Checked = upper;
            Ui.Get<CheckBox>(d, "numberBox").Checked = number;
            Ui.Get<CheckBox>(d, "lowerCaseBox").Checked = Ui.Get<CheckBox>(d, "chineseBox").Checked = false;
            Ui.Get<CheckBox>(d, "customCheckBox").Checked = rule != "";
            Ui.Get<TextBox>(d, "customRuleBox").Text = rule;
        }

        /// <summary>
        /// Writes new names from row 0 onward; rows past the end of newNames keep their current
        /// names.
        /// </summary>
        static void SetNew(FrmMain frm, params string[] newNames)
        {
            for (int i = 0; i < newNames.Length; i++)
                Ui.Table(frm).Rows[i]["filename"] = newNames[i];
        }

        /// <summary>
        /// Reads column col of every list view item as displayed, so the view can be compared with
        /// the table.
        /// </summary>
        static string[] Shown(FrmMain frm, int col)
        {
            var list = Ui.Get<ListView>(frm, "lvFile");
            return Enumerable.Range(0, list.Items.Count).Select(i => list.Items[i].SubItems[col].Text).ToArray();
        }

        [Fact]
        public void RandomRename_GivesDistinctNamesOfTheChosenLengthAndCharactersKeepingTheExtension()
        {
            // Mixed-case extensions and one name without an extension check that each extension is
            // kept exactly as written.
            string[] files = { "one.TXT", "two.Jpg", "three", "four.txt", "five.txt", "six.txt" };
            var frm = Open(out _, files);
            // Length "3,6" with upper case and numbers: each new name must be 3 to 6 characters
            // from A-Z and 0-9, followed by its old extension.
            Ui.Answer(Ui.Dialog<FrmRandom>(d => SetRandom(d, "3,6", true, true, ""), "okButton"));
            Ui.Click(frm, "RandomRename_Click");

            string[] exts = { ".TXT", ".Jpg", "", ".txt", ".txt", ".txt" };
            var names = Ui.Column(frm, "filename");
            for (int i = 0; i < files.Length; i++)
                Assert.Matches("^[A-Z0-9]{3,6}" + Regex.Escape(exts[i]) + "$", names[i]);
            // All six new names must differ, and the original name column must be untouched.
            Assert.Equal(files.Length, names.Distinct().Count());
            Assert.Equal(files, Ui.Column(frm, "name"));
            Assert.Empty(Ui.Messages);
            frm.Dispose();
        }

        [Fact]
        public void RandomRename_WhenTheNamesRunOut_MarksTheRestAndSaysSo()
        {
            // only x.txt and y.txt can be drawn
            var frm = Open(out _, "a.txt", "b.txt", "c.txt");
            // With length 1 only two names exist for three files: rows 1 and 2 take them in either
            // order (hence the sort), row 3 keeps c.txt and its status says why.
            Ui.Answer(Ui.Dialog<FrmRandom>(d => SetRandom(d, "1", false, false, "xy"), "okButton"));
            Ui.Click(frm, "RandomRename_Click");

            var names = Ui.Column(frm, "filename");
            Assert.Equal(new[] { "x.txt", "y.txt" }, names.Take(2).OrderBy(n => n));
            Assert.Equal("c.txt", names[2]);
            Assert.Equal(new[] { "", "", "没有可用的随机名称" }, Ui.Column(frm, "status"));
            Assert.Equal(new[] { "部分文件没有得到不重复的随机名称。" }, Ui.Messages);
            frm.Dispose();
        }

        [Fact]
        public void SortByColA_ShufflesTheSameRows()
        {
            // Thirty files f10 to f39; a shuffle that leaves all 30 in place has a chance of 1 in
            // 30!, so NotEqual below is a reliable check.
            string[] files = Enumerable.Range(10, 30).Select(i => "f" + i + ".txt").ToArray();
            var frm = Open(out string dir, files);
            // New names are set first so the check below can show each row's fields moved
            // together: for every row, fullname is dir plus name and filename is "new-" plus name.
            SetNew(frm, files.Select(f => "new-" + f).ToArray());
            Ui.Answer();
            Ui.Click(frm, "RandomOrder_Click");

            var names = Ui.Column(frm, "name");
            Assert.NotEqual(files, names);
            Assert.Equal(files, names.OrderBy(n => n));
            Assert.All(Ui.Table(frm).Rows.Cast<DataRow>(), r => Assert.Equal(r["fullname"] + "|new-" + r["name"],
                Path.Combine(dir, (string)r["name"]) + "|" + r["filename"]));
            // The list view's first column must show the table's new order.
            Assert.Equal(names, Shown(frm, 0));
            Assert.Empty(Ui.Messages);
            frm.Dispose();
        }

        [Fact]
        public void ColumnClick_OnNewName_SortsAscendingThenDescending()
        {
            // New names m, z, b for a, b, c: the first click on column 1 sorts by filename to b,
            // m, z, carrying the originals along as c, a, b, and the second click reverses both.
            var frm = Open(out _, "a.txt", "b.txt", "c.txt");
            SetNew(frm, "m.txt", "z.txt", "b.txt");
            var list = Ui.Get<ListView>(frm, "lvFile");
            Assert.Equal("新文件名", list.Columns[1].Text);

            Ui.Call(frm, "ListViewFiles_ColumnClick", list, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "b.txt", "m.txt", "z.txt" }, Ui.Column(frm, "filename"));
            Assert.Equal(new[] { "c.txt", "a.txt", "b.txt" }, Ui.Column(frm, "name"));
            Assert.Equal(new[] { "b.txt", "m.txt", "z.txt" }, Shown(frm, 1));

            Ui.Call(frm, "ListViewFiles_ColumnClick", list, new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "z.txt", "m.txt", "b.txt" }, Ui.Column(frm, "filename"));
            Assert.Equal(new[] { "b.txt", "a.txt", "c.txt" }, Ui.Column(frm, "name"));
            frm.Dispose();
        }

        [Fact]
        public void BtnRestore_MarksDuplicateNewNamesAndCountsThem()
        {
            var frm = Open(out _, "a.txt", "b.txt", "c.txt");
            SetNew(frm, "a.txt", "Same.txt", "same.TXT");   // the check ignores case
            Ui.Answer();
            // Same.txt and same.TXT clash; a.txt, row 1's unchanged name, clashes with nothing, so
            // two rows are marked and the message counts 2.
            Ui.Click(frm, "CheckDuplicates_Click");
            Assert.Equal(new[] { "", "重名", "重名" }, Ui.Column(frm, "status"));
            Assert.Equal(new[] { "有2个文件重名。" }, Ui.Messages);

            // Once all new names differ, every status must be cleared and the message must report
            // no duplicates.
            SetNew(frm, "a.txt", "b2.txt", "same.TXT");
            Ui.Answer();
            Ui.Click(frm, "CheckDuplicates_Click");
            Assert.Equal(new[] { "", "", "" }, Ui.Column(frm, "status"));
            Assert.Equal(new[] { "没有重名的文件。" }, Ui.Messages);
            frm.Dispose();
        }

        [Fact]
        public void MoveBatch_RenamesOnDiskAndReportsEachRow()
        {
            var frm = Open(out string dir, "a.txt", "b.txt", "c.txt");
            // taken.txt already exists, so renaming c.txt to it must fail and leave both files;
            // each file holds its own original name as content, so moved files can be traced.
            File.WriteAllText(Path.Combine(dir, "taken.txt"), "taken.txt");
            SetNew(frm, "新a.txt", "b.txt", "taken.txt");
            Ui.Answer();
            Ui.Click(frm, "StartRename_Click");

            var names = new[] { "新a.txt", "b.txt", "c.txt" };
            Assert.Equal(names, Ui.Column(frm, "name"));
            Assert.Equal(names.Select(n => Path.Combine(dir, n)), Ui.Column(frm, "fullname"));
            var status = Ui.Column(frm, "status");
            // Row 1 renamed gives 完成, row 2 whose new name equals its old one gives 未更改, and row 3
            // gives a status starting with 失败：; only row 1's name and fullname change.
            Assert.Equal(new[] { "完成", "未更改" }, status.Take(2));
            Assert.StartsWith("失败：", status[2]);
            foreach (var f in new[] { "b.txt", "c.txt", "taken.txt" })
                Assert.Equal(f, File.ReadAllText(Path.Combine(dir, f)));
            Assert.Equal("a.txt", File.ReadAllText(Path.Combine(dir, "新a.txt")));
            // Four files remain, 新a.txt, b.txt, c.txt and taken.txt, so nothing was copied or
            // lost.
            Assert.Equal(4, Directory.GetFiles(dir).Length);
            Assert.Empty(Ui.Messages);
            frm.Dispose();
        }

        /// <summary>
        /// Each handler writes one new name per line; the path variants put the files' folder in
        /// front, and the variants without extension drop .txt from 新甲.txt while b2 has none to
        /// drop.
        /// </summary>
        [Theory]
        [InlineData("ExportNameWithExtension_Click", false, "新甲.txt")]
        [InlineData("ExportNameWithoutExtension_Click", false, "新甲")]
        [InlineData("ExportPathAndNameWithExtension_Click", true, "新甲.txt")]
        [InlineData("ExportPathAndNameWithoutExtension_Click", true, "新甲")]
        public void Export_WritesTheNewNamesInGB2312(string handler, bool withPath, string first)
        {
            var frm = Open(out string dir, "a.txt", "b");
            SetNew(frm, "新甲.txt", "b2");
            string output = Path.Combine(Ui.TempDir(), "out.txt");
            Ui.Answer(Ui.Choose(output));
            Ui.Click(frm, handler);

            var expected = new[] { first, "b2" }.Select(n => withPath ? Path.Combine(dir, n) : n);
            // Reading back as GB2312 checks the encoding as well as the text, since the Chinese
            // name would decode differently from another encoding.
            Assert.Equal(expected, File.ReadAllLines(output, Encoding.GetEncoding("GB2312")));
            Assert.Equal(new[] { "导出完成。" }, Ui.Messages);
            frm.Dispose();
        }

        [Fact]
        public void Dialogs_RememberTheirSettingsForTheNextOpening()
        {
            RuleTests.ForgetSettings();
            var frm = Open(out _, "a.txt", "b.txt");
            // Captures the dialog instance the handler shows and returns it after leaving through
            // the button named cancel, so its controls show what the dialog loaded on opening.
            T Reopen<T>(string handler, string cancel) where T : Form
            {
                T shown = null;
                Ui.Answer(Ui.Dialog<T>(d => shown = d, cancel));
                Ui.Click(frm, handler);
                return shown;
            }
            // Custom pattern IMG-[NUM] with start 7, step 3 and width 3 numbers the rows 007 and
            // 010 and keeps the old .txt.
            Ui.Answer(Ui.Dialog<FrmNum>(d =>
            {
                d.rbtnCustom.Checked = true;
                d.txtCustom.Text = "IMG-[NUM]";
                d.txtStart.Text = "7";
                d.txtIncrement.Text = "3";
                d.txtBits.Text = "3";
                d.txtAddition.Text = "0";
            }, "btnOk"));
            Ui.Click(frm, "Num_Click");
            Assert.Equal(new[] { "IMG-007.txt", "IMG-010.txt" }, Ui.Column(frm, "filename"));

            // Reopened and cancelled, the dialog must show the custom style and all five values
            // applied above.
            var second = Reopen<FrmNum>("Num_Click", "btnCancel");
            Assert.True(second.rbtnCustom.Checked);
            Assert.Equal(new[] { "IMG-[NUM]", "7", "3", "3", "0" },
                new[] { second.txtCustom, second.txtStart, second.txtIncrement, second.txtBits, second.txtAddition }.Select(t => t.Text));

            Ui.Answer(Ui.Dialog<FrmFixs>(d => { d.rbtnSuffix.Checked = true; d.txtPrefix.Text = "新"; d.txtSuffix.Text = "_后"; }));
            Ui.Click(frm, "Fix_Click");
            var fixs = Reopen<FrmFixs>("Fix_Click", "btnNO");
            Assert.True(fixs.rbtnSuffix.Checked);
            Assert.Equal(new[] { "新", "_后" }, new[] { fixs.txtPrefix.Text, fixs.txtSuffix.Text });

            Ui.Answer(Ui.Dialog<FrmInsert>(d =>
            {
                // Both the back and the front fields are filled though back is chosen, so both
                // groups are checked as remembered.
                d.rbtnBack.Checked = true; d.txtIndexBack.Text = "2"; d.txtContentBack.Text = "Y";
                d.txtIndexFront.Text = "1"; d.txtContentFront.Text = "X";
            }, "btnSave"));
            Ui.Click(frm, "btnInsert_Click");
            var insert = Reopen<FrmInsert>("btnInsert_Click", "btnCancel");
            Assert.True(insert.rbtnBack.Checked);
            Assert.Equal(new[] { "2", "Y", "1", "X" },
                new[] { insert.txtIndexBack, insert.txtContentBack, insert.txtIndexFront, insert.txtContentFront }.Select(t => t.Text));

            Ui.Answer(Ui.Dialog<FrmExtention>(d =>
            {
                d.rbtnOne.Checked = true; d.txtOldExt.Text = "txt"; d.txtNewExt.Text = "log"; d.txtNewAllExt.Text = "bak";
            }, "btnOk"));
            Ui.Click(frm, "ChangeExtension_Click");
            var extension = Reopen<FrmExtention>("ChangeExtension_Click", "btnCancel");
            Assert.True(extension.rbtnOne.Checked);
            Assert.Equal(new[] { "txt", "log", "bak" },
                new[] { extension.txtOldExt, extension.txtNewExt, extension.txtNewAllExt }.Select(t => t.Text));
            frm.Dispose();
        }
    }
}
