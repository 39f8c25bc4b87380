/*
 * Modal dialog that collects one file name per line, typed into a multiline text box or loaded
 * from a GB2312 text file. ParseNames is the shared check for both the loader and the rename
 * button: it throws on a bad name, and each caller catches the exception and shows its message.
 * The rename button stores the names in FileNames and returns OK only when their count equals the
 * count given to the constructor.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;

namespace Spirit.Forms {
	public class FrmImport : Form {
		/// <summary>
		/// The expected count is stored before the controls are built, so it is set before any
		/// handler runs.
		/// </summary>
		public FrmImport(int fileCount) {
			_fileCount = fileCount;
			InitializeComponent();
		}

		/// <summary>
		/// Null until rename succeeds; the caller should read it only after an OK result.
		/// </summary>
		public string[] FileNames { get; set; }

		private void FrmImport_Load(object sender, EventArgs e) {
		}

		private void btnExit_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Modifiers must be exactly Control, so Ctrl+Shift+A does not select all.
		/// </summary>
		private void txtNames_KeyDown(object sender, KeyEventArgs e) {
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A) {
				((TextBox)sender).SelectAll();
			}
		}

		private void mnuClear_Click(object sender, EventArgs e) {
			txtNames.Clear();
		}

		private void mnuSelectAll_Click(object sender, EventArgs e) {
			txtNames.SelectAll();
		}

		private void mnuCut_Click(object sender, EventArgs e) {
			txtNames.Cut();
		}

		private void mnuCopy_Click(object sender, EventArgs e) {
			txtNames.Copy();
		}

		private void mnuPaste_Click(object sender, EventArgs e) {
			txtNames.Paste();
		}

		private bool IsValidFileName(string name) {
			StringBuilder builder = new StringBuilder(name);
			foreach (char c in Path.GetInvalidFileNameChars()) {
				builder.Replace(c.ToString(), string.Empty);
			}
			// Any stripped character shortens the string, so the check fails: "a?b" becomes "ab",
			// and 2 is not 3.
			return name.Length == builder.ToString().Trim().Length;
		}

		private void mnuLoadFile_Click(object sender, EventArgs e) {
			using OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
			if (dialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			try {
				// If reading or parsing throws, the text box keeps its old contents because
				// assignment comes after both steps.
				string[] lines = File.ReadAllLines(dialog.FileName, Encoding.GetEncoding("GB2312"));
				string[] names = ParseNames(lines);
				txtNames.Lines = names;
				MessageBox.Show("已加载 " + names.Length + " 个文件名。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Recomputed on every opening, so the menu reflects the current selection and clipboard.
		/// </summary>
		private void cmsNames_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			mnuCopy.Enabled = txtNames.SelectionLength > 0;
			mnuCut.Enabled = txtNames.SelectionLength > 0;
			string clipboardText = Clipboard.GetText(TextDataFormat.Text);
			mnuPaste.Enabled = clipboardText != "";
			mnuSelectAll.Enabled = txtNames.Text != "";
			mnuClear.Enabled = txtNames.Text != "";
		}

		private void btnRename_Click(object sender, EventArgs e) {
			try {
				string[] lines = txtNames.Lines;
				string[] names = ParseNames(lines);
				// Blank lines are already dropped, so only non-empty names count toward the match.
				if (names.Length != _fileCount) {
					MessageBox.Show(string.Concat(new object[] { "需要 ", _fileCount, " 个文件名，但当前输入了 ", names.Length, " 个。" }), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				FileNames = names;
				// Setting DialogResult closes the modal form, so a failed check returns without
				// closing.
				DialogResult = DialogResult.OK;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Trims each line, skips blank ones and throws on the first invalid or overlong name, so a
		/// result is returned only when every line passes.
		/// </summary>
		private string[] ParseNames(string[] lines) {
			List<string> names = new List<string>();
			foreach (string line in lines) {
				string name = line.Trim();
				if (string.IsNullOrEmpty(name)) {
					continue;
				}
				if (!IsValidFileName(name)) {
					throw new Exception("文件名“" + name + "”中含有非法字符。");
				}
				if (name.Length > 100) {
					// The message shows only the first 100 characters, followed by an ellipsis.
					throw new Exception("文件名“" + name.Substring(0, 100) + "…”超过 100 个字符。");
				}
				names.Add(name);
			}
			return names.ToArray();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			pnlMain = new Panel();
			grpNames = new GroupBox();
			pnlText = new Panel();
			txtNames = new TextBox();
			cmsNames = new ContextMenuStrip(components);
			mnuLoadFile = new ToolStripMenuItem();
			sep1 = new ToolStripSeparator();
			mnuSelectAll = new ToolStripMenuItem();
			mnuCut = new ToolStripMenuItem();
			mnuCopy = new ToolStripMenuItem();
			mnuPaste = new ToolStripMenuItem();
			sep2 = new ToolStripSeparator();
			mnuClear = new ToolStripMenuItem();
			pnlTop = new Panel();
			lblPrompt = new Label();
			lblNote = new Label();
			btnExit = new Button();
			btnRename = new Button();
			pnlMain.SuspendLayout();
			grpNames.SuspendLayout();
			pnlText.SuspendLayout();
			cmsNames.SuspendLayout();
			pnlTop.SuspendLayout();
			SuspendLayout();

			pnlMain.Controls.Add(grpNames);
			pnlMain.Controls.Add(btnExit);
			pnlMain.Controls.Add(btnRename);
			pnlMain.Dock = DockStyle.Fill;
			pnlMain.Location = new Point(0, 0);
			pnlMain.Name = nameof(pnlMain);
			pnlMain.Padding = new Padding(10);
			pnlMain.Size = new Size(584, 411);
			pnlMain.TabIndex = 39;

			grpNames.Controls.Add(pnlText);
			grpNames.Controls.Add(pnlTop);
			grpNames.Dock = DockStyle.Top;
			grpNames.Location = new Point(10, 10);
			grpNames.Margin = new Padding(4, 3, 4, 3);
			grpNames.Name = nameof(grpNames);
			grpNames.Padding = new Padding(4, 3, 4, 3);
			grpNames.Size = new Size(564, 332);
			grpNames.TabIndex = 3;
			grpNames.TabStop = false;

			pnlText.Controls.Add(txtNames);
			pnlText.Dock = DockStyle.Fill;
			pnlText.Location = new Point(4, 74);
			pnlText.Name = nameof(pnlText);
			pnlText.Padding = new Padding(5);
			pnlText.Size = new Size(556, 255);
			pnlText.TabIndex = 4;

			txtNames.BorderStyle = BorderStyle.FixedSingle;
			txtNames.ContextMenuStrip = cmsNames;
			txtNames.Dock = DockStyle.Fill;
			txtNames.Location = new Point(5, 5);
			txtNames.MaxLength = 0;
			txtNames.Multiline = true;
			txtNames.Name = nameof(txtNames);
			txtNames.ScrollBars = ScrollBars.Both;
			txtNames.Size = new Size(546, 245);
			txtNames.TabIndex = 6;
			txtNames.WordWrap = false;
			txtNames.KeyDown += new KeyEventHandler(txtNames_KeyDown);

			cmsNames.Items.AddRange(new ToolStripItem[] {
			mnuLoadFile,
			sep1,
			mnuSelectAll,
			mnuCut,
			mnuCopy,
			mnuPaste,
			sep2,
			mnuClear,
			});
			cmsNames.Name = nameof(cmsNames);
			cmsNames.Size = new Size(152, 148);
			cmsNames.Opening += new System.ComponentModel.CancelEventHandler(cmsNames_Opening);

			mnuLoadFile.Name = nameof(mnuLoadFile);
			mnuLoadFile.Size = new Size(151, 22);
			mnuLoadFile.Text = "加载文件(&L)...";
			mnuLoadFile.Click += new EventHandler(mnuLoadFile_Click);

			sep1.Name = nameof(sep1);
			sep1.Size = new Size(148, 6);

			mnuSelectAll.Name = nameof(mnuSelectAll);
			mnuSelectAll.Size = new Size(151, 22);
			mnuSelectAll.Text = "全选(&A)";
			mnuSelectAll.Click += new EventHandler(mnuSelectAll_Click);

			mnuCut.Name = nameof(mnuCut);
			mnuCut.Size = new Size(151, 22);
			mnuCut.Text = "剪切(&T)";
			mnuCut.Click += new EventHandler(mnuCut_Click);

			mnuCopy.Name = nameof(mnuCopy);
			mnuCopy.Size = new Size(151, 22);
			mnuCopy.Text = "复制(&C)";
			mnuCopy.Click += new EventHandler(mnuCopy_Click);

			mnuPaste.Name = nameof(mnuPaste);
			mnuPaste.Size = new Size(151, 22);
			mnuPaste.Text = "粘贴(&P)";
			mnuPaste.Click += new EventHandler(mnuPaste_Click);

			sep2.Name = nameof(sep2);
			sep2.Size = new Size(148, 6);

			mnuClear.Name = nameof(mnuClear);
			mnuClear.Size = new Size(151, 22);
			mnuClear.Text = "清空(&E)";
			mnuClear.Click += new EventHandler(mnuClear_Click);

			pnlTop.Controls.Add(lblPrompt);
			pnlTop.Controls.Add(lblNote);
			pnlTop.Dock = DockStyle.Top;
			pnlTop.Location = new Point(4, 19);
			pnlTop.Name = nameof(pnlTop);
			pnlTop.Size = new Size(556, 55);
			pnlTop.TabIndex = 3;

			lblPrompt.AutoSize = true;
			lblPrompt.ForeColor = Color.Gray;
			lblPrompt.Location = new Point(58, 33);
			lblPrompt.Name = nameof(lblPrompt);
			lblPrompt.Size = new Size(315, 14);
			lblPrompt.TabIndex = 1;
			lblPrompt.Text = "请输入文件名，每行一个，上限 100 个。";

			lblNote.AutoSize = true;
			lblNote.ForeColor = Color.Gray;
			lblNote.Location = new Point(16, 11);
			lblNote.Name = nameof(lblNote);
			lblNote.Size = new Size(497, 14);
			lblNote.TabIndex = 0;
			lblNote.Text = "注意：名称中不能出现 ：/\\*?\"<>| 和换行；且不得超过 100 字符。";

			btnExit.DialogResult = DialogResult.Cancel;
			btnExit.Location = new Point(496, 363);
			btnExit.Margin = new Padding(4);
			btnExit.Name = nameof(btnExit);
			btnExit.Size = new Size(75, 28);
			btnExit.TabIndex = 1;
			btnExit.Text = "退出";
			btnExit.UseVisualStyleBackColor = true;
			btnExit.Click += new EventHandler(btnExit_Click);

			btnRename.Location = new Point(413, 363);
			btnRename.Margin = new Padding(4);
			btnRename.Name = nameof(btnRename);
			btnRename.Size = new Size(75, 28);
			btnRename.TabIndex = 0;
			btnRename.Text = "重命名";
			btnRename.UseVisualStyleBackColor = true;
			btnRename.Click += new EventHandler(btnRename_Click);

			AutoScaleDimensions = new SizeF(7F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnExit;
			ClientSize = new Size(584, 411);
			Controls.Add(pnlMain);
			Font = new Font("微软雅黑", 10F);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = nameof(FrmImport);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "导入文件";
			Load += new EventHandler(FrmImport_Load);

			pnlMain.ResumeLayout(false);
			grpNames.ResumeLayout(false);
			pnlText.ResumeLayout(false);
			pnlText.PerformLayout();
			cmsNames.ResumeLayout(false);
			pnlTop.ResumeLayout(false);
			pnlTop.PerformLayout();
			ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnRename;
		private System.Windows.Forms.GroupBox grpNames;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Panel pnlText;
		private System.Windows.Forms.TextBox txtNames;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.ContextMenuStrip cmsNames;
		private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
		private System.Windows.Forms.ToolStripMenuItem mnuClear;
		private System.Windows.Forms.ToolStripMenuItem mnuPaste;
		private System.Windows.Forms.ToolStripMenuItem mnuCopy;
		private System.Windows.Forms.ToolStripMenuItem mnuLoadFile;
		private System.Windows.Forms.ToolStripSeparator sep1;
		private System.Windows.Forms.ToolStripMenuItem mnuCut;
		private System.Windows.Forms.ToolStripSeparator sep2;

		private int _fileCount;
	}
}
