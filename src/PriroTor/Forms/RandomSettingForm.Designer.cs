namespace PriroTor.Forms
{
    partial class RandomSettingForm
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
            this.NameUpperCheckBox = new System.Windows.Forms.CheckBox();
            this.NameLowerCheckBox = new System.Windows.Forms.CheckBox();
            this.NameNumberCheckBox = new System.Windows.Forms.CheckBox();
            this.NameChineseCheckBox = new System.Windows.Forms.CheckBox();
            this.InlanCheckBox = new System.Windows.Forms.CheckBox();
            this.NameCustomCheckBox = new System.Windows.Forms.CheckBox();
            this.NameCustomTextBox = new System.Windows.Forms.TextBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NameUpperCheckBox
            // 
            this.NameUpperCheckBox.AutoSize = true;
            this.NameUpperCheckBox.Location = new System.Drawing.Point(40, 20);
            this.NameUpperCheckBox.Name = "NameUpperCheckBox";
            this.NameUpperCheckBox.TabIndex = 0;
            this.NameUpperCheckBox.Text = "大写字母";
            this.NameUpperCheckBox.UseVisualStyleBackColor = true;
            // 
            // NameLowerCheckBox
            // 
            this.NameLowerCheckBox.AutoSize = true;
            this.NameLowerCheckBox.Location = new System.Drawing.Point(40, 50);
            this.NameLowerCheckBox.Name = "NameLowerCheckBox";
            this.NameLowerCheckBox.TabIndex = 1;
            this.NameLowerCheckBox.Text = "小写字母";
            this.NameLowerCheckBox.UseVisualStyleBackColor = true;
            // 
            // NameNumberCheckBox
            // 
            this.NameNumberCheckBox.AutoSize = true;
            this.NameNumberCheckBox.Location = new System.Drawing.Point(40, 80);
            this.NameNumberCheckBox.Name = "NameNumberCheckBox";
            this.NameNumberCheckBox.TabIndex = 2;
            this.NameNumberCheckBox.Text = "数字";
            this.NameNumberCheckBox.UseVisualStyleBackColor = true;
            // 
            // NameChineseCheckBox
            // 
            this.NameChineseCheckBox.AutoSize = true;
            this.NameChineseCheckBox.Location = new System.Drawing.Point(40, 110);
            this.NameChineseCheckBox.Name = "NameChineseCheckBox";
            this.NameChineseCheckBox.TabIndex = 3;
            this.NameChineseCheckBox.Text = "中文";
            this.NameChineseCheckBox.UseVisualStyleBackColor = true;
            // 
            // InlanCheckBox
            // 
            this.InlanCheckBox.AutoSize = true;
            this.InlanCheckBox.Location = new System.Drawing.Point(40, 140);
            this.InlanCheckBox.Name = "InlanCheckBox";
            this.InlanCheckBox.TabIndex = 4;
            this.InlanCheckBox.Text = "国际化";
            this.InlanCheckBox.UseVisualStyleBackColor = true;
            // 
            // NameCustomCheckBox
            // 
            this.NameCustomCheckBox.AutoSize = true;
            this.NameCustomCheckBox.Location = new System.Drawing.Point(40, 170);
            this.NameCustomCheckBox.Name = "NameCustomCheckBox";
            this.NameCustomCheckBox.TabIndex = 5;
            this.NameCustomCheckBox.Text = "自定义";
            this.NameCustomCheckBox.UseVisualStyleBackColor = true;
            // 
            // NameCustomTextBox
            // 
            this.NameCustomTextBox.Location = new System.Drawing.Point(120, 168);
            this.NameCustomTextBox.Name = "NameCustomTextBox";
            this.NameCustomTextBox.Size = new System.Drawing.Size(200, 23);
            this.NameCustomTextBox.TabIndex = 6;
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(245, 210);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 28);
            this.SaveButton.TabIndex = 7;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.Save_Click);
            // 
            // RandomSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 252);
            this.Controls.Add(this.NameUpperCheckBox);
            this.Controls.Add(this.NameLowerCheckBox);
            this.Controls.Add(this.NameNumberCheckBox);
            this.Controls.Add(this.NameChineseCheckBox);
            this.Controls.Add(this.InlanCheckBox);
            this.Controls.Add(this.NameCustomCheckBox);
            this.Controls.Add(this.NameCustomTextBox);
            this.Controls.Add(this.SaveButton);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RandomSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "随机设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox NameUpperCheckBox;
        private System.Windows.Forms.CheckBox NameLowerCheckBox;
        private System.Windows.Forms.CheckBox NameNumberCheckBox;
        private System.Windows.Forms.CheckBox NameChineseCheckBox;
        private System.Windows.Forms.CheckBox InlanCheckBox;
        private System.Windows.Forms.CheckBox NameCustomCheckBox;
        private System.Windows.Forms.TextBox NameCustomTextBox;
        private System.Windows.Forms.Button SaveButton;
    }
}
