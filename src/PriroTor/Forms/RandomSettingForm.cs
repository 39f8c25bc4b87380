/*
 * Edits the random-name options: the constructor passes seven controls to
 * SettingUtils.InitRandomSetting, and Save passes the same controls in the same order to
 * SettingUtils.SaveRandomSetting, then closes and disposes the form.
 */
using System;
using System.Windows.Forms;
using PriroTor.Model;
using PriroTor.Utils;
using PriroTor.Hanlder;

namespace PriroTor.Forms
{
    public partial class RandomSettingForm : Form
    {
        public RandomSettingForm()
        {
            // Must run first, because it creates the controls that the next call receives.
            InitializeComponent();
            //初始化配置
            SettingUtils.InitRandomSetting(NameUpperCheckBox, NameLowerCheckBox, NameNumberCheckBox, NameChineseCheckBox, InlanCheckBox, NameCustomCheckBox, NameCustomTextBox);
        }


        /// <summary>
        /// 保存随机设置项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Save_Click(object sender, EventArgs e)
        {
            SettingUtils.SaveRandomSetting(NameUpperCheckBox, NameLowerCheckBox, NameNumberCheckBox, NameChineseCheckBox, InlanCheckBox, NameCustomCheckBox, NameCustomTextBox);
            this.Close();
            this.Dispose();
        }













    }
}
