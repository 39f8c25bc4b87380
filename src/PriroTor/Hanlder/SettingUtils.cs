/*
 * Copies the random-name options between the saved RandomInfo record from ConfigLord and the
 * dialog's check boxes and text box: InitRandomSetting fills the controls, and SaveRandomSetting
 * takes the values back and stores them under ConfigType.RandomInfo.
 */
using System.Windows.Forms;
using PriroTor.Model;
using PriroTor.Setting;
using PriroTor.Utils;

namespace PriroTor.Hanlder
{
    /// <summary>
    /// 设置项的读取和保存
    /// </summary>
    public static class SettingUtils
    {
        /// <summary>
        /// 读取随机设置到界面（RandomInfo 没有“国际化”一项，inlan 不读）
        /// </summary>
        public static void InitRandomSetting(CheckBox upper, CheckBox lower, CheckBox number, CheckBox chinese, CheckBox inlan, CheckBox custom, TextBox defined)
        {
            RandomInfo info = ConfigLord.GetRandomInfo();
            upper.Checked = info.UpperCase;
            lower.Checked = info.LowerCase;
            number.Checked = info.Number;
            chinese.Checked = info.Chinese;
            custom.Checked = info.Custom;
            defined.Text = info.Defined;
        }

        /// <summary>
        /// 保存界面上的随机设置，长度沿用已保存的（inlan 不存）
        /// </summary>
        public static void SaveRandomSetting(CheckBox upper, CheckBox lower, CheckBox number, CheckBox chinese, CheckBox inlan, CheckBox custom, TextBox defined)
        {
            // The stored record is read first and only the fields taken from the form are
            // overwritten, so fields the form does not hold, such as the length, are written back
            // unchanged.
            RandomInfo info = ConfigLord.GetRandomInfo();
            info.UpperCase = upper.Checked;
            info.LowerCase = lower.Checked;
            info.Number = number.Checked;
            info.Chinese = chinese.Checked;
            info.Custom = custom.Checked;
            // Spaces around the custom text are trimmed before saving; the check boxes are stored
            // exactly as ticked.
            info.Defined = defined.Text.Trim();
            ConfigLord.SaveConfigInfo(info, ConfigType.RandomInfo);
        }
    }
}
