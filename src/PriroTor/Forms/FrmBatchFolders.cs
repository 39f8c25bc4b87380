using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PriroTor.Forms
{
    /// <summary>
    /// Dialog taking one folder path per line; on OK, FileNames holds the files directly inside
    /// each folder.
    /// </summary>
    public class FrmBatchFolders : Form
    {
        private System.ComponentModel.IContainer components = null;
        public TextBox txtPaths;
        private Button btnBrowse;
        private Button btnNO;
        private Button btnOK;

        /// <summary>
        /// 所选各文件夹顶层的文件
        /// </summary>
        public string[] FileNames { get; private set; }

        public FrmBatchFolders()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtPaths.Lines = txtPaths.Lines.Where(l => l.Trim() != "").Concat(new[] { dialog.SelectedPath }).ToArray();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string[] lines = txtPaths.Lines;
            List<string> files = new List<string>();
            for (int i = 0; i < lines.Length; i++)
            {
                string path = lines[i].Trim();
                if (path == "")
                    continue;
                // The first line that is not an existing folder stops the check and names its
                // 1-based line; files gathered so far are discarded.
                if (!Directory.Exists(path))
                {
                    MessageBox.Show($"第 {i + 1} 行“{path}”不是已有的文件夹", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Only top-level files are taken; a folder listed twice contributes its files
                // twice.
                files.AddRange(Directory.GetFiles(path, "*.*", SearchOption.TopDirectoryOnly));
            }
            // Only an all-blank box is rejected; folders with no files still return OK with an
            // empty FileNames.
            if (txtPaths.Text.Trim() == "")
            {
                MessageBox.Show("请至少填写一个文件夹", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            FileNames = files.ToArray();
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
            txtPaths = new TextBox();
            btnBrowse = new Button();
            btnNO = new Button();
            btnOK = new Button();
            SuspendLayout();
            txtPaths.Location = new Point(12, 12);
            txtPaths.Multiline = true;
            txtPaths.Name = "txtPaths";
            txtPaths.ScrollBars = ScrollBars.Both;
            txtPaths.Size = new Size(560, 240);
            txtPaths.WordWrap = false;
            btnBrowse.Location = new Point(12, 268);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(75, 28);
            btnBrowse.Text = "浏览…";
            btnBrowse.Click += btnBrowse_Click;
            btnNO.DialogResult = DialogResult.Cancel;
            btnNO.Location = new Point(497, 268);
            btnNO.Name = "btnNO";
            btnNO.Size = new Size(75, 28);
            btnNO.Text = "取消";
            btnOK.Location = new Point(414, 268);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 28);
            btnOK.Text = "确定";
            btnOK.Click += btnOK_Click;
            AutoScaleDimensions = new SizeF(7f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnNO;
            ClientSize = new Size(584, 308);
            Controls.Add(txtPaths);
            Controls.Add(btnBrowse);
            Controls.Add(btnOK);
            Controls.Add(btnNO);
            Font = new Font("微软雅黑", 10f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmBatchFolders";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "批量选择文件夹";
            ResumeLayout(false);
        }
    }
}
