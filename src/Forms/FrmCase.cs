/*
 * Dialog for choosing one case style for file names and one for extensions, backed by stored
 * configuration. On load it checks the radio buttons that match the stored FileNameCaseInfo. On OK
 * it rebuilds a FileNameCaseInfo from the checked buttons, saves it, exposes it through NameCase
 * and sets DialogResult to OK. Cancel sets DialogResult to Cancel and saves nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PriroTor.Model;
using PriroTor.Setting;
using PriroTor.Utils;

namespace Spirit.Forms
{
    public class FrmCase : Form
    {
        /// <summary>
        /// Assigned only by the OK handler, so after Cancel it keeps its default value.
        /// </summary>
        public FileNameCaseInfo NameCase { get; private set; }

        // Methods
        public FrmCase()
        {
            this.InitializeComponent();
        }

        private void FrmCase_Load(object sender, EventArgs e)
        {
            FileNameCaseInfo configInfo = ConfigLord.GetFileNameCaseInfo();
            // Each button is checked by comparing with the stored value. If a stored value matches
            // none of the four, no button in that group is checked, and GetActualStyle then falls
            // back to None.
            this.rbtnFUppercase.Checked = configInfo.NameCase == FileNameCaseStyle.Uppercase;
            this.rbtnFLowercase.Checked = configInfo.NameCase == FileNameCaseStyle.Lowercase;
            this.rbtnFTitleCase.Checked = configInfo.NameCase == FileNameCaseStyle.TitleCase;
            this.rbtnFNone.Checked = configInfo.NameCase == FileNameCaseStyle.None;
            this.rbtnEUppercase.Checked = configInfo.ExtensionCase == ExtensionCaseStyle.Uppercase;
            this.rbtnELowercase.Checked = configInfo.ExtensionCase == ExtensionCaseStyle.Lowercase;
            this.rbtnETitleCase.Checked = configInfo.ExtensionCase == ExtensionCaseStyle.TitleCase;
            this.rbtnENone.Checked = configInfo.ExtensionCase == ExtensionCaseStyle.None;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.NameCase = this.GetActualStyle();
            // The choice is saved before DialogResult is set, so the configuration already holds
            // it once the caller sees OK.
            ConfigLord.SaveConfigInfo(this.NameCase, ConfigType.FileNameCaseInfo);
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each group is read with an else-chain whose last branch covers both the None button and
        /// no button checked, so both fields are always set. Example: Lowercase file name with
        /// nothing checked for the extension gives Lowercase and None.
        /// </summary>
        private FileNameCaseInfo GetActualStyle()
        {
            FileNameCaseInfo info = new FileNameCaseInfo();
            if (this.rbtnFUppercase.Checked)
            {
                info.NameCase = FileNameCaseStyle.Uppercase;
            }
            else if (this.rbtnFLowercase.Checked)
            {
                info.NameCase = FileNameCaseStyle.Lowercase;
            }
            else if (this.rbtnFTitleCase.Checked)
            {
                info.NameCase = FileNameCaseStyle.TitleCase;
            }
            else
            {
                info.NameCase = FileNameCaseStyle.None;
            }
            if (this.rbtnEUppercase.Checked)
            {
                info.ExtensionCase = ExtensionCaseStyle.Uppercase;
            }
            else if (this.rbtnELowercase.Checked)
            {
                info.ExtensionCase = ExtensionCaseStyle.Lowercase;
            }
            else if (this.rbtnETitleCase.Checked)
            {
                info.ExtensionCase = ExtensionCaseStyle.TitleCase;
            }
            else
            {
                info.ExtensionCase = ExtensionCaseStyle.None;
            }
            return info;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel and is the form's CancelButton, so Esc
            // ends the dialog the same way.
            base.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grpFName = new GroupBox();
            this.rbtnFUppercase = new RadioButton();
            this.rbtnFLowercase = new RadioButton();
            this.rbtnFTitleCase = new RadioButton();
            this.rbtnFNone = new RadioButton();
            this.grpExt = new GroupBox();
            this.rbtnEUppercase = new RadioButton();
            this.rbtnELowercase = new RadioButton();
            this.rbtnETitleCase = new RadioButton();
            this.rbtnENone = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.grpFName.SuspendLayout();
            this.grpExt.SuspendLayout();
            base.SuspendLayout();
            this.grpFName.Controls.Add(this.rbtnFNone);
            this.grpFName.Controls.Add(this.rbtnFTitleCase);
            this.grpFName.Controls.Add(this.rbtnFUppercase);
            this.grpFName.Controls.Add(this.rbtnFLowercase);
            this.grpFName.Location = new Point(20, 20);
            this.grpFName.Margin = new Padding(3, 2, 3, 2);
            this.grpFName.Name = "grpFName";
            this.grpFName.Padding = new Padding(3, 2, 3, 2);
            this.grpFName.Size = new Size(0xef, 0xc1);
            this.grpFName.TabIndex = 16;
            this.grpFName.TabStop = false;
            this.grpFName.Text = "FileName";
            this.rbtnFUppercase.AutoSize = true;
            this.rbtnFUppercase.Location = new Point(0x25, 0x25);
            this.rbtnFUppercase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFUppercase.Name = "rbtnFUppercase";
            this.rbtnFUppercase.Size = new Size(0x5f, 0x12);
            this.rbtnFUppercase.TabIndex = 0;
            this.rbtnFUppercase.TabStop = true;
            this.rbtnFUppercase.Text = "All Uppercase";
            this.rbtnFUppercase.UseVisualStyleBackColor = true;
            this.rbtnFLowercase.AutoSize = true;
            this.rbtnFLowercase.Location = new Point(0x25, 0x48);
            this.rbtnFLowercase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFLowercase.Name = "rbtnFLowercase";
            this.rbtnFLowercase.Size = new Size(0x5f, 0x12);
            this.rbtnFLowercase.TabIndex = 1;
            this.rbtnFLowercase.TabStop = true;
            this.rbtnFLowercase.Text = "All Lowercase";
            this.rbtnFLowercase.UseVisualStyleBackColor = true;
            this.rbtnFTitleCase.AutoSize = true;
            this.rbtnFTitleCase.Location = new Point(0x25, 0x6b);
            this.rbtnFTitleCase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFTitleCase.Name = "rbtnFTitleCase";
            this.rbtnFTitleCase.Size = new Size(0xa5, 0x12);
            this.rbtnFTitleCase.TabIndex = 2;
            this.rbtnFTitleCase.TabStop = true;
            this.rbtnFTitleCase.Text = "Titlecase (First Letter Is Uppercase)";
            this.rbtnFTitleCase.UseVisualStyleBackColor = true;
            this.rbtnFNone.AutoSize = true;
            this.rbtnFNone.Location = new Point(0x25, 0x8e);
            this.rbtnFNone.Margin = new Padding(3, 2, 3, 2);
            this.rbtnFNone.Name = "rbtnFNone";
            this.rbtnFNone.Size = new Size(0x6d, 0x12);
            this.rbtnFNone.TabIndex = 3;
            this.rbtnFNone.Text = "No Change";
            this.rbtnFNone.UseVisualStyleBackColor = true;
            this.grpExt.Controls.Add(this.rbtnENone);
            this.grpExt.Controls.Add(this.rbtnETitleCase);
            this.grpExt.Controls.Add(this.rbtnELowercase);
            this.grpExt.Controls.Add(this.rbtnEUppercase);
            this.grpExt.Location = new Point(0x113, 20);
            this.grpExt.Margin = new Padding(3, 2, 3, 2);
            this.grpExt.Name = "grpExt";
            this.grpExt.Padding = new Padding(3, 2, 3, 2);
            this.grpExt.Size = new Size(0xef, 0xc1);
            this.grpExt.TabIndex = 17;
            this.grpExt.TabStop = false;
            this.grpExt.Text = "Extension Name";
            this.rbtnEUppercase.AutoSize = true;
            this.rbtnEUppercase.Location = new Point(0x27, 0x25);
            this.rbtnEUppercase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnEUppercase.Name = "rbtnEUppercase";
            this.rbtnEUppercase.Size = new Size(0x5f, 0x12);
            this.rbtnEUppercase.TabIndex = 0;
            this.rbtnEUppercase.TabStop = true;
            this.rbtnEUppercase.Text = "All Uppercase";
            this.rbtnEUppercase.UseVisualStyleBackColor = true;
            this.rbtnELowercase.AutoSize = true;
            this.rbtnELowercase.Location = new Point(0x27, 0x48);
            this.rbtnELowercase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnELowercase.Name = "rbtnELowercase";
            this.rbtnELowercase.Size = new Size(0x5f, 0x12);
            this.rbtnELowercase.TabIndex = 1;
            this.rbtnELowercase.TabStop = true;
            this.rbtnELowercase.Text = "All Lowercase";
            this.rbtnELowercase.UseVisualStyleBackColor = true;
            this.rbtnETitleCase.AutoSize = true;
            this.rbtnETitleCase.Location = new Point(0x27, 0x6b);
            this.rbtnETitleCase.Margin = new Padding(3, 2, 3, 2);
            this.rbtnETitleCase.Name = "rbtnETitleCase";
            this.rbtnETitleCase.Size = new Size(0x89, 0x12);
            this.rbtnETitleCase.TabIndex = 2;
            this.rbtnETitleCase.TabStop = true;
            this.rbtnETitleCase.Text = "Titlecase (x.TEXT -> x.Text)";
            this.rbtnETitleCase.UseVisualStyleBackColor = true;
            this.rbtnENone.AutoSize = true;
            this.rbtnENone.Location = new Point(0x27, 0x8e);
            this.rbtnENone.Margin = new Padding(3, 2, 3, 2);
            this.rbtnENone.Name = "rbtnENone";
            this.rbtnENone.Size = new Size(0x6d, 0x12);
            this.rbtnENone.TabIndex = 3;
            this.rbtnENone.Text = "No Change";
            this.rbtnENone.UseVisualStyleBackColor = true;
            this.btnOK.Location = new Point(0x164, 0xe4);
            this.btnOK.Margin = new Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x1c);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x1b7, 0xe4);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x1c);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x214, 0x10b);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.grpExt);
            base.Controls.Add(this.grpFName);
            this.Font = new Font("Microsoft Sans Serif", 10f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Margin = new Padding(4, 3, 4, 3);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "FrmCase";
            this.Text = "Case Style";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.Load += new EventHandler(this.FrmCase_Load);
            this.grpFName.ResumeLayout(false);
            this.grpFName.PerformLayout();
            this.grpExt.ResumeLayout(false);
            this.grpExt.PerformLayout();
            base.ResumeLayout(false);
        }

        // Fields
        private IContainer components = null;
        #region Designer Added
        private GroupBox grpFName;
        private GroupBox grpExt;
        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// These radio buttons are public, so other code can change them directly; only their state
        /// when OK is clicked is saved.
        /// </summary>
        public RadioButton rbtnFTitleCase;
        public RadioButton rbtnFUppercase;
        public RadioButton rbtnFLowercase;
        public RadioButton rbtnFNone;
        public RadioButton rbtnENone;
        public RadioButton rbtnETitleCase;
        public RadioButton rbtnELowercase;
        public RadioButton rbtnEUppercase;
        #endregion
    }
}
