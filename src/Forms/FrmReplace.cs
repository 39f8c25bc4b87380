/*
 * Dialog for find-and-replace settings. On load it restores the find text, replacement, case flag
 * and regex flag from ConfigLord.GetReplaceInfo. OK requires non-empty find text, copies the four
 * values into a new ReplaceInfo, saves it through ConfigLord and exposes it via ReplaceInfo before
 * closing with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriroTor.Model;
using PriroTor.Setting;
using PriroTor.Utils;

namespace Spirit.Forms
{
    public class FrmReplace : Form
    {
        /// <summary>
        /// Null until OK succeeds.
        /// </summary>
        private ReplaceInfo replaceInfo;
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label lblFind;
        private Label lblReplace;
        private Button btnNO;
        public Button btnOK;
        public TextBox txtFind;
        public TextBox txtReplace;
        public CheckBox chkCase;
        public CheckBox chkRegex;
        /// <summary>
        /// 替换信息
        /// </summary>
        public ReplaceInfo ReplaceInfo => replaceInfo;

        public FrmReplace()
        {
            InitializeComponent();
        }

        private void FrmReplace_Load(object sender, EventArgs e)
        {
            ReplaceInfo info = ConfigLord.GetReplaceInfo();
            txtFind.Text = info.Find;
            txtReplace.Text = info.Replace;
            chkCase.Checked = info.Case;
            chkRegex.Checked = info.Regex;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The text is not trimmed, so a find string of only spaces passes this check; the
            // replacement may be empty.
            if (txtFind.Text == "")
            {
                MessageBox.Show("请输入查找内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ReplaceInfo info = new ReplaceInfo();
            info.Find = txtFind.Text;
            info.Replace = txtReplace.Text;
            info.Case = chkCase.Checked;
            info.Regex = chkRegex.Checked;
            // Saved only on a valid OK; Cancel leaves the stored settings unchanged.
            ConfigLord.SaveConfigInfo(info, ConfigType.ReplaceInfo);
            replaceInfo = info;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new Panel();
            groupBox1 = new GroupBox();
            lblFind = new Label();
            lblReplace = new Label();
            txtFind = new TextBox();
            txtReplace = new TextBox();
            chkCase = new CheckBox();
            chkRegex = new CheckBox();
            btnNO = new Button();
            btnOK = new Button();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // panel1
            //
            panel1.Controls.Add(btnNO);
            panel1.Controls.Add(btnOK);
            panel1.Controls.Add(groupBox1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(10);
            panel1.Size = new Size(584, 260);
            panel1.TabIndex = 0;
            //
            // groupBox1
            //
            groupBox1.Controls.Add(lblFind);
            groupBox1.Controls.Add(txtFind);
            groupBox1.Controls.Add(lblReplace);
            groupBox1.Controls.Add(txtReplace);
            groupBox1.Controls.Add(chkCase);
            groupBox1.Controls.Add(chkRegex);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(10, 10);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(564, 184);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            //
            // lblFind
            //
            lblFind.AutoSize = true;
            lblFind.Location = new Point(30, 38);
            lblFind.Name = "lblFind";
            lblFind.Size = new Size(63, 14);
            lblFind.Text = "查找内容";
            //
            // txtFind
            //
            txtFind.Location = new Point(117, 35);
            txtFind.Name = "txtFind";
            txtFind.Size = new Size(420, 23);
            txtFind.TabIndex = 0;
            //
            // lblReplace
            //
            lblReplace.AutoSize = true;
            lblReplace.Location = new Point(30, 83);
            lblReplace.Name = "lblReplace";
            lblReplace.Size = new Size(49, 14);
            lblReplace.Text = "替换为";
            //
            // txtReplace
            //
            txtReplace.Location = new Point(117, 80);
            txtReplace.Name = "txtReplace";
            txtReplace.Size = new Size(420, 23);
            txtReplace.TabIndex = 1;
            //
            // chkCase
            //
            chkCase.AutoSize = true;
            chkCase.Location = new Point(117, 130);
            chkCase.Name = "chkCase";
            chkCase.Size = new Size(95, 18);
            chkCase.TabIndex = 2;
            chkCase.Text = "区分大小写";
            chkCase.UseVisualStyleBackColor = true;
            //
            // chkRegex
            //
            chkRegex.AutoSize = true;
            chkRegex.Location = new Point(280, 130);
            chkRegex.Name = "chkRegex";
            chkRegex.Size = new Size(123, 18);
            chkRegex.TabIndex = 3;
            chkRegex.Text = "使用正则表达式";
            chkRegex.UseVisualStyleBackColor = true;
            //
            // btnNO
            //
            btnNO.DialogResult = DialogResult.Cancel;
            btnNO.Location = new Point(495, 215);
            btnNO.Margin = new Padding(4);
            btnNO.Name = "btnNO";
            btnNO.Size = new Size(75, 28);
            btnNO.TabIndex = 2;
            btnNO.Text = "取消";
            btnNO.UseVisualStyleBackColor = true;
            //
            // btnOK
            //
            btnOK.Location = new Point(412, 215);
            btnOK.Margin = new Padding(4);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 28);
            btnOK.TabIndex = 1;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            //
            // FrmReplace
            //
            AutoScaleDimensions = new SizeF(7f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnNO;
            ClientSize = new Size(584, 260);
            Controls.Add(panel1);
            Font = new Font("微软雅黑", 10f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmReplace";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "替换";
            Load += FrmReplace_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
