/*
 * Handles main-form menu actions: two batch-picker dialogs pass their FileNames to AddFiles, and a
 * replace dialog built on dtContext is followed by a redraw of the file list. A timer polls the
 * shared UpgradeUrl and UpgradeMessage fields and offers to open the update page once both are
 * set.
 */
using System;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using PriroTor.Forms;

#nullable disable

namespace Spirit
{
    /// <summary>
    /// 文件名精灵 2.0
    /// </summary>
    public partial class FrmMain : Form
    {
        //批量选择文件夹
        private void BatchFolders_Click(object sender, EventArgs e)
        {
            using FrmBatchFolders frm = new FrmBatchFolders();
            if (frm.ShowDialog() == DialogResult.OK) AddFiles(frm.FileNames);
        }

        //批量选择文件
        private void BatchFiles_Click(object sender, EventArgs e)
        {
            using FrmBatchFiles frm = new FrmBatchFiles();
            if (frm.ShowDialog() == DialogResult.OK) AddFiles(frm.FileNames);
        }

        //批量替换
        private void PatternReplace_Click(object sender, EventArgs e)
        {
            using FrmExchange frm = new FrmExchange(dtContext);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The list is repainted only on OK; a cancelled dialog leaves it as drawn.
                lvFile.Refresh();
            }
        }

        /// <summary>
        /// 计时结束或已得到新版本时停止计时，并询问是否打开更新页面
        /// </summary>
        private void UpgradeTimer_Tick(object sender, EventArgs e)
        {
            UpgradeTicks++;

            // After the eleventh tick polling stops, but the check below still runs on this tick,
            // so a result arriving then is still offered.
            if (UpgradeTicks > 10) //超时
            {
                UpgradeTimer.Stop();
            }

            // Both fields must be non-empty; until then polling continues.
            if (UpgradeUrl != "" && UpgradeMessage != "")
            {
                // Stopping before the modal prompt keeps later ticks from raising a second prompt.
                UpgradeTimer.Stop();

                if (MessageBox.Show(
                    UpgradeMessage + "\r\n真的要放弃当前变况吗？",
                    "文件名精灵",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // A failure to launch the URL is ignored, and finally restores the cursor
                    // either way.
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        System.Diagnostics.Process.Start(UpgradeUrl);
                    }
                    catch
                    {

                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
