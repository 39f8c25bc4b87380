/*
 * Dialog that lets the user choose whether characters are deleted from the front or the back, with
 * a start position and a count for each side. On load it fills both sides from
 * ConfigLord.GetDeleteInfo and enables only the chosen side's boxes, and each radio change repeats
 * that toggle. On OK it reads all four boxes but validates only the chosen side's pair. It then
 * saves the whole record through ConfigLord and exposes it via DeleteInfo before closing with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriroTor.Model;
using PriroTor.Setting;
using PriroTor.Utils;

namespace Spirit.Forms
{
    public class FrmDelete : Form
    {
        /// <summary>
        /// Stays null until OK passes validation, so callers should read DeleteInfo only after an
        /// OK result.
        /// </summary>
        private DeleteInfo _deleteInfo;
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label lblIndexFront;
        private Label lblCountFront;
        private Label lblIndexBack;
        private Label lblCountBack;
        private Button btnNO;
        public Button btnOK;
        public RadioButton rbtnFront;
        public RadioButton rbtnBack;
        public TextBox txtIndexFront;
        public TextBox txtCountFront;
        public TextBox txtIndexBack;
        public TextBox txtCountBack;
        /// <summary>
        /// 删除字符信息
        /// </summary>
        public DeleteInfo DeleteInfo => _deleteInfo;

        public FrmDelete()
        {
            InitializeComponent();
        }

        private void FrmDelete_Load(object sender, EventArgs e)
        {
            DeleteInfo info = ConfigLord.GetDeleteInfo();
            rbtnFront.Checked = info.IsFront;
            rbtnBack.Checked = !info.IsFront;
            // A null setting shows as an empty box rather than a number.
            txtIndexFront.Text = info.IndexFront.HasValue ? info.IndexFront.Value.ToString() : "";
            txtCountFront.Text = info.CountFront.HasValue ? info.CountFront.Value.ToString() : "";
            txtIndexBack.Text = info.IndexBack.HasValue ? info.IndexBack.Value.ToString() : "";
            txtCountBack.Text = info.CountBack.HasValue ? info.CountBack.Value.ToString() : "";
            // Brings enabled state and colours in line with the side just restored.
            setControlsState();
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it for the button being
        /// checked and the one being cleared; the toggle gives the same result either time.
        /// </summary>
        private void rbtn_CheckedChanged(object sender, EventArgs e) => setControlsState();

        /// <summary>
        /// 只允许修改所选一侧的位置和个数
        /// </summary>
        public void setControlsState()
        {
            bool front = rbtnFront.Checked;
            txtIndexFront.Enabled = front;
            txtCountFront.Enabled = front;
            txtIndexBack.Enabled = !front;
            txtCountBack.Enabled = !front;
            // The inactive side is greyed out, but its text stays and is still read on OK.
            txtIndexFront.BackColor = txtCountFront.BackColor = front ? Color.White : Color.LightGray;
            txtIndexBack.BackColor = txtCountBack.BackColor = front ? Color.LightGray : Color.White;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DeleteInfo info = new DeleteInfo();
            info.IsFront = rbtnFront.Checked;
            // All four boxes are read, so the unselected side's values are saved too, even when
            // blank.
            info.IndexFront = CommonUtils.GetIntFromTextBox(txtIndexFront);
            info.CountFront = CommonUtils.GetIntFromTextBox(txtCountFront);
            info.IndexBack = CommonUtils.GetIntFromTextBox(txtIndexBack);
            info.CountBack = CommonUtils.GetIntFromTextBox(txtCountBack);
            // Only the chosen side is validated; for example, with Back selected, a blank front
            // count does not block OK.
            int? index = info.IsFront ? info.IndexFront : info.IndexBack;
            int? count = info.IsFront ? info.CountFront : info.CountBack;
            if (index == null)
            {
                MessageBox.Show("开始位置必须是整数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (count == null)
            {
                MessageBox.Show("删除个数必须是整数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Saving happens only on a valid OK, because each failed check above returns first,
            // and Cancel leaves the stored settings untouched.
            ConfigLord.SaveConfigInfo(info, ConfigType.DeleteInfo);
            _deleteInfo = info;
            // Setting DialogResult closes a modally shown form with this result.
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
            rbtnFront = new RadioButton();
            rbtnBack = new RadioButton();
            lblIndexFront = new Label();
            lblCountFront = new Label();
            lblIndexBack = new Label();
            lblCountBack = new Label();
            txtIndexFront = new TextBox();
            txtCountFront = new TextBox();
            txtIndexBack = new TextBox();
            txtCountBack = new TextBox();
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
            groupBox1.Controls.Add(rbtnFront);
            groupBox1.Controls.Add(lblIndexFront);
            groupBox1.Controls.Add(txtIndexFront);
            groupBox1.Controls.Add(lblCountFront);
            groupBox1.Controls.Add(txtCountFront);
            groupBox1.Controls.Add(rbtnBack);
            groupBox1.Controls.Add(lblIndexBack);
            groupBox1.Controls.Add(txtIndexBack);
            groupBox1.Controls.Add(lblCountBack);
            groupBox1.Controls.Add(txtCountBack);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(10, 10);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(564, 184);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            //
            // rbtnFront
            //
            rbtnFront.AutoSize = true;
            rbtnFront.Location = new Point(30, 30);
            rbtnFront.Name = "rbtnFront";
            rbtnFront.Size = new Size(95, 18);
            rbtnFront.TabIndex = 0;
            rbtnFront.TabStop = true;
            rbtnFront.Text = "从前面删除";
            rbtnFront.UseVisualStyleBackColor = true;
            rbtnFront.CheckedChanged += rbtn_CheckedChanged;
            //
            // lblIndexFront
            //
            lblIndexFront.AutoSize = true;
            lblIndexFront.Location = new Point(50, 63);
            lblIndexFront.Name = "lblIndexFront";
            lblIndexFront.Size = new Size(63, 14);
            lblIndexFront.Text = "开始位置";
            //
            // txtIndexFront
            //
            txtIndexFront.Location = new Point(120, 60);
            txtIndexFront.Name = "txtIndexFront";
            txtIndexFront.Size = new Size(88, 23);
            txtIndexFront.TabIndex = 1;
            txtIndexFront.TextAlign = HorizontalAlignment.Center;
            //
            // lblCountFront
            //
            lblCountFront.AutoSize = true;
            lblCountFront.Location = new Point(260, 63);
            lblCountFront.Name = "lblCountFront";
            lblCountFront.Size = new Size(63, 14);
            lblCountFront.Text = "删除个数";
            //
            // txtCountFront
            //
            txtCountFront.Location = new Point(330, 60);
            txtCountFront.Name = "txtCountFront";
            txtCountFront.Size = new Size(88, 23);
            txtCountFront.TabIndex = 2;
            txtCountFront.TextAlign = HorizontalAlignment.Center;
            //
            // rbtnBack
            //
            rbtnBack.AutoSize = true;
            rbtnBack.Location = new Point(30, 105);
            rbtnBack.Name = "rbtnBack";
            rbtnBack.Size = new Size(95, 18);
            rbtnBack.TabIndex = 3;
            rbtnBack.TabStop = true;
            rbtnBack.Text = "从后面删除";
            rbtnBack.UseVisualStyleBackColor = true;
            rbtnBack.CheckedChanged += rbtn_CheckedChanged;
            //
            // lblIndexBack
            //
            lblIndexBack.AutoSize = true;
            lblIndexBack.Location = new Point(50, 138);
            lblIndexBack.Name = "lblIndexBack";
            lblIndexBack.Size = new Size(63, 14);
            lblIndexBack.Text = "开始位置";
            //
            // txtIndexBack
            //
            txtIndexBack.Location = new Point(120, 135);
            txtIndexBack.Name = "txtIndexBack";
            txtIndexBack.Size = new Size(88, 23);
            txtIndexBack.TabIndex = 4;
            txtIndexBack.TextAlign = HorizontalAlignment.Center;
            //
            // lblCountBack
            //
            lblCountBack.AutoSize = true;
            lblCountBack.Location = new Point(260, 138);
            lblCountBack.Name = "lblCountBack";
            lblCountBack.Size = new Size(63, 14);
            lblCountBack.Text = "删除个数";
            //
            // txtCountBack
            //
            txtCountBack.Location = new Point(330, 135);
            txtCountBack.Name = "txtCountBack";
            txtCountBack.Size = new Size(88, 23);
            txtCountBack.TabIndex = 5;
            txtCountBack.TextAlign = HorizontalAlignment.Center;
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
            // FrmDelete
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
            Name = "FrmDelete";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "删除字符";
            Load += FrmDelete_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
