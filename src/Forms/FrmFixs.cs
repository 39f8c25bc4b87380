/*
 * A modal dialog for choosing whether text is added as a prefix or a suffix, and for editing that
 * text. On load it reads the saved setting through ConfigLord into the radio buttons and text
 * boxes, then enables only the box that matches the checked button. OK builds a new FixsInfo from
 * the controls, saves it and sets DialogResult to OK, which closes the dialog. Cancel closes the
 * dialog through the form's CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriroTor.Setting;
using PriroTor.Utils;

namespace Spirit.Forms
{
    public class FrmFixs : Form
    {
        /// <summary>
        /// Stays null unless OK is clicked, so callers should read FixsInfo only after ShowDialog
        /// returns OK.
        /// </summary>
        private FixsInfo _fixsInfo;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label lblSuffix;
        private Panel panel1;
        private Button btnNO;
        private Button btnOK;
        private Label label1;
        public TextBox txtSuffix;
        public TextBox txtPrefix;
        public RadioButton rbtnSuffix;
        public RadioButton rbtnPrefix;
        /// <summary>
        /// 前后缀信息，添加单元
        /// </summary>
        public FixsInfo FixsInfo => _fixsInfo;

        public FrmFixs()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e) => Close();

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Filled before DialogResult is set, so the FixsInfo property already holds the new
            // value when ShowDialog returns OK.
            _fixsInfo = GetFixsInfo();
            ConfigLord.SaveConfigInfo(_fixsInfo, PriroTor.Model.ConfigType.FixsInfo);
            DialogResult = DialogResult.OK;
        }

        private void FrmFixs_Load(object sender, EventArgs e)
        {
            ReadConfigs();
            setControlsState();
        }

        private void rbtnPrefix_CheckedChanged(object sender, EventArgs e)
        {
            setControlsState();
        }

        /// <summary>
        /// 设置界面上两个前后缀是否允许修改
        /// </summary>
        public void setControlsState()
        {
            // Only one box can be edited at a time, but the text in the disabled box is kept and
            // is still saved by GetFixsInfo.
            if (rbtnPrefix.Checked)
            {
                txtPrefix.Enabled = true;
                txtPrefix.BackColor = Color.White;
                txtSuffix.Enabled = false;
                txtSuffix.BackColor = Color.LightGray;
            }
            else
            {
                txtPrefix.Enabled = false;
                txtPrefix.BackColor = Color.LightGray;
                txtSuffix.Enabled = true;
                txtSuffix.BackColor = Color.White;
            }
        }

        private void rbtnSuffix_CheckedChanged(object sender, EventArgs e)
        {
            setControlsState();
        }

        /// <summary>
        /// 加载时读取设置
        /// </summary>
        private void ReadConfigs()
        {
            FixsInfo fixsInfo = ConfigLord.GetFixsInfo();
            // Each assignment that changes a button fires CheckedChanged, which reruns
            // setControlsState. FrmFixs_Load then calls setControlsState once more after this
            // method returns.
            rbtnPrefix.Checked = false;
            rbtnSuffix.Checked = false;
            rbtnPrefix.Checked = fixsInfo.IsPrefix;
            rbtnSuffix.Checked = !fixsInfo.IsPrefix;
            txtPrefix.Text = fixsInfo.Prefix;
            txtSuffix.Text = fixsInfo.Suffix;
        }

        private FixsInfo GetFixsInfo()
        {
            FixsInfo result = new FixsInfo();
            result.IsPrefix = rbtnPrefix.Checked;
            result.Prefix = txtPrefix.Text;
            result.Suffix = txtSuffix.Text;
            return result;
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
            groupBox1 = new GroupBox();
            label1 = new Label();
            rbtnSuffix = new RadioButton();
            rbtnPrefix = new RadioButton();
            lblSuffix = new Label();
            txtSuffix = new TextBox();
            txtPrefix = new TextBox();
            panel1 = new Panel();
            btnNO = new Button();
            btnOK = new Button();
            groupBox1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            //
            // groupBox1
            //
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(rbtnSuffix);
            groupBox1.Controls.Add(rbtnPrefix);
            groupBox1.Controls.Add(lblSuffix);
            groupBox1.Controls.Add(txtSuffix);
            groupBox1.Controls.Add(txtPrefix);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(10, 10);
            groupBox1.Margin = new Padding(4, 3, 4, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4, 3, 4, 3);
            groupBox1.Size = new Size(564, 184);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 9f);
            label1.ForeColor = Color.Gray;
            label1.Location = new Point(117, 72);
            label1.Name = "label1";
            label1.Size = new Size(245, 12);
            label1.TabIndex = 9;
            label1.Text = "添加为前缀时，请用【】包括变量";
            //
            // rbtnSuffix
            //
            rbtnSuffix.AutoSize = true;
            rbtnSuffix.Location = new Point(47, 113);
            rbtnSuffix.Name = "rbtnSuffix";
            rbtnSuffix.Size = new Size(67, 18);
            rbtnSuffix.TabIndex = 2;
            rbtnSuffix.TabStop = true;
            rbtnSuffix.Text = "添加后缀";
            rbtnSuffix.UseVisualStyleBackColor = true;
            rbtnSuffix.CheckedChanged += rbtnSuffix_CheckedChanged;
            //
            // rbtnPrefix
            //
            rbtnPrefix.AutoSize = true;
            rbtnPrefix.Location = new Point(47, 42);
            rbtnPrefix.Name = "rbtnPrefix";
            rbtnPrefix.Size = new Size(67, 18);
            rbtnPrefix.TabIndex = 0;
            rbtnPrefix.TabStop = true;
            rbtnPrefix.Text = "添加前缀";
            rbtnPrefix.UseVisualStyleBackColor = true;
            rbtnPrefix.CheckedChanged += rbtnPrefix_CheckedChanged;
            //
            // lblSuffix
            //
            lblSuffix.AutoSize = true;
            lblSuffix.Font = new Font("微软雅黑", 9f);
            lblSuffix.ForeColor = Color.Gray;
            lblSuffix.Location = new Point(117, 144);
            lblSuffix.Name = "lblSuffix";
            lblSuffix.Size = new Size(245, 12);
            lblSuffix.TabIndex = 6;
            lblSuffix.Text = "添加为后缀时支持格式化变量";
            //
            // txtSuffix
            //
            txtSuffix.Location = new Point(117, 110);
            txtSuffix.Margin = new Padding(3, 2, 3, 2);
            txtSuffix.Name = "txtSuffix";
            txtSuffix.Size = new Size(381, 23);
            txtSuffix.TabIndex = 3;
            //
            // txtPrefix
            //
            txtPrefix.Location = new Point(117, 39);
            txtPrefix.Margin = new Padding(3, 2, 3, 2);
            txtPrefix.Name = "txtPrefix";
            txtPrefix.Size = new Size(381, 23);
            txtPrefix.TabIndex = 1;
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
            panel1.TabIndex = 38;
            //
            // btnNO
            //
            btnNO.DialogResult = DialogResult.Cancel;
            btnNO.Location = new Point(495, 215);
            btnNO.Margin = new Padding(4);
            btnNO.Name = "btnNO";
            btnNO.Size = new Size(75, 28);
            btnNO.TabIndex = 1;
            btnNO.Text = "取消";
            btnNO.UseVisualStyleBackColor = true;
            //
            // btnOK
            //
            btnOK.Location = new Point(412, 215);
            btnOK.Margin = new Padding(4);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 28);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            //
            // FrmFixs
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
            Name = "FrmFixs";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "前缀编辑和设置";
            Load += FrmFixs_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
