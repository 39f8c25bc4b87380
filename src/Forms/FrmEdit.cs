/*
 * Dialog for renaming one file. The constructor shows the full path, current name and status as
 * read-only text and pre-fills an editable new name. OK trims the entry and rejects it when empty
 * or when CommonUtils.IsValidFileName fails. Otherwise it stores the name in NewFileName and
 * closes with OK, while Cancel closes without setting it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriroTor.Utils;

namespace Spirit.Forms
{
    public class FrmEdit : Form
    {
        /// <summary>
        /// Null until OK succeeds; it then holds the trimmed text.
        /// </summary>
        private string _newFileName;
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label lblFullName;
        private Label lblName;
        private Label lblStatus;
        private Label lblNewName;
        private Button btnNO;
        public Button btnOK;
        public TextBox txtFullName;
        public TextBox txtName;
        public TextBox txtStatus;
        public TextBox txtNewName;
        /// <summary>
        /// 编辑后的新文件名
        /// </summary>
        public string NewFileName => _newFileName;

        public FrmEdit(string fullName, string name, string newName, string status)
        {
            InitializeComponent();
            txtFullName.Text = fullName;
            txtName.Text = name;
            txtNewName.Text = newName;
            txtStatus.Text = status;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming first means a name of only spaces counts as empty, and leading or trailing
            // spaces never reach the new name.
            string name = txtNewName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("新文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!CommonUtils.IsValidFileName(name))
            {
                MessageBox.Show("新文件名包含无效字符！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _newFileName = name;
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
            lblFullName = new Label();
            lblName = new Label();
            lblStatus = new Label();
            lblNewName = new Label();
            txtFullName = new TextBox();
            txtName = new TextBox();
            txtStatus = new TextBox();
            txtNewName = new TextBox();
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
            groupBox1.Controls.Add(lblFullName);
            groupBox1.Controls.Add(txtFullName);
            groupBox1.Controls.Add(lblName);
            groupBox1.Controls.Add(txtName);
            groupBox1.Controls.Add(lblStatus);
            groupBox1.Controls.Add(txtStatus);
            groupBox1.Controls.Add(lblNewName);
            groupBox1.Controls.Add(txtNewName);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(10, 10);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(564, 184);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            //
            // lblFullName
            //
            lblFullName.AutoSize = true;
            lblFullName.Location = new Point(30, 33);
            lblFullName.Name = "lblFullName";
            lblFullName.Size = new Size(63, 14);
            lblFullName.Text = "完整路径";
            //
            // txtFullName
            //
            txtFullName.Location = new Point(117, 30);
            txtFullName.Name = "txtFullName";
            txtFullName.ReadOnly = true;
            txtFullName.Size = new Size(420, 23);
            txtFullName.TabIndex = 4;
            //
            // lblName
            //
            lblName.AutoSize = true;
            lblName.Location = new Point(30, 68);
            lblName.Name = "lblName";
            lblName.Size = new Size(63, 14);
            lblName.Text = "原文件名";
            //
            // txtName
            //
            txtName.Location = new Point(117, 65);
            txtName.Name = "txtName";
            txtName.ReadOnly = true;
            txtName.Size = new Size(420, 23);
            txtName.TabIndex = 5;
            //
            // lblStatus
            //
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(30, 103);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(35, 14);
            lblStatus.Text = "状态";
            //
            // txtStatus
            //
            txtStatus.Location = new Point(117, 100);
            txtStatus.Name = "txtStatus";
            txtStatus.ReadOnly = true;
            txtStatus.Size = new Size(420, 23);
            txtStatus.TabIndex = 6;
            //
            // lblNewName
            //
            lblNewName.AutoSize = true;
            lblNewName.Location = new Point(30, 138);
            lblNewName.Name = "lblNewName";
            lblNewName.Size = new Size(63, 14);
            lblNewName.Text = "新文件名";
            //
            // txtNewName
            //
            txtNewName.Location = new Point(117, 135);
            txtNewName.Name = "txtNewName";
            txtNewName.Size = new Size(420, 23);
            txtNewName.TabIndex = 0;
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
            // FrmEdit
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
            Name = "FrmEdit";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "编辑文件名";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
