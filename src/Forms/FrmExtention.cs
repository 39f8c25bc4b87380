/*
 * A modal dialog that edits one extension-renaming setting. On load it reads the stored value
 * through ConfigLord, mirrors it into two radio buttons and three text boxes, and enables only the
 * boxes for the selected mode. OK builds a new object from the trimmed control values, saves it
 * through ConfigLord, keeps it in ExtentionInfo and closes with DialogResult.OK. Cancel or Escape
 * closes without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PriroTor.Utils;

namespace Spirit.Forms
{
    public class FrmExtention : Form
    {
        /// <summary>
        /// Assigned only in btnOk_Click, so ExtentionInfo returns null unless OK was pressed.
        /// </summary>
        private PriroTor.Setting.ExtentionInfo extentionInfo;

        public FrmExtention()
        { 
            InitializeComponent();
        }
        public PriroTor.Setting.ExtentionInfo ExtentionInfo
        {
            get
            {
                return extentionInfo;
            }
        }
        private void LoadExtentionInfo()
        {
            // This local hides the field, so loading never changes what ExtentionInfo returns.
            PriroTor.Setting.ExtentionInfo extentionInfo = ConfigLord.GetExtentionInfo();
            // Both buttons are cleared before being set from IsAll, so exactly one ends up
            // checked. Each change can raise CheckedChanged and rerun setControlsState.
            this.rbtnAll.Checked = false;
            this.rbtnOne.Checked = false;
            this.rbtnAll.Checked = extentionInfo.IsAll;
            this.rbtnOne.Checked = !extentionInfo.IsAll;
            this.txtNewAllExt.Text = extentionInfo.AllNewExt;
            this.txtOldExt.Text = extentionInfo.OldExt;
            this.txtNewExt.Text = extentionInfo.NewExt;
        }
        private PriroTor.Setting.ExtentionInfo GetExtentionInfoFromControls()
        {
            PriroTor.Setting.ExtentionInfo extentionInfo = new PriroTor.Setting.ExtentionInfo();
            extentionInfo.AllNewExt = this.txtNewAllExt.Text.Trim();
            extentionInfo.OldExt = this.txtOldExt.Text.Trim();
            extentionInfo.NewExt = this.txtNewExt.Text.Trim();
            // Only rbtnAll decides IsAll. The text of the inactive mode's boxes is still saved as
            // it stands.
            extentionInfo.IsAll = this.rbtnAll.Checked;

            return extentionInfo;
        }
        /// <summary>
        /// Reads only rbtnAll. For example, with rbtnAll checked, only txtNewAllExt accepts input
        /// and the other two boxes are greyed.
        /// </summary>
        public void setControlsState()
        {
            if (this.rbtnAll.Checked)
            {
                this.txtOldExt.Enabled = false;
                this.txtNewExt.Enabled = false;
                this.txtNewAllExt.Enabled = true;
                
                this.txtNewAllExt.BackColor = Color.White;
                this.txtOldExt.BackColor = Color.LightGray;
                this.txtNewExt.BackColor = Color.LightGray;
            }
            else
            {
                this.txtOldExt.Enabled = true;
                this.txtNewExt.Enabled = true;
                this.txtNewAllExt.Enabled = false;

                this.txtNewAllExt.BackColor = Color.LightGray;
                this.txtOldExt.BackColor = Color.White;
                this.txtNewExt.BackColor = Color.White;
            }
        }
        private void FrmExtention_Load(object o, EventArgs t)
        {
            LoadExtentionInfo();
            setControlsState();
        }
        private void btnCancel_Click(object o, EventArgs t)
        {
            this.Close();
        }
        private void rbtnAll_CheckedChanged(object o, EventArgs t)
        {
            // Switching mode raises CheckedChanged on both buttons, so this runs twice with the
            // same result.
            setControlsState();
        }
        private void rbtnOne_CheckedChanged(object o, EventArgs t)
        {
            setControlsState();
        }
        private void btnOk_Click(object o, EventArgs t)
        {
            // The setting is saved before DialogResult is set, because assigning DialogResult on a
            // modal form closes it.
            this.extentionInfo = GetExtentionInfoFromControls();
            ConfigLord.SaveConfigInfo(this.extentionInfo, PriroTor.Model.ConfigType.ExtentionInfo);
            this.DialogResult = DialogResult.OK;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Wires the Click, CheckedChanged and Load handlers. It also makes btnCancel the
        /// CancelButton, so Escape returns DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.panel1 = new Panel();
            this.rbtnAll = new RadioButton();
            this.rbtnOne = new RadioButton();
            this.txtOldExt = new TextBox();
            this.txtNewExt = new TextBox();
            this.txtNewAllExt = new TextBox();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.fontDialog1 = new FontDialog();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.btnOk.Location = new Point(412, 157);
            this.btnOk.Margin = new Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += this.btnOk_Click;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(495, 157);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10);
            this.panel1.Size = new Size(584, 206);
            this.panel1.TabIndex = 39;
            this.rbtnAll.AutoSize = true;
            this.rbtnAll.Location = new Point(30, 38);
            this.rbtnAll.Margin = new Padding(4);
            this.rbtnAll.Name = "radioButton1";
            this.rbtnAll.Size = new Size(193, 18);
            this.rbtnAll.TabIndex = 0;
            this.rbtnAll.TabStop = true;
            this.rbtnAll.Text = "高级用法：输入所有扩展名";
            this.rbtnAll.UseVisualStyleBackColor = true;
            this.rbtnAll.CheckedChanged += this.rbtnAll_CheckedChanged;
            this.rbtnOne.AutoSize = true;
            this.rbtnOne.Location = new Point(30, 80);
            this.rbtnOne.Margin = new Padding(4);
            this.rbtnOne.Name = "radioButton2";
            this.rbtnOne.Size = new Size(81, 18);
            this.rbtnOne.TabIndex = 2;
            this.rbtnOne.TabStop = true;
            this.rbtnOne.Text = "一般用法";
            this.rbtnOne.UseVisualStyleBackColor = true;
            this.rbtnOne.CheckedChanged += this.rbtnOne_CheckedChanged;
            this.txtOldExt.Location = new Point(114, 77);
            this.txtOldExt.Margin = new Padding(4);
            this.txtOldExt.Name = "txtOldExt";
            this.txtOldExt.Size = new Size(168, 23);
            this.txtOldExt.TabIndex = 3;
            this.txtNewExt.Location = new Point(339, 77);
            this.txtNewExt.Margin = new Padding(4);
            this.txtNewExt.Name = "txtNewExt";
            this.txtNewExt.Size = new Size(168, 23);
            this.txtNewExt.TabIndex = 4;
            this.txtNewAllExt.Location = new Point(226, 36);
            this.txtNewAllExt.Margin = new Padding(4);
            this.txtNewAllExt.Name = "txtNewAllExt";
            this.txtNewAllExt.Size = new Size(168, 23);
            this.txtNewAllExt.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 9f);
            this.label3.ForeColor = Color.Gray;
            this.label3.Location = new Point(397, 42);
            this.label3.Name = "label3";
            this.label3.Size = new Size(107, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "例：*;*.txt;maybe?.*;";
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.rbtnAll);
            this.groupBox1.Controls.Add(this.rbtnOne);
            this.groupBox1.Controls.Add(this.txtNewAllExt);
            this.groupBox1.Controls.Add(this.txtOldExt);
            this.groupBox1.Controls.Add(this.txtNewExt);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(564, 129);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(287, 82);
            this.label2.Name = "label2";
            this.label2.Size = new Size(49, 14);
            this.label2.TabIndex = 18;
            this.label2.Text = "换成：";
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(584, 206);
            base.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 10f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 3, 4, 3);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormConfig";
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "高级用法：输入所有扩展名";
            base.Load += this.FrmExtention_Load;
            base.CancelButton = this.btnCancel;
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
        /// <summary>
        /// These controls are public, so code outside the form can read or change their state
        /// directly.
        /// </summary>
        public RadioButton rbtnAll;
        public RadioButton rbtnOne;
        public TextBox txtNewAllExt;
        public TextBox txtNewExt;
        public TextBox txtOldExt;
        private IContainer components = null;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label label2;
        private Button btnCancel;
        private Button btnOk;
        private Label label3;
        private FontDialog fontDialog1;
    }
}
