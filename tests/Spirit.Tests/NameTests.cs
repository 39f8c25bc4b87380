/*
 * Checks each command that prepares new names: prefix and suffix, find and replace, numbering,
 * insert, delete, case and extension changes, removing one kind of character, importing a list of
 * names, editing one row, reverting, rule lines and the &zmN pattern. Each test opens FrmMain over
 * fresh files, fills one dialog's controls, runs one handler and compares the filename column,
 * plus the message shown when input is refused. Several commands leave the part after the last dot
 * alone, while the &zmN pattern drops it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Spirit.Forms;
using Xunit;

namespace Spirit.Tests
{
    /// <summary>The commands that prepare new names in the list (the filename column).</summary>
    public class NameTests
    {
        /// <summary>
        /// Creates the files in a temporary folder and opens the window listing them in the given
        /// order.
        /// </summary>
        static FrmMain Open(params string[] names)
        {
            string dir = Ui.TempDir(names);
            return Ui.Main(names.Select(n => Path.Combine(dir, n)).ToArray());
        }

        /// <summary>
        /// Ticks only the radio button named radio among parent's direct children and clears the
        /// rest; a name matching none leaves all cleared.
        /// </summary>
        static void Check(Control parent, string radio)
        {
            foreach (var rb in parent.Controls.OfType<RadioButton>()) rb.Checked = rb.Name == radio;
        }

        [Fact]
        public void Fix_AddsPrefixThenSuffixBeforeTheExtension()
        {
            // In b.tar.gz only .gz counts as the extension, so a later suffix lands before it, as
            // in p_b.tar_s.gz.
            var frm = Open("a.txt", "b.tar.gz");
            // Only the box of the chosen mode applies: the suffix "no" is ignored in prefix mode,
            // and the prefix "no" in suffix mode below.
            Ui.Answer(Ui.Dialog<FrmFixs>(d => { d.rbtnPrefix.Checked = true; d.txtPrefix.Text = "p_"; d.txtSuffix.Text = "no"; }));
            Ui.Click(frm, "Fix_Click");
            Assert.Equal(new[] { "p_a.txt", "p_b.tar.gz" }, Ui.Column(frm, "filename"));

            // The suffix is added to the names the first run produced, not to the originals.
            Ui.Answer(Ui.Dialog<FrmFixs>(d => { d.rbtnSuffix.Checked = true; d.txtPrefix.Text = "no"; d.txtSuffix.Text = "_s"; }));
            Ui.Click(frm, "Fix_Click");
            Assert.Equal(new[] { "p_a_s.txt", "p_b.tar_s.gz" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        /// <summary>
        /// Traces: plain "B.A" ignoring case matches only the literal "b.a" in Ab.ab, giving A_b,
        /// and AbXab has none; regex "b.a" with case matches "b.a" and "bXa", giving A_b for both;
        /// "^a" ignoring case removes the leading A.
        /// </summary>
        [Theory]
        [InlineData("B.A", false, false, "A_b.txt", "AbXab.txt")] // plain text: '.' is literal, case ignored
        [InlineData("B.A", true, false, "Ab.ab.txt", "AbXab.txt")] // match case
        [InlineData("b.a", true, true, "A_b.txt", "A_b.txt")]      // regex: '.' is any character
        [InlineData("^a", false, true, "_b.ab.txt", "_bXab.txt")]  // regex, case ignored
        [InlineData("x", false, false, "Ab.ab.txt", "Ab_ab.txt")]  // the extension is not touched
        public void Replace_FindsPlainTextOrRegexWithOrWithoutCase(string find, bool matchCase, bool regex, string first, string second)
        {
            var frm = Open("Ab.ab.txt", "AbXab.txt");
            Ui.Answer(Ui.Dialog<FrmReplace>(d =>
            {
                d.txtFind.Text = find; d.txtReplace.Text = "_"; d.chkCase.Checked = matchCase; d.chkRegex.Checked = regex;
            }));
            Ui.Click(frm, "Replace_Click");
            Assert.Equal(new[] { first, second }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        [Fact]
        public void Replace_RefusesAnEmptyFindText()
        {
            // An empty find text is refused with a message and the name stays as it was.
            var frm = Open("a.txt");
            Ui.Answer(Ui.Dialog<FrmReplace>(d =>
            {
                d.txtFind.Text = ""; d.txtReplace.Text = "x"; d.chkCase.Checked = false; d.chkRegex.Checked = false;
            }));
            Ui.Click(frm, "Replace_Click");
            Assert.Equal(new[] { "请输入查找内容！" }, Ui.Messages);
            Assert.Equal(new[] { "a.txt" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        /// <summary>
        /// Start 8, step 2, width 3, padding "x": row 1 gets 8 padded to xx8, row 2 gets 10 padded
        /// to x10; the style places the number before or after the old name or the text "pic", and
        /// [%r] in the custom pattern takes the old name without extension.
        /// </summary>
        [Theory]
        [InlineData("rbtnNumAndOldName", "xx8a.txt", "x10b.jpg")]
        [InlineData("rbtnOldNameAndNum", "axx8.txt", "bx10.jpg")]
        [InlineData("rbtnNewNameAndNum", "picxx8.txt", "picx10.jpg")]
        [InlineData("rbtnNumAndNewName", "xx8pic.txt", "x10pic.jpg")]
        [InlineData("rbtnCustom", "[a]-xx8.txt", "[b]-x10.jpg")]
        public void Num_NumbersInEachStyleWithStartIncrementBitsAndPadding(string style, string first, string second)
        {
            var frm = Open("a.txt", "b.jpg");
            Ui.Answer(Ui.Dialog<FrmNum>(d =>
            {
                // Works on the radio buttons' shared parent so exactly one style is ticked.
                Check(d.rbtnCustom.Parent, style);
                // Every style's boxes get values, so only the ticked style's boxes may affect the
                // result.
                d.txtStart.Text = "8"; d.txtIncrement.Text = "2"; d.txtBits.Text = "3"; d.txtAddition.Text = "x";
                d.txtNewNameAndNum.Text = "pic"; d.txtNumAndNewName.Text = "pic"; d.txtCustom.Text = "[%r]-[NUM]";
            }, "btnOk"));
            Ui.Click(frm, "Num_Click");
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { first, second }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        [Fact]
        public void Insert_AtAnIndexFromTheFrontAndFromTheBack()
        {
            // Front index 1 inserts after the first character, abc to aXbc; back index 1 then
            // counts from the end of the name without extension, aXbc to aXbYc.
            var frm = Open("abc.txt");
            Ui.Answer(Ui.Dialog<FrmInsert>(d =>
            {
                d.rbtnFront.Checked = true; d.txtIndexFront.Text = "1"; d.txtContentFront.Text = "X";
                d.txtIndexBack.Text = "0"; d.txtContentBack.Text = "no";
            }, "btnSave"));
            Ui.Click(frm, "btnInsert_Click");
            Assert.Equal(new[] { "aXbc.txt" }, Ui.Column(frm, "filename"));

            Ui.Answer(Ui.Dialog<FrmInsert>(d =>
            {
                d.rbtnBack.Checked = true; d.txtIndexBack.Text = "1"; d.txtContentBack.Text = "Y";
                d.txtIndexFront.Text = "0"; d.txtContentFront.Text = "no";
            }, "btnSave"));
            Ui.Click(frm, "btnInsert_Click");
            Assert.Equal(new[] { "aXbYc.txt" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        [Fact]
        public void Delete_FromTheFrontAndFromTheBack_RefusesAMissingCount()
        {
            // An empty count in the chosen back mode is refused even though the front fields are
            // valid, and the name is unchanged.
            var frm = Open("abcdefg.txt");
            Ui.Answer(Ui.Dialog<FrmDelete>(d =>
            {
                d.rbtnBack.Checked = true; d.txtIndexBack.Text = "0"; d.txtCountBack.Text = "";
                d.txtIndexFront.Text = "0"; d.txtCountFront.Text = "1";
            }));
            Ui.Click(frm, "btnDelete_Click");
            Assert.Equal(new[] { "删除个数必须是整数。" }, Ui.Messages);
            Assert.Equal(new[] { "abcdefg.txt" }, Ui.Column(frm, "filename"));

            Ui.Answer(Ui.Dialog<FrmDelete>(d =>
            {
                // Front index 1 count 2 removes b and c, abcdefg to adefg; back index 1 count 2
                // then removes e and f counted from the end, adefg to adg.
                d.rbtnFront.Checked = true; d.txtIndexFront.Text = "1"; d.txtCountFront.Text = "2";
                d.txtIndexBack.Text = ""; d.txtCountBack.Text = "";
            }));
            Ui.Click(frm, "btnDelete_Click");
            Assert.Equal(new[] { "adefg.txt" }, Ui.Column(frm, "filename"));

            Ui.Answer(Ui.Dialog<FrmDelete>(d =>
            {
                d.rbtnBack.Checked = true; d.txtIndexBack.Text = "1"; d.txtCountBack.Text = "2";
                d.txtIndexFront.Text = ""; d.txtCountFront.Text = "";
            }));
            Ui.Click(frm, "btnDelete_Click");
            Assert.Equal(new[] { "adg.txt" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        /// <summary>
        /// Name and extension are cased separately: title case turns hello wORLD.tXt into Hello
        /// World.Txt, and None leaves that part exactly as it was.
        /// </summary>
        [Theory]
        [InlineData("rbtnFUppercase", "rbtnELowercase", "HELLO WORLD.txt")]
        [InlineData("rbtnFLowercase", "rbtnEUppercase", "hello world.TXT")]
        [InlineData("rbtnFTitleCase", "rbtnETitleCase", "Hello World.Txt")]
        [InlineData("rbtnFNone", "rbtnENone", "hello wORLD.tXt")]
        public void ChangeCase_OfNameAndExtension(string nameCase, string extensionCase, string expected)
        {
            var frm = Open("hello wORLD.tXt");
            Ui.Answer(Ui.Dialog<FrmCase>(d =>
            {
                // The name and extension buttons sit in different parents, so each part gets
                // exactly one choice.
                Check(d.rbtnFNone.Parent, nameCase);
                Check(d.rbtnENone.Parent, extensionCase);
            }));
            Ui.Click(frm, "ChangeCase_Click");
            Assert.Equal(new[] { expected }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        [Fact]
        public void ChangeExtension_OfOneOldExtensionThenOfAll()
        {
            // The old extension "txt", given without a dot, also matches b.TXT, so the match
            // ignores case; c.jpg stays as it is.
            var frm = Open("a.txt", "b.TXT", "c.jpg");
            Ui.Answer(Ui.Dialog<FrmExtention>(d =>
            {
                d.rbtnOne.Checked = true; d.txtOldExt.Text = "txt"; d.txtNewExt.Text = "md"; d.txtNewAllExt.Text = ".no";
            }, "btnOk"));
            Ui.Click(frm, "ChangeExtension_Click");
            Assert.Equal(new[] { "a.md", "b.md", "c.jpg" }, Ui.Column(frm, "filename"));

            Ui.Answer(Ui.Dialog<FrmExtention>(d =>
            {
                // In all mode every row gets png, whatever its old extension, and the
                // one-extension boxes are ignored.
                d.rbtnAll.Checked = true; d.txtNewAllExt.Text = "png"; d.txtOldExt.Text = ".md"; d.txtNewExt.Text = ".no";
            }, "btnOk"));
            Ui.Click(frm, "ChangeExtension_Click");
            Assert.Equal(new[] { "a.png", "b.png", "c.png" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        /// <summary>
        /// From "Ab 12中文cD.txt" each handler removes one kind: spaces, digits, Chinese characters,
        /// lower-case, upper-case or all Latin letters, and each leaves .txt in place.
        /// </summary>
        [Theory]
        [InlineData("DeleteSpace_Click", "Ab12中文cD.txt")]
        [InlineData("DeleteNumber_Click", "Ab 中文cD.txt")]
        [InlineData("DeleteChinese_Click", "Ab 12cD.txt")]
        [InlineData("DeleteLowerCase_Click", "A 12中文D.txt")]
        [InlineData("DeleteUpperCase_Click", "b 12中文c.txt")]
        [InlineData("DeleteAllLetters_Click", " 12中文.txt")]
        public void DeleteCharacters_OfOneKindKeepsTheExtension(string handler, string expected)
        {
            var frm = Open("Ab 12中文cD.txt");
            Ui.Click(frm, handler);
            Assert.Equal(new[] { expected }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        [Fact]
        public void ImportNames_SetsNamesInOrder_RefusesAnotherCount()
        {
            // One name for two files is refused with a message giving both counts, and the names
            // stay unchanged.
            var frm = Open("a.txt", "b.txt");
            Ui.Answer(Ui.Dialog<FrmImport>(d => Ui.Get<TextBox>(d, "txtNames").Text = "only.txt", "btnRename"));
            Ui.Click(frm, "ImportNames_Click");
            Assert.Equal(new[] { "需要 2 个文件名，但当前输入了 1 个。" }, Ui.Messages);
            Assert.Equal(new[] { "a.txt", "b.txt" }, Ui.Column(frm, "filename"));

            // Blank lines are skipped and surrounding spaces trimmed, so the text yields exactly
            // x.doc and y z.txt, keeping the inner space.
            Ui.Answer(Ui.Dialog<FrmImport>(d => Ui.Get<TextBox>(d, "txtNames").Text = "x.doc\r\n\r\n  y z.txt \r\n", "btnRename"));
            Ui.Click(frm, "ImportNames_Click");
            Assert.Equal(new[] { "x.doc", "y z.txt" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        [Fact]
        public void DoubleClick_EditsThatRowsNewName_RefusesAnInvalidName()
        {
            var frm = Open("a.txt", "b.txt");
            var list = Ui.Get<ListView>(frm, "lvFile");
            // Lets the list view lay out its items so row 1's Bounds are real before the click
            // point is computed.
            Application.DoEvents();
            var at = list.Items[1].Bounds;
            // A double-click 5 px into row 1's bounds, vertically centred, so the handler picks
            // that row.
            var click = new MouseEventArgs(MouseButtons.Left, 2, at.X + 5, at.Y + at.Height / 2, 0);

            // A slash is not allowed in a file name, so the edit is refused and neither row
            // changes.
            Ui.Answer(Ui.Dialog<FrmEdit>(d => d.txtNewName.Text = "x/y.txt"));
            Ui.Call(frm, "ListViewFiles_MouseDoubleClick", list, click);
            Assert.Equal(new[] { "新文件名包含无效字符！" }, Ui.Messages);
            Assert.Equal(new[] { "a.txt", "b.txt" }, Ui.Column(frm, "filename"));

            // Surrounding spaces are trimmed, so " new b.txt " becomes "new b.txt", and only row 1
            // changes.
            Ui.Answer(Ui.Dialog<FrmEdit>(d => d.txtNewName.Text = " new b.txt "));
            Ui.Call(frm, "ListViewFiles_MouseDoubleClick", list, click);
            Assert.Equal(new[] { "a.txt", "new b.txt" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        [Fact]
        public void Revert_PutsBackTheOriginalNames()
        {
            var frm = Open("a 1.txt", "b2.txt");
            Ui.Click(frm, "DeleteNumber_Click");
            Assert.Equal(new[] { "a .txt", "b.txt" }, Ui.Column(frm, "filename"));
            // Each row's filename goes back to its original name.
            Ui.Click(frm, "btnRevert_Click");
            Assert.Equal(new[] { "a 1.txt", "b2.txt" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        [Fact]
        public void BatchCustom_ReplacesAndDeletesByRuleLines()
        {
            // "-=_" replaces - with _, and a line without "=", here "c", deletes c: ab-c becomes
            // ab_ and c-d becomes _d.
            var frm = Open("ab-c.txt", "c-d.txt");
            Ui.Answer(Ui.Dialog<FrmBatchCustom>(d => Ui.Get<TextBox>(d, "txt_rule").Text = "-=_\r\nc", "btn_apply"));
            Ui.Click(frm, "BatchCustom_Click");
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "ab_.txt", "_d.txt" }, Ui.Column(frm, "filename"));

            // the same original content twice: the later rule counts
            Ui.Answer(Ui.Dialog<FrmBatchCustom>(d => Ui.Get<TextBox>(d, "txt_rule").Text = "_=+\r\n_=#", "btn_apply"));
            // Both rules match _, so ab_ becomes ab# and _d becomes #d, never ab+.
            Ui.Click(frm, "BatchCustom_Click");
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "ab#.txt", "#d.txt" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }

        // "&zmN" in the pattern takes the N-th "(...)" part of the old name (extension dropped), a missing part gives "".
        [Fact]
        public void PatternReplace_PutsTheNthPartOfTheNameInPlaceOfZmN()
        {
            // x(ab)y(cd) has parts (ab) and (cd), brackets included in the result, giving
            // (cd)-(ab); (q).jpg has only part 1, so &zm2 is empty and the name becomes -(q).
            var frm = Open("x(ab)y(cd).txt", "(q).jpg");
            Ui.Answer(Ui.Dialog<PriroTor.Forms.FrmExchange>(d => Ui.Get<TextBox>(d, "textBoxInput").Text = "&zm2-&zm1", "buttonOK"));
            Ui.Click(frm, "PatternReplace_Click");
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "(cd)-(ab)", "-(q)" }, Ui.Column(frm, "filename"));

            // part 0 does not exist either
            Ui.Answer(Ui.Dialog<PriroTor.Forms.FrmExchange>(d => Ui.Get<TextBox>(d, "textBoxInput").Text = "n&zm0", "buttonOK"));
            // n&zm0 leaves just "n" for both rows.
            Ui.Click(frm, "PatternReplace_Click");
            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "n", "n" }, Ui.Column(frm, "filename"));
            frm.Dispose();
        }
    }
}
