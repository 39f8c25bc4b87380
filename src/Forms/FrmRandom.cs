/*
 * A dialog that shows the stored random-name settings, checks the user's edits when OK is clicked,
 * and saves them. On load, setControlsValue copies the saved RandomInfo into the check boxes and
 * text boxes. okButton_Click reads the number field as either one value or a "min,max" pair and
 * checks the name-type options. It then saves a new RandomInfo through ConfigLord and closes the
 * dialog with DialogResult.OK. The RandomInfo property returns that saved object to the caller,
 * and stays null until an OK click passes every check.
 */
using System;
using System.Windows.Forms;
using PriroTor.Utils;
using PriroTor.Setting;
using PriroTor.Model;

namespace Spirit.Forms
{
    public partial class FrmRandom : Form
    {
        /// <summary>
        /// Assigned in okButton_Click after the number checks pass.
        /// </summary>
        private RandomInfo info;

        public RandomInfo RandomInfo => info;

        public FrmRandom()
        {
            InitializeComponent();
        }

        void FrmRandom_Load(object sender, EventArgs e)
        {
            setControlsValue();
        }

        public void setControlsValue()
        {
            // This local shadows the field, so loading the saved settings leaves RandomInfo unset.
            var info = ConfigLord.GetRandomInfo();

            upperCaseBox.Checked = info.UpperCase;
            lowerCaseBox.Checked = info.LowerCase;
            numberBox.Checked = info.Number;
            chineseBox.Checked = info.Chinese;
            customCheckBox.Checked = info.Custom;
            customRuleBox.Text = info.Defined;
            customRuleBox.Enabled = info.Custom;

            // A single value is shown when the bounds are equal or the minimum is 0. For example,
            // min 0 and max 5 shows "5", while min 3 and max 10 shows "3,10".
            if (info.Maximum == info.Minimun)
            {
                customBox.Text = info.Maximum.ToString();
            }
            else if (info.Minimun == 0)
            {
                customBox.Text = info.Maximum.ToString();
            }
            else
            {
                customBox.Text = info.Minimun.ToString() + "," + info.Maximum.ToString();
            }
        }


        void okButton_Click(object sender, EventArgs e)
        {
            var message = "随机数字请填写如 50 或 30,40 之类 1 ~ 100 的数值";
            var text = customBox.Text.Trim();
            if (text == "")
            {
                MessageBox.Show("随机数字不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //set num
            var numArr = text.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // A single value leaves min at 0, which setControlsValue reads back as the
            // single-value form.
            int min = 0;
            int max = 0;
            // Because empty entries are removed, "5," counts as one value, and ",," yields none
            // and reaches the final else.
            if (numArr.Length == 1)
            {
                var validInt = int.TryParse(numArr[0], out max);
                if (!validInt || max <= 0 || max > 100)
                {
                    MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    customBox.Focus();
                    customBox.SelectAll();
                    return;
                }
            }
            else if (numArr.Length == 2)
            {
                var validInt = int.TryParse(numArr[0], out min);
                if (!validInt || min <= 0 || min > 100)
                {
                    MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    customBox.Focus();
                    customBox.SelectAll();
                    return;
                }

                validInt = int.TryParse(numArr[1], out max);
                if (!validInt || max <= 0 || max > 100)
                {
                    MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    customBox.Focus();
                    customBox.SelectAll();
                    return;
                }

                // Equal bounds such as "7,7" are rejected here, but entering "7" alone stores min
                // 0 and max 7.
                if (min >= max)
                {
                    MessageBox.Show("最小值必须小于最大值", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    customBox.Focus();
                    customBox.SelectAll();
                    return;
                }
            }
            else
            {
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Built before the custom-name and type checks, so if one of those checks fails, the
            // field still holds these unsaved values.
            info = new RandomInfo()
            {
                Minimun = min,
                Maximum = max,
                UpperCase = upperCaseBox.Checked,
                LowerCase = lowerCaseBox.Checked,
                Chinese = chineseBox.Checked,
                Number = numberBox.Checked,
                Custom = customCheckBox.Checked,
                Defined = customRuleBox.Text.Trim()
            };

            if (info.Custom)
            {
                if (info.Defined == "")
                {
                    MessageBox.Show("自定义名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (!CommonUtils.IsValidFileName(info.Defined))
                {
                    MessageBox.Show("自定义名称格式错误，不能包含( \\ / : * ? \" < > | )这些字符", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // Custom counts as a type, so checking only the custom name passes this test.
            if (!info.UpperCase
                && !info.LowerCase
                && !info.Chinese
                && !info.Number
                && !info.Custom)
            {
                MessageBox.Show("至少选择一项", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            ConfigLord.SaveConfigInfo(info, ConfigType.RandomInfo);

            // Setting DialogResult closes the modal dialog; each earlier return keeps it open.
            this.DialogResult = DialogResult.OK;
        }

        void customCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the rule box enabled in step with the check box, as setControlsValue does on
            // load.
            customRuleBox.Enabled = customCheckBox.Checked;
        }
    }
}
