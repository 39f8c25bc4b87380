/*
 * A modal dialog that renames every row's "filename" value in the given DataTable from a template
 * typed by the user. On OK the template is validated first: it may not contain "{digits}"
 * placeholders, and outside &zm tokens it may not contain characters that are invalid in file or
 * path names. For each row, every &zm token (optionally followed by one digit) is then replaced
 * with a parenthesised piece of that row's original name without its extension. The result is
 * written back into the same row. A validation failure selects the offending text, shows the
 * message and leaves the dialog open.
 */
using System.Data;
using System.Text.RegularExpressions;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PriroTor.Forms
{
    public class FrmExchange:Form
    {
        /// <summary>
        /// The caller's table, held by reference; rows are rewritten in place, so the caller sees
        /// the new names after the dialog returns OK.
        /// </summary>
        private DataTable data;
        private System.ComponentModel.IContainer components = null;
        private Button buttonOK;
        private Label labelTip7;
        private Label labelTip9;
        private Label labelTip11;
        private Panel panelTips;
        private Button buttonCancel;
        private Panel panelInput;
        private GroupBox groupBox;
        private Panel panelMain;
        private Label labelTip3;
        private Label labelTip2;
        private Label labelTip1;
        private Label labelTip10;
        private Label labelTip8;
        private Label labelInput;
        private TextBox textBoxInput;
        private Label labelTip5;
        private Label labelTip4;
        private Label labelTip6;

        public FrmExchange(DataTable dataTable)
        {
            InitializeComponent();
            data = dataTable;
        }
        /// <summary>
        /// Throws on the first "{n}" style match, such as "{0}" or "{12}", after selecting it in
        /// the text box so the user sees what was rejected; input with no such match passes
        /// silently.
        /// </summary>
        private void checkInput(string input)
        {
            string PATTERN = "\\{(\\d)+\\}";
            Regex regex = new Regex(PATTERN);
            MatchCollection matches = regex.Matches(input);
            foreach (Match match in matches)
            {
                textBoxInput.Select(match.Index, match.Length);
                textBoxInput.Focus();
                throw new Exception($"字面变量样式不可使用“{match.Value}”");
            }
        }
        /// <summary>
        /// Records every index covered by an &amp;zm token so those characters are exempt, merges
        /// the invalid file-name and path characters without duplicates, and throws at the first
        /// other character found in that set. With ':' invalid, as on Windows, "ab:c" stops at
        /// index 2 and reports position 3, because the message counts from 1.
        /// </summary>
        private void checkOutput(string input)
        {
            string PATTERN = "&zm(\\d)?";
            Regex regex = new Regex(PATTERN);
            MatchCollection matches = regex.Matches(input);
            List<int> nums = new List<int>();
            foreach (Match match in matches)
            {
                for (int j = match.Index; j < match.Index + match.Length; j++)
                {
                    nums.Add(j);
                }
            }
            List<char> symbols = new List<char>();
            char[] idx = Path.GetInvalidFileNameChars();
            char[] idx2 = Path.GetInvalidPathChars();
            symbols.AddRange(idx);
            foreach (char cur in idx2)
            {
                if (!symbols.Contains(cur))
                {
                    symbols.Add(cur);
                }
            }
            for (int i = 0; i < input.Length; i++)
            {
                if (nums.Contains(i))
                {
                    continue;
                }
                if (symbols.Contains(input[i]))
                {
                    textBoxInput.Select(i, 1);
                    textBoxInput.Focus();
                    throw new Exception("第" + (i + 1).ToString() + "个字符不属于文件夹符号");
                }
            }
        }
        /// <summary>
        /// Validation runs before any row is touched, so a rejected template leaves the table
        /// unchanged; DialogResult is set only after every row has been rewritten, so any exception
        /// keeps the dialog open and shows its message.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                checkInput(textBoxInput.Text);
                checkOutput(textBoxInput.Text);

                string PATTERN = "&zm(\\d)?";
                Regex regex = new Regex(PATTERN);
                MatchCollection matchesAll = regex.Matches(textBoxInput.Text);

                List<ExchangeInfo> exchangeInfos = new List<ExchangeInfo>();
                
                foreach (Match match in matchesAll)
                {
                    exchangeInfos.Add(new ExchangeInfo()
                    {
                        Pattern = match.Value,
                        NewValue = ""
                    });
                }

                // Each row's NewValue entries are recomputed from that row's own name before the
                // template is expanded; a DBNull or non-string "filename" makes the cast throw
                // into the catch below.
                foreach (DataRow item in data.Rows)
                {

                    string zm = (string)item["filename"];

                    foreach (ExchangeInfo info in exchangeInfos)
                    {
                        info.NewValue = GetValue(info.Pattern, zm);
                    }

                    string newZm = textBoxInput.Text;

                    foreach (ExchangeInfo info in exchangeInfos)
                    {
                        
                        // Replace rewrites every occurrence, so a token repeated in the template
                        // gets the same value everywhere.
                        newZm = newZm.Replace(info.Pattern, info.NewValue);
                    }

                    item["filename"] = newZm;
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns the whole text of the count-th match, counting from 1, or "" when count is not
        /// positive or there are fewer matches; for example, count 3 with two matches gives "".
        /// </summary>
        private string GetValue(string pattern, string input, int count)
        {
            Regex regex = new Regex(pattern, RegexOptions.Singleline);
            MatchCollection matches = regex.Matches(input);
            string result;
            if (count > 0 && matches.Count >= count)
            {
                result = matches[count - 1].Value;
            }
            else
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Splits the token into a type part and a number, then reads that numbered piece from the
        /// file name without its extension. For a token like "&amp;zm2" the type is empty, and a
        /// missing number defaults to 1. So on "a(x)b(y).txt", "&amp;zm2" sees the matches "(x)"
        /// and "(y)" and returns "(y)" with its parentheses, while "&amp;zm" returns "(x)". A name
        /// with too few parenthesised parts yields "".
        /// </summary>
        private string GetValue(string exchange, string fileName)
        {
            Regex regex = new Regex(@"&zm(?<type>[^\d\(]*)\(?(?<other>\d*)\)?");
            Match groups = regex.Match(exchange);
            string capture = groups.Groups["other"].Value;
            string type = groups.Groups["type"].Value;
            if (capture == "")
            {
                capture = "1";
            }
            string result = "";
            fileName = Path.GetFileNameWithoutExtension(fileName);
            // A type not listed here leaves result as "".
            switch (type)
            {
                case "":
                    {
                        result = GetValue(@"\((?<other>[^\)]*)\)", fileName, int.Parse(capture));
                        break;
                    }
                case "默认":
                    {
                        result = GetValue(@"(?<other>[\d]+)", fileName, int.Parse(capture));
                        break;
                    }
                case "小写":
                    {
                        result = GetValue(@"\((?<other>[^\)]*)\)", fileName, int.Parse(capture));
                        break;
                    }
                case "大写":
                    {
                        result = GetValue(@"\((?<other>[^\)]*)\)", fileName, int.Parse(capture));
                        break;
                    }
                case "不带后缀":
                    {
                        result = GetValue(@"(?<other>[\d]+)", fileName, int.Parse(capture));
                        break;
                    }
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the tip labels in a panel above the input row, wires OK to buttonOK_Click, and
        /// lets Cancel close the dialog through its DialogResult without a handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new Button();
            this.labelTip7 = new Label();
            this.labelTip9 = new Label();
            this.labelTip11 = new Label();
            this.panelTips = new Panel();
            this.labelTip6 = new Label();
            this.labelTip5 = new Label();
            this.labelTip4 = new Label();
            this.labelTip3 = new Label();
            this.labelTip2 = new Label();
            this.labelTip1 = new Label();
            this.labelTip10 = new Label();
            this.labelTip8 = new Label();
            this.buttonCancel = new Button();
            this.panelInput = new Panel();
            this.labelInput = new Label();
            this.textBoxInput = new TextBox();
            this.groupBox = new GroupBox();
            this.panelMain = new Panel();
            this.panelTips.SuspendLayout();
            this.panelInput.SuspendLayout();
            this.groupBox.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(412, 358);
            this.buttonOK.Margin = new Padding(4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // labelTip7
            // 
            this.labelTip7.AutoSize = true;
            this.labelTip7.Font = new Font("宋体", 9F);
            this.labelTip7.ForeColor = Color.Gray;
            this.labelTip7.Location = new Point(14, 163);
            this.labelTip7.Name = "labelTip7";
            this.labelTip7.Size = new Size(107, 12);
            this.labelTip7.TabIndex = 1;
            this.labelTip7.Text = "labelTip7";
            // 
            // labelTip9
            // 
            this.labelTip9.AutoSize = true;
            this.labelTip9.Font = new Font("宋体", 9F);
            this.labelTip9.ForeColor = Color.Gray;
            this.labelTip9.Location = new Point(14, 188);
            this.labelTip9.Name = "labelTip9";
            this.labelTip9.Size = new Size(107, 12);
            this.labelTip9.TabIndex = 3;
            this.labelTip9.Text = "labelTip9";
            // 
            // labelTip11
            // 
            this.labelTip11.AutoSize = true;
            this.labelTip11.Font = new Font("宋体", 9F);
            this.labelTip11.ForeColor = Color.Gray;
            this.labelTip11.Location = new Point(14, 213);
            this.labelTip11.Name = "labelTip11";
            this.labelTip11.Size = new Size(215, 12);
            this.labelTip11.TabIndex = 2;
            this.labelTip11.Text = "labelTip11";
            // 
            // panelTips
            // 
            this.panelTips.Controls.Add(this.labelTip6);
            this.panelTips.Controls.Add(this.labelTip5);
            this.panelTips.Controls.Add(this.labelTip4);
            this.panelTips.Controls.Add(this.labelTip3);
            this.panelTips.Controls.Add(this.labelTip2);
            this.panelTips.Controls.Add(this.labelTip1);
            this.panelTips.Controls.Add(this.labelTip10);
            this.panelTips.Controls.Add(this.labelTip8);
            this.panelTips.Controls.Add(this.labelTip9);
            this.panelTips.Controls.Add(this.labelTip11);
            this.panelTips.Controls.Add(this.labelTip7);
            this.panelTips.Dock = DockStyle.Top;
            this.panelTips.Location = new Point(4, 17);
            this.panelTips.Name = "panelTips";
            this.panelTips.Size = new Size(556, 248);
            this.panelTips.TabIndex = 3;
            // 
            // labelTip6
            // 
            this.labelTip6.AutoSize = true;
            this.labelTip6.Font = new Font("宋体", 9F);
            this.labelTip6.ForeColor = Color.Gray;
            this.labelTip6.Location = new Point(14, 138);
            this.labelTip6.Name = "labelTip6";
            this.labelTip6.Size = new Size(317, 12);
            this.labelTip6.TabIndex = 11;
            this.labelTip6.Text = "labelTip6";
            // 
            // labelTip5
            // 
            this.labelTip5.AutoSize = true;
            this.labelTip5.Font = new Font("宋体", 9F);
            this.labelTip5.ForeColor = Color.Gray;
            this.labelTip5.Location = new Point(14, 113);
            this.labelTip5.Name = "labelTip5";
            this.labelTip5.Size = new Size(539, 12);
            this.labelTip5.TabIndex = 10;
            this.labelTip5.Text = "labelTip5";
            // 
            // labelTip4
            // 
            this.labelTip4.AutoSize = true;
            this.labelTip4.Font = new Font("宋体", 9F);
            this.labelTip4.ForeColor = Color.Gray;
            this.labelTip4.Location = new Point(14, 88);
            this.labelTip4.Name = "labelTip4";
            this.labelTip4.Size = new Size(515, 12);
            this.labelTip4.TabIndex = 9;
            this.labelTip4.Text = "labelTip4";
            // 
            // labelTip3
            // 
            this.labelTip3.AutoSize = true;
            this.labelTip3.Font = new Font("宋体", 9F);
            this.labelTip3.ForeColor = Color.Gray;
            this.labelTip3.Location = new Point(14, 63);
            this.labelTip3.Name = "labelTip3";
            this.labelTip3.Size = new Size(539, 12);
            this.labelTip3.TabIndex = 8;
            this.labelTip3.Text = "labelTip3";
            // 
            // labelTip2
            // 
            this.labelTip2.AutoSize = true;
            this.labelTip2.Font = new Font("宋体", 9F);
            this.labelTip2.ForeColor = Color.Gray;
            this.labelTip2.Location = new Point(14, 38);
            this.labelTip2.Name = "labelTip2";
            this.labelTip2.Size = new Size(479, 12);
            this.labelTip2.TabIndex = 7;
            this.labelTip2.Text = "labelTip2";
            // 
            // labelTip1
            // 
            this.labelTip1.AutoSize = true;
            this.labelTip1.Font = new Font("宋体", 9F);
            this.labelTip1.ForeColor = Color.Gray;
            this.labelTip1.Location = new Point(14, 13);
            this.labelTip1.Name = "labelTip1";
            this.labelTip1.Size = new Size(461, 12);
            this.labelTip1.TabIndex = 6;
            this.labelTip1.Text = "labelTip1";
            // 
            // labelTip10
            // 
            this.labelTip10.AutoSize = true;
            this.labelTip10.Font = new Font("宋体", 9F);
            this.labelTip10.ForeColor = Color.Gray;
            this.labelTip10.Location = new Point(260, 188);
            this.labelTip10.Name = "labelTip10";
            this.labelTip10.Size = new Size(179, 12);
            this.labelTip10.TabIndex = 5;
            this.labelTip10.Text = "labelTip10";
            // 
            // labelTip8
            // 
            this.labelTip8.AutoSize = true;
            this.labelTip8.Font = new Font("宋体", 9F);
            this.labelTip8.ForeColor = Color.Gray;
            this.labelTip8.Location = new Point(260, 163);
            this.labelTip8.Name = "labelTip8";
            this.labelTip8.Size = new Size(179, 12);
            this.labelTip8.TabIndex = 4;
            this.labelTip8.Text = "labelTip8";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(495, 358);
            this.buttonCancel.Margin = new Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 28);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.labelInput);
            this.panelInput.Controls.Add(this.textBoxInput);
            this.panelInput.Dock = DockStyle.Fill;
            this.panelInput.Location = new Point(4, 265);
            this.panelInput.Name = "panelInput";
            this.panelInput.Padding = new Padding(5);
            this.panelInput.Size = new Size(556, 64);
            this.panelInput.TabIndex = 4;
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Location = new Point(14, 26);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new Size(65, 12);
            this.labelInput.TabIndex = 1;
            this.labelInput.Text = "新文件名：";
            // 
            // textBoxInput
            // 
            this.textBoxInput.Font = new Font("宋体", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxInput.Location = new Point(93, 21);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new Size(436, 24);
            this.textBoxInput.TabIndex = 0;
            this.textBoxInput.Text = "";
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.panelInput);
            this.groupBox.Controls.Add(this.panelTips);
            this.groupBox.Dock = DockStyle.Top;
            this.groupBox.Location = new Point(10, 10);
            this.groupBox.Margin = new Padding(4, 3, 4, 3);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new Padding(4, 3, 4, 3);
            this.groupBox.Size = new Size(564, 332);
            this.groupBox.TabIndex = 3;
            this.groupBox.TabStop = false;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.groupBox);
            this.panelMain.Controls.Add(this.buttonCancel);
            this.panelMain.Controls.Add(this.buttonOK);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new Padding(10);
            this.panelMain.Size = new Size(584, 399);
            this.panelMain.TabIndex = 42;
            // 
            // FrmExchange
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 399);
            this.Controls.Add(this.panelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExchange";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "替换文件名";
            this.panelTips.ResumeLayout(false);
            this.panelTips.PerformLayout();
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            this.groupBox.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
