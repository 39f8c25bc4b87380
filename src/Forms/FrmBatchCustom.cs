/*
 * Lets the user rewrite the "filename" column of a supplied DataTable with text rules typed one
 * per line as original=replacement, where a bare original means delete it. The apply handler
 * checks every line first and stops at the first bad one. Only when all lines pass does it edit
 * the rows in place and return OK.
 */
namespace Spirit.Forms {
    public class FrmBatchCustom : System.Windows.Forms.Form {
        /// <summary>
        /// The caller's table; its rows are edited in place.
        /// </summary>
        private System.Data.DataTable the_datatable;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_main;
        private System.Windows.Forms.GroupBox grp_rule;
        private System.Windows.Forms.Panel pnl_rule;
        private System.Windows.Forms.TextBox txt_rule;
        private System.Windows.Forms.Panel pnl_tip;
        private System.Windows.Forms.Label lbl_tip1;
        private System.Windows.Forms.Label lbl_tip_title;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_apply;
        private System.Windows.Forms.Label lbl_tip2;
        private System.Windows.Forms.Label lbl_tip3;

        public FrmBatchCustom(System.Data.DataTable dataTable) {
            this.InitializeComponent();
            the_datatable = dataTable;
        }

        //窗口关闭
        private void btn_close_click(object sender, System.EventArgs e) {
            this.Close();
        }

        //执行
        private void apply_Click(object sender, System.EventArgs e) {
            // Lines is empty only when the text is empty, so lines holding just spaces pass this
            // check.
            if (txt_rule.Lines.Length == 0) {
                System.Windows.Forms.MessageBox.Show("请输入规则", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                txt_rule.Focus();
                txt_rule.SelectAll();
                return;
            }
            string[] ruleStrs = txt_rule.Lines;
            // Keyed by the original text, so a repeated original keeps the replacement from its
            // last line.
            System.Collections.Generic.Dictionary<string, string> rules = new System.Collections.Generic.Dictionary<string, string>();
            foreach (var item in ruleStrs) {
                var str = item;
                if (str == "") {
                    continue;
                }
                // RemoveEmptyEntries turns "a==b" into two parts, while "a=b=c" gives three and is
                // rejected below.
                var temp = str.Split(new string[] { "=" }, System.StringSplitOptions.RemoveEmptyEntries);
                if (temp.Length == 1) {
                    // A part is refused if IsValidPath rejects it or if it contains %file_path%.
                    if (!PriroTor.Utils.CommonUtils.IsValidPath(temp[0]) || temp[0].Contains("%file_path%")) {
                        System.Windows.Forms.MessageBox.Show("规则【" + temp[0] + "】无效", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    // An empty replacement deletes every occurrence.
                    rules[temp[0]] = "";
                } else if (temp.Length == 2) {
                    if (!PriroTor.Utils.CommonUtils.IsValidPath(temp[0]) || temp[0].Contains("%file_path%")) {
                        System.Windows.Forms.MessageBox.Show("规则【" + temp[0] + "】无效", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (!PriroTor.Utils.CommonUtils.IsValidPath(temp[1]) || temp[1].Contains("%file_path%")) {
                        System.Windows.Forms.MessageBox.Show("规则【" + temp[1] + "】无效", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
                    rules[temp[0]] = temp[1];
                } else {
                    System.Windows.Forms.MessageBox.Show("路径【" + str + "】无效", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // Reached only after every line passed, so a bad rule leaves the table unchanged.
            foreach (System.Data.DataRow row in the_datatable.Rows) {
                string newNames = (string)row["filename"];
                // Each rule works on the previous rule's output, so rules can chain: if "a=b" runs
                // before "b=c", "a.txt" ends as "c.txt".
                foreach (string key in rules.Keys) {
                    newNames = newNames.Replace(key, rules[key]);
                }
                row["filename"] = newNames;
            }
            // Setting DialogResult closes the modal dialog and reports success.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void FrmBatchCustom_Load(object sender, System.EventArgs e) {
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The close button is also the form's CancelButton, so Esc returns Cancel.
        /// </summary>
        private void InitializeComponent() {
            this.pnl_main = new System.Windows.Forms.Panel();
            this.grp_rule = new System.Windows.Forms.GroupBox();
            this.pnl_rule = new System.Windows.Forms.Panel();
            this.txt_rule = new System.Windows.Forms.TextBox();
            this.pnl_tip = new System.Windows.Forms.Panel();
            this.lbl_tip1 = new System.Windows.Forms.Label();
            this.lbl_tip_title = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_apply = new System.Windows.Forms.Button();
            this.lbl_tip3 = new System.Windows.Forms.Label();
            this.lbl_tip2 = new System.Windows.Forms.Label();
            this.pnl_main.SuspendLayout();
            this.grp_rule.SuspendLayout();
            this.pnl_rule.SuspendLayout();
            this.pnl_tip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_main
            // 
            this.pnl_main.Controls.Add(this.grp_rule);
            this.pnl_main.Controls.Add(this.btn_close);
            this.pnl_main.Controls.Add(this.btn_apply);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(0, 0);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Padding = new System.Windows.Forms.Padding(10);
            this.pnl_main.Size = new System.Drawing.Size(584, 405);
            this.pnl_main.TabIndex = 40;
            // 
            // grp_rule
            // 
            this.grp_rule.Controls.Add(this.pnl_rule);
            this.grp_rule.Controls.Add(this.pnl_tip);
            this.grp_rule.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_rule.Location = new System.Drawing.Point(10, 10);
            this.grp_rule.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grp_rule.Name = "grp_rule";
            this.grp_rule.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grp_rule.Size = new System.Drawing.Size(564, 332);
            this.grp_rule.TabIndex = 3;
            this.grp_rule.TabStop = false;
            // 
            // pnl_rule
            // 
            this.pnl_rule.Controls.Add(this.txt_rule);
            this.pnl_rule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_rule.Location = new System.Drawing.Point(4, 98);
            this.pnl_rule.Name = "pnl_rule";
            this.pnl_rule.Padding = new System.Windows.Forms.Padding(5);
            this.pnl_rule.Size = new System.Drawing.Size(556, 231);
            this.pnl_rule.TabIndex = 4;
            // 
            // txt_rule
            // 
            this.txt_rule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_rule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_rule.Location = new System.Drawing.Point(5, 5);
            this.txt_rule.MaxLength = 0;
            this.txt_rule.Multiline = true;
            this.txt_rule.Name = "txt_rule";
            this.txt_rule.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_rule.Size = new System.Drawing.Size(546, 221);
            this.txt_rule.TabIndex = 6;
            this.txt_rule.WordWrap = false;
            // 
            // pnl_tip
            // 
            this.pnl_tip.Controls.Add(this.lbl_tip2);
            this.pnl_tip.Controls.Add(this.lbl_tip3);
            this.pnl_tip.Controls.Add(this.lbl_tip1);
            this.pnl_tip.Controls.Add(this.lbl_tip_title);
            this.pnl_tip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_tip.Location = new System.Drawing.Point(4, 19);
            this.pnl_tip.Name = "pnl_tip";
            this.pnl_tip.Size = new System.Drawing.Size(556, 79);
            this.pnl_tip.TabIndex = 3;
            // 
            // lbl_tip1
            // 
            this.lbl_tip1.AutoSize = true;
            this.lbl_tip1.Font = new System.Drawing.Font("宋体", 9f);
            this.lbl_tip1.ForeColor = System.Drawing.Color.Gray;
            this.lbl_tip1.Location = new System.Drawing.Point(66, 12);
            this.lbl_tip1.Name = "lbl_tip1";
            this.lbl_tip1.Size = new System.Drawing.Size(347, 12);
            this.lbl_tip1.TabIndex = 1;
            this.lbl_tip1.Text = "每行一条规则，格式：原内容=新内容";
            // 
            // lbl_tip_title
            // 
            this.lbl_tip_title.AutoSize = true;
            this.lbl_tip_title.Font = new System.Drawing.Font("宋体", 9f);
            this.lbl_tip_title.ForeColor = System.Drawing.Color.Gray;
            this.lbl_tip_title.Location = new System.Drawing.Point(26, 12);
            this.lbl_tip_title.Name = "lbl_tip_title";
            this.lbl_tip_title.Size = new System.Drawing.Size(41, 12);
            this.lbl_tip_title.TabIndex = 0;
            this.lbl_tip_title.Text = "说明：";
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(499, 359);
            this.btn_close.Margin = new System.Windows.Forms.Padding(4);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 28);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_click);
            // 
            // btn_apply
            // 
            this.btn_apply.Location = new System.Drawing.Point(416, 359);
            this.btn_apply.Margin = new System.Windows.Forms.Padding(4);
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.Size = new System.Drawing.Size(75, 28);
            this.btn_apply.TabIndex = 0;
            this.btn_apply.Text = "执行";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.apply_Click);
            // 
            // lbl_tip3
            // 
            this.lbl_tip3.AutoSize = true;
            this.lbl_tip3.Font = new System.Drawing.Font("宋体", 9f);
            this.lbl_tip3.ForeColor = System.Drawing.Color.Gray;
            this.lbl_tip3.Location = new System.Drawing.Point(66, 56);
            this.lbl_tip3.Name = "lbl_tip3";
            this.lbl_tip3.Size = new System.Drawing.Size(287, 12);
            this.lbl_tip3.TabIndex = 2;
            this.lbl_tip3.Text = "规则将应用于所有新文件名";
            // 
            // lbl_tip2
            // 
            this.lbl_tip2.AutoSize = true;
            this.lbl_tip2.Font = new System.Drawing.Font("宋体", 9f);
            this.lbl_tip2.ForeColor = System.Drawing.Color.Gray;
            this.lbl_tip2.Location = new System.Drawing.Point(66, 34);
            this.lbl_tip2.Name = "lbl_tip2";
            this.lbl_tip2.Size = new System.Drawing.Size(203, 12);
            this.lbl_tip2.TabIndex = 3;
            this.lbl_tip2.Text = "只写原内容时将其删除";
            // 
            // FrmBatchCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(584, 405);
            this.Controls.Add(this.pnl_main);
            this.Font = new System.Drawing.Font("宋体", 10f);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBatchCustom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量自定义替换";
            this.Load += new System.EventHandler(this.FrmBatchCustom_Load);
            this.pnl_main.ResumeLayout(false);
            this.grp_rule.ResumeLayout(false);
            this.pnl_rule.ResumeLayout(false);
            this.pnl_rule.PerformLayout();
            this.pnl_tip.ResumeLayout(false);
            this.pnl_tip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
