namespace Spirit.Forms
{
    partial class FrmRandom
    {
        private System.ComponentModel.IContainer components = null;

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
            this.mainPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.optionGroupBox = new System.Windows.Forms.GroupBox();
            this.hintLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.customBox = new System.Windows.Forms.TextBox();
            this.numberLabel = new System.Windows.Forms.Label();
            this.upperCaseBox = new System.Windows.Forms.CheckBox();
            this.lowerCaseBox = new System.Windows.Forms.CheckBox();
            this.numberBox = new System.Windows.Forms.CheckBox();
            this.chineseBox = new System.Windows.Forms.CheckBox();
            this.customCheckBox = new System.Windows.Forms.CheckBox();
            this.customRuleBox = new System.Windows.Forms.TextBox();
            this.mainPanel.SuspendLayout();
            this.optionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.cancelButton);
            this.mainPanel.Controls.Add(this.okButton);
            this.mainPanel.Controls.Add(this.optionGroupBox);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Padding = new System.Windows.Forms.Padding(12, 11, 12, 11);
            this.mainPanel.Size = new System.Drawing.Size(584, 311);
            this.mainPanel.TabIndex = 40;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(497, 268);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 28);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(412, 268);
            this.okButton.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 28);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // optionGroupBox
            // 
            this.optionGroupBox.Controls.Add(this.customRuleBox);
            this.optionGroupBox.Controls.Add(this.customCheckBox);
            this.optionGroupBox.Controls.Add(this.hintLabel);
            this.optionGroupBox.Controls.Add(this.typeLabel);
            this.optionGroupBox.Controls.Add(this.customBox);
            this.optionGroupBox.Controls.Add(this.numberLabel);
            this.optionGroupBox.Controls.Add(this.upperCaseBox);
            this.optionGroupBox.Controls.Add(this.lowerCaseBox);
            this.optionGroupBox.Controls.Add(this.numberBox);
            this.optionGroupBox.Controls.Add(this.chineseBox);
            this.optionGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionGroupBox.Location = new System.Drawing.Point(12, 11);
            this.optionGroupBox.Name = "optionGroupBox";
            this.optionGroupBox.Size = new System.Drawing.Size(560, 236);
            this.optionGroupBox.TabIndex = 47;
            this.optionGroupBox.TabStop = false;
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.hintLabel.ForeColor = System.Drawing.Color.Gray;
            this.hintLabel.Location = new System.Drawing.Point(293, 39);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(131, 12);
            this.hintLabel.TabIndex = 7;
            this.hintLabel.Text = "如 5 或 3,10（1 ~ 100）";
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(52, 82);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(119, 14);
            this.typeLabel.TabIndex = 6;
            this.typeLabel.Text = "字符类型：";
            // 
            // customBox
            // 
            this.customBox.Location = new System.Drawing.Point(172, 33);
            this.customBox.Name = "customBox";
            this.customBox.Size = new System.Drawing.Size(118, 23);
            this.customBox.TabIndex = 0;
            this.customBox.Text = "1";
            this.customBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // numberLabel
            // 
            this.numberLabel.AutoSize = true;
            this.numberLabel.Location = new System.Drawing.Point(24, 36);
            this.numberLabel.Name = "numberLabel";
            this.numberLabel.Size = new System.Drawing.Size(147, 14);
            this.numberLabel.TabIndex = 4;
            this.numberLabel.Text = "随机数字：";
            // 
            // upperCaseBox
            // 
            this.upperCaseBox.AutoSize = true;
            this.upperCaseBox.Checked = true;
            this.upperCaseBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.upperCaseBox.Location = new System.Drawing.Point(172, 108);
            this.upperCaseBox.Name = "upperCaseBox";
            this.upperCaseBox.Size = new System.Drawing.Size(117, 18);
            this.upperCaseBox.TabIndex = 2;
            this.upperCaseBox.Text = "大写字母";
            this.upperCaseBox.UseVisualStyleBackColor = true;
            // 
            // lowerCaseBox
            // 
            this.lowerCaseBox.AutoSize = true;
            this.lowerCaseBox.Checked = true;
            this.lowerCaseBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lowerCaseBox.Location = new System.Drawing.Point(172, 81);
            this.lowerCaseBox.Name = "lowerCaseBox";
            this.lowerCaseBox.Size = new System.Drawing.Size(117, 18);
            this.lowerCaseBox.TabIndex = 1;
            this.lowerCaseBox.Text = "小写字母";
            this.lowerCaseBox.UseVisualStyleBackColor = true;
            // 
            // numberBox
            // 
            this.numberBox.AutoSize = true;
            this.numberBox.Checked = true;
            this.numberBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.numberBox.Location = new System.Drawing.Point(172, 135);
            this.numberBox.Name = "numberBox";
            this.numberBox.Size = new System.Drawing.Size(89, 18);
            this.numberBox.TabIndex = 4;
            this.numberBox.Text = "数字";
            this.numberBox.UseVisualStyleBackColor = true;
            // 
            // chineseBox
            // 
            this.chineseBox.AutoSize = true;
            this.chineseBox.Checked = true;
            this.chineseBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chineseBox.Location = new System.Drawing.Point(172, 162);
            this.chineseBox.Name = "chineseBox";
            this.chineseBox.Size = new System.Drawing.Size(82, 18);
            this.chineseBox.TabIndex = 3;
            this.chineseBox.Text = "中文";
            this.chineseBox.UseVisualStyleBackColor = true;
            // 
            // customCheckBox
            // 
            this.customCheckBox.AutoSize = true;
            this.customCheckBox.Checked = true;
            this.customCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.customCheckBox.Location = new System.Drawing.Point(172, 189);
            this.customCheckBox.Name = "customCheckBox";
            this.customCheckBox.Size = new System.Drawing.Size(96, 18);
            this.customCheckBox.TabIndex = 8;
            this.customCheckBox.Text = "自定义名称";
            this.customCheckBox.UseVisualStyleBackColor = true;
            this.customCheckBox.CheckedChanged += new System.EventHandler(this.customCheckBox_CheckedChanged);
            // 
            // customRuleBox
            // 
            this.customRuleBox.Location = new System.Drawing.Point(271, 186);
            this.customRuleBox.Name = "customRuleBox";
            this.customRuleBox.Size = new System.Drawing.Size(270, 23);
            this.customRuleBox.TabIndex = 9;
            // 
            // FrmRandom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(584, 311);
            this.Controls.Add(this.mainPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRandom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "随机名称设置";
            this.Load += new System.EventHandler(this.FrmRandom_Load);
            this.mainPanel.ResumeLayout(false);
            this.optionGroupBox.ResumeLayout(false);
            this.optionGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox optionGroupBox;
        private System.Windows.Forms.CheckBox chineseBox;
        private System.Windows.Forms.CheckBox upperCaseBox;
        private System.Windows.Forms.CheckBox lowerCaseBox;
        private System.Windows.Forms.CheckBox numberBox;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.TextBox customBox;
        private System.Windows.Forms.Label numberLabel;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.TextBox customRuleBox;
        private System.Windows.Forms.CheckBox customCheckBox;
    }
}
