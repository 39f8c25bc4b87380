/*
 * These handlers rename the entries in the file list's data table in bulk: one adds a prefix or
 * suffix, one does find-and-replace, and one adds sequence numbers. Each handler first returns if
 * the list is empty or the user does not confirm its modal dialog. It then reads the dialog's
 * settings and rewrites the KeyFile column of every row in dtContext, in table order. The name
 * part is rebuilt and the original extension is appended again. A wait cursor shows while the loop
 * runs, and a finally block restores it and repaints lvFile.
 */
using System;
namespace Spirit
{
    partial class FrmMain
    {
        #region 修正文件名

        /// <summary>
        /// The dialog's prefix radio button picks the mode: "photo.jpg" with prefix "a_" becomes
        /// "a_photo.jpg", and with suffix "_b" it becomes "photo_b.jpg".
        /// </summary>
        private void Fix_Click(object sender, EventArgs e)
        {
            if (this.IsFileListEmpty())
            {
                return;
            }
            using Spirit.Forms.FrmFixs dialog = new Spirit.Forms.FrmFixs();
            // Any result other than OK leaves every row unchanged.
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            // The using declaration keeps the dialog alive until the method ends, so reading its
            // radio button inside the loop is still valid.
            PriroTor.Setting.FixsInfo fixs = dialog.FixsInfo;

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                string prefix = fixs.Prefix;
                string suffix = fixs.Suffix;
                foreach (System.Data.DataRow row in this.dtContext.Rows)
                {
                    string file = row[PriroTor.Utils.CommonUtils.KeyFile].ToString();
                    // Only the last extension is split off, so "a.tar.gz" gives the name "a.tar"
                    // and the extension ".gz". Any directory part of the stored value is not
                    // carried into the new value.
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(file);
                    string extension = System.IO.Path.GetExtension(file);
                    if (dialog.rbtnPrefix.Checked)
                    {
                        row[PriroTor.Utils.CommonUtils.KeyFile] = prefix + fileName + extension;
                    }
                    else
                    {
                        row[PriroTor.Utils.CommonUtils.KeyFile] = fileName + suffix + extension;
                    }
                }
            }
            finally
            {
                // This runs even if writing a row throws, so the cursor never stays on wait. The
                // refresh makes the list show the rewritten names.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.lvFile.Refresh();
            }
        }

        #endregion 修正文件名

        #region 替换

        /// <summary>
        /// Find-and-replace applies only to the name without its extension, so a match can never
        /// change the extension.
        /// </summary>
        private void Replace_Click(object sender, EventArgs e)
        {
            if (this.IsFileListEmpty())
            {
                return;
            }

            using var frm = new Spirit.Forms.FrmReplace();

            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            var info = frm.ReplaceInfo;

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                string pattern = info.Find;
                string replacement = info.Replace;

                foreach (System.Data.DataRow row in this.dtContext.Rows)
                {
                    string input = row[PriroTor.Utils.CommonUtils.KeyFile].ToString();
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(input);
                    string extension = System.IO.Path.GetExtension(input);
                    string result;

                    // In regex mode the pattern and replacement are used as typed, so groups such
                    // as $1 work. An invalid pattern throws out of the handler after the finally
                    // block runs.
                    if (info.Regex)
                    {
                        if (info.Case)
                        {
                            result = System.Text.RegularExpressions.Regex.Replace(fileName, pattern, replacement);
                        }
                        else
                        {
                            result = System.Text.RegularExpressions.Regex.Replace(fileName, pattern, replacement, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        }
                    }
                    else
                    {
                        if (info.Case)
                        {
                            // Literal mode escapes the pattern and doubles each "$" so neither
                            // side is read as regex syntax. For example, finding "a.b" and
                            // replacing with "$1" turns "xa.by" into "x$1y". An empty find string
                            // matches at every position, so with "-" as the replacement "ab"
                            // becomes "-a-b-".
                            result = System.Text.RegularExpressions.Regex.Replace(fileName, System.Text.RegularExpressions.Regex.Escape(pattern), replacement.Replace("$", "$$"));
                        }
                        else
                        {
                            result = System.Text.RegularExpressions.Regex.Replace(fileName, System.Text.RegularExpressions.Regex.Escape(pattern), replacement.Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                        }
                    }
                    // Rows are rewritten in place while the loop runs. An exception partway
                    // through leaves the earlier rows already renamed.
                    row[PriroTor.Utils.CommonUtils.KeyFile] = result + extension;
                }
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.lvFile.Refresh();
            }
        }

        #endregion 替换

        #region 添加数字

        /// <summary>
        /// Numbers are handed out in row order. The counter starts at the dialog's start value and
        /// grows by its increment after each row, so start 1 with increment 2 gives 1, 3, 5. Digit
        /// count and the Addition setting are passed through to FormatIndex as given.
        /// </summary>
        private void Num_Click(object sender, EventArgs e)
        {
            if (this.IsFileListEmpty())
            {
                return;
            }
            using Spirit.Forms.FrmNum frm = new Spirit.Forms.FrmNum();
            if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            var info = frm.NumInfo;
            // The counter is read once and carried across all rows, so each row's number depends
            // on its position in the table.
            int num = info.Start.Value;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Exactly one branch runs for the chosen style. A style value outside these five
                // leaves every row unchanged.
                if (info.Style == PriroTor.Model.NumStyle.NumAndOldName)
                {
                    foreach (System.Data.DataRow row in this.dtContext.Rows)
                    {
                        string rawFile = row[PriroTor.Utils.CommonUtils.KeyFile].ToString();
                        string fileName = System.IO.Path.GetFileNameWithoutExtension(rawFile);
                        string extension = System.IO.Path.GetExtension(rawFile);
                        string strNum = PriroTor.Utils.CommonUtils.FormatIndex(num, info.Bits, info.Addition);
                        string result = strNum + fileName + extension;
                        row[PriroTor.Utils.CommonUtils.KeyFile] = result;
                        num += info.Increment.Value;
                    }
                }
                else if (info.Style == PriroTor.Model.NumStyle.OldNameAndNum)
                {
                    foreach (System.Data.DataRow row in this.dtContext.Rows)
                    {
                        string rawFile = row[PriroTor.Utils.CommonUtils.KeyFile].ToString();
                        string fileName = System.IO.Path.GetFileNameWithoutExtension(rawFile);
                        string extension = System.IO.Path.GetExtension(rawFile);
                        string strNum = PriroTor.Utils.CommonUtils.FormatIndex(num, info.Bits, info.Addition);
                        string result = fileName + strNum + extension;
                        row[PriroTor.Utils.CommonUtils.KeyFile] = result;
                        num += info.Increment.Value;
                    }
                }
                else if (info.Style == PriroTor.Model.NumStyle.NewNameAndNum)
                {
                    foreach (System.Data.DataRow row in this.dtContext.Rows)
                    {
                        string rawFile = row[PriroTor.Utils.CommonUtils.KeyFile].ToString();
                        string strNum = PriroTor.Utils.CommonUtils.FormatIndex(num, info.Bits, info.Addition);
                        string result = info.NewNameAndNum + strNum + System.IO.Path.GetExtension(rawFile);
                        row[PriroTor.Utils.CommonUtils.KeyFile] = result;
                        num += info.Increment.Value;
                    }
                }
                else if (info.Style == PriroTor.Model.NumStyle.NumAndNewName)
                {
                    foreach (System.Data.DataRow row in this.dtContext.Rows)
                    {
                        string strNum = PriroTor.Utils.CommonUtils.FormatIndex(num, info.Bits, info.Addition);
                        string rawFile = row[PriroTor.Utils.CommonUtils.KeyFile].ToString();
                        string result = strNum + info.NumAndNewName + System.IO.Path.GetExtension(rawFile);
                        row[PriroTor.Utils.CommonUtils.KeyFile] = result;
                        num += info.Increment.Value;
                    }
                }
                else if (info.Style == PriroTor.Model.NumStyle.Custom)
                {
                    foreach (System.Data.DataRow row in this.dtContext.Rows)
                    {
                        var rawFile = row[PriroTor.Utils.CommonUtils.KeyFile].ToString();
                        var fileName = System.IO.Path.GetFileNameWithoutExtension(rawFile);
                        var extension = System.IO.Path.GetExtension(rawFile);
                        // "%r" is replaced before "[NUM]", so a "[NUM]" inside an old name is also
                        // replaced. If FormatIndex returns "7", the template "%r-[NUM]" turns
                        // "cat.png" into "cat-7.png".
                        var custom = info.Custom.Replace("%r", fileName);
                        string strNum = PriroTor.Utils.CommonUtils.FormatIndex(num, info.Bits, info.Addition);
                        custom = custom.Replace("[NUM]", strNum);
                        var result = custom + extension;
                        row[PriroTor.Utils.CommonUtils.KeyFile] = result;
                        num += info.Increment.Value;
                    }
                }
            }
            finally
            {
                // The cursor is restored and the list repainted whichever branch ran, even if none
                // did.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.lvFile.Refresh();
            }
        }

        #endregion 添加数字
    }
}
