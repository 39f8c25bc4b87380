/*
 * Dialog for editing numbering settings: on load it fills its text boxes and five radio buttons
 * from the NumInfo returned by ConfigLord.GetNumInfo, and it enables only the name box that
 * belongs to the chosen style. On OK, getNumInfo reads the controls back into a new NumInfo, and
 * btnOk_Click validates it. If it passes, the settings are saved through ConfigLord.SaveConfigInfo
 * and DialogResult is set to OK. Callers read the result through the NumInfo property.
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
    /// <summary>
    /// 编号窗口
    /// </summary>
    public class FrmNum : Form
    {
        /// <summary>
        /// Stays null until OK is first pressed. It is assigned before validation, so after a
        /// rejected OK it holds the values that failed.
        /// </summary>
        private NumInfo numInfo;
        public NumInfo NumInfo
        {
            get
            {
                return this.numInfo;
            }
        }

        public FrmNum()
        {
            this.InitializeComponent();
        }

        private void FrmNum_Load(object sender, EventArgs e)
        {
            this.setControlsValue();
            this.setControlsState();
        }

        /// <summary>
        /// Bits is nullable and shows as an empty box when it has no value. Setting Checked on the
        /// radio buttons raises their CheckedChanged events, and the state is refreshed once more
        /// at the end.
        /// </summary>
        public void setControlsValue()
        {
            NumInfo numInfo = ConfigLord.GetNumInfo();
            this.txtStart.Text = numInfo.Start.ToString();
            this.txtNumAndNewName.Text = numInfo.NumAndNewName;
            this.txtCustom.Text = numInfo.Custom;
            this.txtIncrement.Text = numInfo.Increment.ToString();
            this.txtBits.Text = numInfo.Bits.HasValue ? numInfo.Bits.Value.ToString() : "";
            this.txtAddition.Text = numInfo.Addition;
            this.rbtnNewNameAndNum.Checked = numInfo.Style == NumStyle.NewNameAndNum;
            this.rbtnNumAndNewName.Checked = numInfo.Style == NumStyle.NumAndNewName;
            this.rbtnNumAndOldName.Checked = numInfo.Style == NumStyle.NumAndOldName;
            this.rbtnOldNameAndNum.Checked = numInfo.Style == NumStyle.OldNameAndNum;
            this.rbtnCustom.Checked = numInfo.Style == NumStyle.Custom;
            this.txtNewNameAndNum.Text = numInfo.NewNameAndNum;
            this.setControlsState();
        }

        /// <summary>
        /// Does nothing if no radio button is checked. Otherwise it first disables and grays all
        /// three name boxes, so a box enabled for an earlier style never stays active. It then
        /// re-enables at most one box: Custom, NumAndNewName or NewNameAndNum. NumAndOldName
        /// returns early and OldNameAndNum runs to the end, so both leave every name box disabled.
        /// </summary>
        public void setControlsState()
        {
            if (!this.rbtnCustom.Checked && !this.rbtnNewNameAndNum.Checked && !this.rbtnNumAndNewName.Checked && !this.rbtnNumAndOldName.Checked && !this.rbtnOldNameAndNum.Checked)
            {
                return;
            }
            this.txtNumAndNewName.Enabled = false;
            this.txtNumAndNewName.BackColor = Color.LightGray;
            this.txtNewNameAndNum.Enabled = false;
            this.txtNewNameAndNum.BackColor = Color.LightGray;
            this.txtCustom.Enabled = false;
            this.txtCustom.BackColor = Color.LightGray;
            if (this.rbtnCustom.Checked)
            {
                this.txtCustom.Enabled = true;
                this.txtCustom.BackColor = Color.White;
                return;
            }
            if (this.rbtnNumAndNewName.Checked)
            {
                this.txtNumAndNewName.Enabled = true;
                this.txtNumAndNewName.BackColor = Color.White;
                return;
            }
            if (this.rbtnNumAndOldName.Checked)
            {
                return;
            }
            if (this.rbtnNewNameAndNum.Checked)
            {
                this.txtNewNameAndNum.Enabled = true;
                this.txtNewNameAndNum.BackColor = Color.White;
                return;
            }
        }

        /// <summary>
        /// Shared by all five radio buttons. The state is rebuilt from whichever button is checked
        /// now, so it does not matter which button raised the event.
        /// </summary>
        private void rbtn_CheckedChanged(object sender, EventArgs e)
        {
            this.setControlsState();
        }

        /// <summary>
        /// Validation stops at the first failed check: it shows a message, returns and leaves the
        /// dialog open. The two Custom checks run only for the Custom style. An Addition longer
        /// than one character is rejected. A one-character Addition needs an integer Bits. For
        /// example, Addition "0" with Bits blank is rejected, while Addition "" with Bits blank is
        /// saved. The settings are saved and DialogResult is set only after every check passes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.numInfo = this.getNumInfo();
            if (this.rbtnCustom.Checked)
            {
                if (string.IsNullOrEmpty(this.numInfo.Custom))
                {
                    MessageBox.Show("自定义格式不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!this.numInfo.Custom.Contains("[NUM]"))
                {
                    MessageBox.Show("自定义格式中不能包含关键词“[NUM]”。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            if (!this.numInfo.Start.HasValue)
            {
                MessageBox.Show("起始编号必须是整数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtStart.Focus();
                this.txtStart.SelectAll();
                return;
            }
            else if (!this.numInfo.Increment.HasValue)
            {
                MessageBox.Show("递增值必须是整数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtIncrement.Focus();
                this.txtIncrement.SelectAll();
                return;
            }
            else if (this.numInfo.Addition.Length > 1)
            {
                MessageBox.Show("追加的内容只能是一个字符。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtAddition.Focus();
                this.txtAddition.SelectAll();
                return;
            }
            else if (this.numInfo.Addition.Length == 1 && !this.numInfo.Bits.HasValue)
            {
                MessageBox.Show("位数必须是整数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtBits.Focus();
                this.txtBits.SelectAll();
                return;
            }
            else
            {
                ConfigLord.SaveConfigInfo(this.numInfo, ConfigType.NumInfo);
                this.DialogResult = DialogResult.OK;
                return;
            }
        }

        /// <summary>
        /// Builds a new object each call and never touches the numInfo field. If no radio button is
        /// checked, Style keeps its default value. btnOk_Click treats a null Start, Increment or
        /// Bits from GetIntFromTextBox as input that is not an integer. Custom and Addition are
        /// trimmed, but the two name boxes keep their leading and trailing spaces.
        /// </summary>
        public NumInfo getNumInfo()
        {
            NumInfo numInfo = new NumInfo();
            if (this.rbtnCustom.Checked)
            {
                numInfo.Style = NumStyle.Custom;
            }
            else if (this.rbtnNumAndNewName.Checked)
            {
                numInfo.Style = NumStyle.NumAndNewName;
            }
            else if (this.rbtnNumAndOldName.Checked)
            {
                numInfo.Style = NumStyle.NumAndOldName;
            }
            else if (this.rbtnNewNameAndNum.Checked)
            {
                numInfo.Style = NumStyle.NewNameAndNum;
            }
            else if (this.rbtnOldNameAndNum.Checked)
            {
                numInfo.Style = NumStyle.OldNameAndNum;
            }
            numInfo.Start = CommonUtils.GetIntFromTextBox(this.txtStart);
            numInfo.NumAndNewName = this.txtNumAndNewName.Text;
            numInfo.Custom = this.txtCustom.Text.Trim();
            numInfo.Increment = CommonUtils.GetIntFromTextBox(this.txtIncrement);
            numInfo.Bits = CommonUtils.GetIntFromTextBox(this.txtBits);
            numInfo.Addition = this.txtAddition.Text.Trim();
            numInfo.NewNameAndNum = this.txtNewNameAndNum.Text;
            return numInfo;
        }

        /// <summary>
        /// btnCancel also has DialogResult.Cancel and is the form's CancelButton, so Esc closes the
        /// dialog the same way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Frees the components container before the base dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel1 holds three top-docked children, and the one added last,
        /// groupBox1, takes the top edge. panel2 then adds a 10-pixel gap above grpSetting. All
        /// five radio buttons share groupBox1, which makes them mutually exclusive. txtCustom
        /// starts with the text "[NUM]".
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.grpSetting = new GroupBox();
            this.txtBits = new TextBox();
            this.txtAddition = new TextBox();
            this.label8 = new Label();
            this.txtIncrement = new TextBox();
            this.txtStart = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.txtCustom = new TextBox();
            this.rbtnCustom = new RadioButton();
            this.label9 = new Label();
            this.txtNumAndNewName = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label5 = new Label();
            this.txtNewNameAndNum = new TextBox();
            this.rbtnNumAndNewName = new RadioButton();
            this.rbtnOldNameAndNum = new RadioButton();
            this.rbtnNumAndOldName = new RadioButton();
            this.rbtnNewNameAndNum = new RadioButton();
            this.panel1.SuspendLayout();
            this.grpSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.grpSetting);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10);
            this.panel1.Size = new Size(584, 394);
            this.panel1.TabIndex = 14;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(499, 353);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(&A)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.Location = new Point(416, 352);
            this.btnOk.Margin = new Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 28);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.grpSetting.Controls.Add(this.txtBits);
            this.grpSetting.Controls.Add(this.txtAddition);
            this.grpSetting.Controls.Add(this.label8);
            this.grpSetting.Controls.Add(this.txtIncrement);
            this.grpSetting.Controls.Add(this.txtStart);
            this.grpSetting.Controls.Add(this.label4);
            this.grpSetting.Controls.Add(this.label3);
            this.grpSetting.Controls.Add(this.label1);
            this.grpSetting.Dock = DockStyle.Top;
            this.grpSetting.Location = new Point(10, 240);
            this.grpSetting.Margin = new Padding(3, 10, 3, 2);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Padding = new Padding(3, 2, 3, 2);
            this.grpSetting.Size = new Size(564, 98);
            this.grpSetting.TabIndex = 19;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "编号设置";
            this.txtBits.Location = new Point(332, 25);
            this.txtBits.Margin = new Padding(3, 2, 3, 2);
            this.txtBits.Name = "txtBits";
            this.txtBits.Size = new Size(124, 23);
            this.txtBits.TabIndex = 2;
            this.txtAddition.Location = new Point(332, 59);
            this.txtAddition.Margin = new Padding(3, 2, 3, 2);
            this.txtAddition.Name = "txtAddition";
            this.txtAddition.Size = new Size(124, 23);
            this.txtAddition.TabIndex = 3;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(266, 63);
            this.label8.Name = "label8";
            this.label8.Size = new Size(63, 14);
            this.label8.TabIndex = 12;
            this.label8.Text = "补位字符：";
            this.txtIncrement.Location = new Point(93, 59);
            this.txtIncrement.Margin = new Padding(3, 2, 3, 2);
            this.txtIncrement.Name = "txtIncrement";
            this.txtIncrement.Size = new Size(124, 23);
            this.txtIncrement.TabIndex = 1;
            this.txtStart.Location = new Point(93, 25);
            this.txtStart.Margin = new Padding(3, 2, 3, 2);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new Size(124, 23);
            this.txtStart.TabIndex = 0;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(266, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "位数(&D)：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(27, 62);
            this.label3.Name = "label3";
            this.label3.Size = new Size(63, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "递增值(&Z)：";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(27, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "起始编号：";
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(10, 230);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(564, 10);
            this.panel2.TabIndex = 18;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCustom);
            this.groupBox1.Controls.Add(this.rbtnCustom);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtNumAndNewName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtNewNameAndNum);
            this.groupBox1.Controls.Add(this.rbtnNumAndNewName);
            this.groupBox1.Controls.Add(this.rbtnOldNameAndNum);
            this.groupBox1.Controls.Add(this.rbtnNumAndOldName);
            this.groupBox1.Controls.Add(this.rbtnNewNameAndNum);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(10, 10);
            this.groupBox1.Margin = new Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4, 3, 4, 3);
            this.groupBox1.Size = new Size(564, 220);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "编号格式";
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(95, 186);
            this.label2.Name = "label2";
            this.label2.Size = new Size(252, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "备注：编号可以在重命名后输出到剪贴板";
            this.txtCustom.Location = new Point(97, 153);
            this.txtCustom.Margin = new Padding(3, 2, 3, 2);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Size = new Size(299, 23);
            this.txtCustom.TabIndex = 7;
            this.txtCustom.Text = "[NUM]";
            this.rbtnCustom.AutoSize = true;
            this.rbtnCustom.Location = new Point(27, 155);
            this.rbtnCustom.Margin = new Padding(3, 2, 3, 2);
            this.rbtnCustom.Name = "rbtnCustom";
            this.rbtnCustom.Size = new Size(67, 18);
            this.rbtnCustom.TabIndex = 6;
            this.rbtnCustom.TabStop = true;
            this.rbtnCustom.Text = "自定义";
            this.rbtnCustom.UseVisualStyleBackColor = true;
            this.rbtnCustom.CheckedChanged += new EventHandler(this.rbtn_CheckedChanged);
            this.label9.AutoSize = true;
            this.label9.Location = new Point(97, 132);
            this.label9.Name = "label9";
            this.label9.Size = new Size(98, 14);
            this.label9.TabIndex = 9;
            this.label9.Text = "新名称在后";
            this.txtNumAndNewName.Location = new Point(149, 68);
            this.txtNumAndNewName.Margin = new Padding(3, 2, 3, 2);
            this.txtNumAndNewName.Name = "txtNumAndNewName";
            this.txtNumAndNewName.Size = new Size(247, 23);
            this.txtNumAndNewName.TabIndex = 3;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(97, 72);
            this.label6.Name = "label6";
            this.label6.Size = new Size(49, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "编号在前(&C)";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(97, 103);
            this.label7.Name = "label7";
            this.label7.Size = new Size(98, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "老名称在前";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(347, 41);
            this.label5.Name = "label5";
            this.label5.Size = new Size(49, 14);
            this.label5.TabIndex = 5;
            this.label5.Text = "编号在后(&F)";
            this.txtNewNameAndNum.Location = new Point(97, 35);
            this.txtNewNameAndNum.Margin = new Padding(3, 2, 3, 2);
            this.txtNewNameAndNum.Name = "txtNewNameAndNum";
            this.txtNewNameAndNum.Size = new Size(247, 23);
            this.txtNewNameAndNum.TabIndex = 1;
            this.rbtnNumAndNewName.AutoSize = true;
            this.rbtnNumAndNewName.Location = new Point(27, 70);
            this.rbtnNumAndNewName.Margin = new Padding(3, 2, 3, 2);
            this.rbtnNumAndNewName.Name = "rbtnNumAndNewName";
            this.rbtnNumAndNewName.Size = new Size(67, 18);
            this.rbtnNumAndNewName.TabIndex = 2;
            this.rbtnNumAndNewName.TabStop = true;
            this.rbtnNumAndNewName.Text = "编号在后";
            this.rbtnNumAndNewName.UseVisualStyleBackColor = true;
            this.rbtnNumAndNewName.CheckedChanged += new EventHandler(this.rbtn_CheckedChanged);
            this.rbtnOldNameAndNum.AutoSize = true;
            this.rbtnOldNameAndNum.Location = new Point(27, 101);
            this.rbtnOldNameAndNum.Margin = new Padding(3, 2, 3, 2);
            this.rbtnOldNameAndNum.Name = "rbtnOldNameAndNum";
            this.rbtnOldNameAndNum.Size = new Size(67, 18);
            this.rbtnOldNameAndNum.TabIndex = 4;
            this.rbtnOldNameAndNum.TabStop = true;
            this.rbtnOldNameAndNum.Text = "编号在后";
            this.rbtnOldNameAndNum.UseVisualStyleBackColor = true;
            this.rbtnOldNameAndNum.CheckedChanged += new EventHandler(this.rbtn_CheckedChanged);
            this.rbtnNumAndOldName.AutoSize = true;
            this.rbtnNumAndOldName.Location = new Point(27, 130);
            this.rbtnNumAndOldName.Margin = new Padding(3, 2, 3, 2);
            this.rbtnNumAndOldName.Name = "rbtnNumAndOldName";
            this.rbtnNumAndOldName.Size = new Size(67, 18);
            this.rbtnNumAndOldName.TabIndex = 5;
            this.rbtnNumAndOldName.TabStop = true;
            this.rbtnNumAndOldName.Text = "编号在前";
            this.rbtnNumAndOldName.UseVisualStyleBackColor = true;
            this.rbtnNumAndOldName.CheckedChanged += new EventHandler(this.rbtn_CheckedChanged);
            this.rbtnNewNameAndNum.AutoSize = true;
            this.rbtnNewNameAndNum.Location = new Point(27, 37);
            this.rbtnNewNameAndNum.Margin = new Padding(3, 2, 3, 2);
            this.rbtnNewNameAndNum.Name = "rbtnNewNameAndNum";
            this.rbtnNewNameAndNum.Size = new Size(67, 18);
            this.rbtnNewNameAndNum.TabIndex = 0;
            this.rbtnNewNameAndNum.TabStop = true;
            this.rbtnNewNameAndNum.Text = "新名称在前";
            this.rbtnNewNameAndNum.UseVisualStyleBackColor = true;
            this.rbtnNewNameAndNum.CheckedChanged += new EventHandler(this.rbtn_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(7f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(584, 394);
            base.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 10f);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Margin = new Padding(4, 3, 4, 3);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmNum";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编号";
            base.Load += new EventHandler(this.FrmNum_Load);
            this.panel1.ResumeLayout(false);
            this.grpSetting.ResumeLayout(false);
            this.grpSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Never assigned here, which is why Dispose checks it for null.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private GroupBox grpSetting;
        private Panel panel2;
        private Label label2;
        private Label label1;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private Label label5;
        private Label label6;
        /// <summary>
        /// These inputs and the radio buttons are public, so code outside the form can read or set
        /// them directly.
        /// </summary>
        public TextBox txtStart;
        public TextBox txtIncrement;
        public TextBox txtBits;
        public TextBox txtAddition;
        private Button btnOk;
        private Button btnCancel;
        private Label label9;
        public RadioButton rbtnNewNameAndNum;
        public TextBox txtNewNameAndNum;
        private Label label7;
        public RadioButton rbtnOldNameAndNum;
        public RadioButton rbtnNumAndNewName;
        public TextBox txtNumAndNewName;
        public RadioButton rbtnNumAndOldName;
        public RadioButton rbtnCustom;
        private Label label8;
        public TextBox txtCustom;
    }
}
