/*
 * Tests the renaming rules and their settings dialogs. Pure helpers are called directly and judged
 * over many samples, while FrmRandom and FrmNum are shown for real, filled in and confirmed
 * through PressOk, which relies on Ui.Answer to dismiss and record any message box. ForgetSettings
 * clears the shared settings folder first, so no saved file can prefill a dialog. After a refused
 * input, the tests check that no settings file was written.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriroTor.Model;
using PriroTor.Utils;
using Spirit.Forms;
using Xunit;

namespace Spirit.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Expected text for a length outside the allowed range, shared by the "0" and "101" rows.
        /// </summary>
        const string Range = "随机数字请填写如 50 或 30,40 之类 1 ~ 100 的数值";
        /// <summary>
        /// Folder where the dialogs' saved settings (RandomInfo, NumInfo) are looked for; every
        /// test using it starts by deleting it.
        /// </summary>
        static readonly string ConfigDir = Path.Combine(Application.StartupPath, ".config");

        internal static void ForgetSettings()
        {
            // Recursive delete, so saved files inside go too; nothing happens when the folder is
            // absent.
            if (Directory.Exists(ConfigDir)) Directory.Delete(ConfigDir, true);
        }

        /// <summary>
        /// Shows the dialog non-modally, fills it, then presses its OK button and returns the texts
        /// of the message boxes answered meanwhile, copied so that a later Answer call cannot
        /// change them.
        /// </summary>
        static string[] PressOk<T>(T dialog, Action<T> fill, string ok) where T : Form
        {
            dialog.Show();
            // Lets the form process its show messages, so its Load has run before fill sets the
            // fields.
            Application.DoEvents();
            fill(dialog);
            // Armed before the click, because the OK handler opens its message box modally and
            // only the running timer can answer it; with no steps, only message boxes are
            // answered.
            Ui.Answer();
            Ui.Get<Button>(dialog, ok).PerformClick();
            return Ui.Messages.ToArray();
        }

        [Fact]
        public void RandomFileName_LengthLiesBetweenMinAndMaxInclusive()
        {
            Func<int, int, int> length = (min, max) => RandomFileName.Random(min, max, true, false, false, false, false, "").Length;
            // 2000 draws of lengths 3 to 6 must hit all four values, proving both ends inclusive.
            var seen = Enumerable.Range(0, 2000).Select(_ => length(3, 6)).Distinct().OrderBy(l => l);
            Assert.Equal(new[] { 3, 4, 5, 6 }, seen);
            Assert.All(Enumerable.Range(0, 50), _ => Assert.Equal(4, length(4, 4)));
            // With min 0 every name is exactly max long, here 7.
            Assert.All(Enumerable.Range(0, 50), _ => Assert.Equal(7, length(0, 7)));
        }

        [Theory]
        [InlineData(true, false, false, false, "", "abcdefghijklmnopqrstuvwxyz")]
        [InlineData(false, true, false, false, "", "ABCDEFGHIJKLMNOPQRSTUVWXYZ")]
        [InlineData(false, false, true, false, "", "0123456789")]
        [InlineData(false, false, false, true, "xyz", "xyz")]
        public void RandomFileName_DrawsEveryCharacterOfTheChosenSetAndNoOther(bool lower, bool upper, bool number, bool custom, string defined, string set)
        {
            // 2000 names of 5 characters give 10000 characters, enough for every member of a
            // 26-letter set to appear.
            string drawn = string.Concat(Enumerable.Range(0, 2000)
                .Select(_ => RandomFileName.Random(5, 5, lower, upper, number, false, custom, defined)));
            // Sorted distinct characters must equal the set exactly, so a missing or foreign
            // character fails.
            Assert.Equal(set, new string(drawn.Distinct().OrderBy(c => c).ToArray()));
        }

        [Theory]
        [InlineData(7, null, "0", "7")]
        [InlineData(7, 3, "0", "007")]
        [InlineData(123, 3, "0", "123")]
        [InlineData(12345, 3, "0", "12345")]
        public void FormatIndex_PadsToTheBitsWithTheAddition(int index, int? bits, string addition, string expected)
        {
            // Pads with the addition up to bits: 7 with 3 gives "007"; null bits pads nothing, and
            // 12345 is kept whole though longer than 3.
            Assert.Equal(expected, CommonUtils.FormatIndex(index, bits, addition));
        }

        [Theory]
        [InlineData("", true, false, "", "随机数字不能为空")]
        [InlineData("0", true, false, "", Range)]
        [InlineData("101", true, false, "", Range)]
        [InlineData("5,3", true, false, "", "最小值必须小于最大值")]
        [InlineData("5", false, false, "", "至少选择一项")]
        [InlineData("5", false, true, "", "自定义名称不能为空")]
        public void FrmRandom_RefusesBadSettings(string length, bool lower, bool custom, string rule, string message)
        {
            // Starts with no saved settings, so the form opens with its defaults.
            ForgetSettings();
            var dialog = new FrmRandom();
            var shown = PressOk(dialog, d =>
            {
                Ui.Get<TextBox>(d, "customBox").Text = length;
                Ui.Get<CheckBox>(d, "lowerCaseBox").Checked = lower;
                // The other kinds are cleared so that lowerCaseBox alone decides the rows
                // expecting the no-selection message.
                foreach (var box in new[] { "upperCaseBox", "numberBox", "chineseBox" })
                    Ui.Get<CheckBox>(d, box).Checked = false;
                Ui.Get<CheckBox>(d, "customCheckBox").Checked = custom;
                Ui.Get<TextBox>(d, "customRuleBox").Text = rule;
            }, "okButton");

            // Exactly one message box, with exactly this text.
            Assert.Equal(new[] { message }, shown);
            // None means the dialog stayed open after refusing.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Assert.False(File.Exists(Path.Combine(ConfigDir, "RandomInfo")));
            dialog.Dispose();
        }

        /// <summary>
        /// A null custom selects the new-name mode; the first row uses a pattern without "[NUM]"
        /// and expects a message containing it.
        /// </summary>
        [Theory]
        [InlineData("IMG-", "1", "", "", "[NUM]")]
        [InlineData(null, "x", "", "", "起始编号必须是整数。")]
        [InlineData(null, "1", "3", "00", "追加的内容只能是一个字符。")]
        [InlineData(null, "1", "", "0", "位数必须是整数。")]
        public void FrmNum_RefusesBadSettings(string custom, string start, string bits, string addition, string message)
        {
            ForgetSettings();
            var dialog = new FrmNum();
            var shown = PressOk(dialog, d =>
            {
                d.rbtnNewNameAndNum.Checked = custom == null;
                d.rbtnCustom.Checked = custom != null;
                d.txtNewNameAndNum.Text = "new";
                d.txtCustom.Text = custom ?? "[NUM]";
                d.txtStart.Text = start;
                d.txtIncrement.Text = "1";
                // The last row pairs empty bits with a one-character addition and expects the bits
                // message.
                d.txtBits.Text = bits;
                d.txtAddition.Text = addition;
            }, "btnOk");

            Assert.Single(shown);
            // Only containment is checked, since the box may carry more text than the message.
            Assert.Contains(message, shown[0]);
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Assert.False(File.Exists(Path.Combine(ConfigDir, "NumInfo")));
            dialog.Dispose();
        }

        /// <summary>
        /// From "a1b2中", NumAndLeter leaves "ab中" and LeterAndNum leaves "12中"; the Chinese
        /// character and the folder survive both.
        /// </summary>
        [Theory]
        [InlineData(ExchangeType.NumAndLeter, "ab中.txt")]
        [InlineData(ExchangeType.LeterAndNum, "12中.txt")]
        public void Exchange_RemovesTheFirstKindAndKeepsTheFolder(ExchangeType type, string expected)
        {
            // Change rewrites the path column of the given table in place.
            var table = new System.Data.DataTable();
            table.Columns.Add("路径");
            // The folder is never created; only the string in the row is checked.
            string dir = Path.Combine(Path.GetTempPath(), "d");
            table.Rows.Add(Path.Combine(dir, "a1b2中.txt"));
            Exchange.Change(table, type);
            Assert.Equal(Path.Combine(dir, expected), table.Rows[0]["路径"]);
        }

        [Fact]
        public void ConfigLord_WithNothingSaved_GivesTheDefaults()
        {
            // With no saved file, the defaults are new-name style, start 1, increment 1, no bits
            // and an empty addition.
            ForgetSettings();
            var num = ConfigLord.GetNumInfo();
            Assert.Equal(NumStyle.NewNameAndNum, num.Style);
            Assert.Equal(1, num.Start);
            Assert.Equal(1, num.Increment);
            Assert.Null(num.Bits);
            Assert.Equal("", num.Addition);
        }
    }
}
