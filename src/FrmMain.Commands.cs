/*
 * Handles the main window's menu and context-menu commands, all working on the shared dtContext
 * table, where "fullname" holds each file's current path and "filename" holds its proposed new
 * name. Random and imported names only rewrite the "filename" and "status" columns. After each
 * rename command, lvFile.Refresh redraws the virtual list view from the table. Export writes the
 * proposed names to a text file. The other handlers clear the list, confirm exit, open Explorer,
 * and enable menu items based on whether the list has rows or a selection.
 */
using System;
using PriroTor.Setting;
using System.Windows.Forms;
using PriroTor.Model;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using PriroTor.Utils;
using Spirit.Forms;
using System.Text;
namespace Spirit
{
    
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Gives every row a random proposed name that keeps its original extension and avoids both
        /// the current paths and any names already assigned in this run.
        /// </summary>
        private void RandomRename_Click(object o, EventArgs t)
        {//批量更名
            if (IsFileListEmpty())
                return;
            using FrmRandom 随机窗体 = new FrmRandom();
            if (随机窗体.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Collects every current path, trimmed and lowercased, so candidates are compared
                // case-insensitively; accepted new paths are appended to the same list.
                List<string> 存在文件 = new List<string>();
                foreach (DataRow 行 in dtContext.Rows)
                {
                    string 文件路径 = ((string)行["fullname"]);
                    存在文件.Add(文件路径.Trim().ToLower());
                }
                // These settings are read only after the dialog returns OK: the length range,
                // which character sets are enabled, and the custom character string.
                RandomInfo 随机设置 = 随机窗体.RandomInfo;
                int 最小长度 = 随机设置.Minimun;
                int 最大长度 = 随机设置.Maximum;
                bool 小写字母 = 随机设置.LowerCase;
                bool 大写字母 = 随机设置.UpperCase;
                bool 中文 = 随机设置.Chinese;
                bool 数字 = 随机设置.Number;
                bool 自定义 = 随机设置.Custom;
                string 自定义字符 = 随机设置.Defined;
                int 更名数量 = 0;
                foreach (DataRow 行 in dtContext.Rows)
                {
                    string 原路径 = ((string)行["fullname"]);
                    string 文件扩展名 = Path.GetExtension(原路径);
                    // Example: original "C:\a\b.txt" with generated "Xy3" gives 新文件名 "Xy3.txt" and
                    // the lowercased candidate "c:\a\xy3.txt" for the clash check.
                    string 文件名 = RandomFileName.Random(最小长度, 最大长度, 小写字母, 大写字母, 数字, 中文, 自定义, 自定义字符);
                    string 新文件名 = 文件名 + 文件扩展名;
                    string 新路径 = Path.Combine(Path.GetDirectoryName(原路径), 新文件名).ToLower();
                    int 尝试次数 = 0;
                    // Regenerates while the candidate clashes, stopping after 10000 retries so a
                    // narrow length range or a small character set cannot loop forever.
                    while (存在文件.Contains(新路径))
                    {
                        文件名 = RandomFileName.Random(最小长度, 最大长度, 小写字母, 大写字母, 数字, 中文, 自定义, 自定义字符);
                        新文件名 = 文件名 + 文件扩展名;
                        新路径 = Path.Combine(Path.GetDirectoryName(原路径), 新文件名).ToLower();
                        尝试次数++;
                        if (尝试次数 == 10000)
                        {
                            break;
                        }
                    }
                    // A row that ran out of retries keeps its previous proposed name and gets a
                    // status message instead.
                    if (尝试次数 == 10000)
                    {
                        行["status"] = "没有可用的随机名称";
                        continue;
                    }
                    更名数量++;
                    // Recording the accepted path stops a later row in the same folder from
                    // drawing the same name.
                    存在文件.Add(新路径);
                    行["filename"] = 新文件名;
                    行["status"] = "";
                }
                lvFile.Refresh();
                // Any row that hit the retry limit leaves 更名数量 below the item count, which
                // triggers this warning.
                if (更名数量 != lvFile.Items.Count)
                {
                    MessageBox.Show("部分文件没有得到不重复的随机名称。", "提示", 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception 异常)
            {
                MessageBox.Show(异常.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Restores the cursor even when generation throws.
                Cursor = Cursors.Default;
            }
        }

        private void ExportNameWithExtension_Click(object o, EventArgs t)
        {//导出名称加后缀
            ExportNames(FileNameStyle.NameWithExtension);
        }

        private void ExportNameWithoutExtension_Click(object o, EventArgs t)
        {//导出名称不加后缀
            ExportNames(FileNameStyle.NameWithoutExtension);
        }

        private void ExportPathAndNameWithExtension_Click(object o, EventArgs t)
        {//导出路径加名称加后缀
            ExportNames(FileNameStyle.PathAndNameWithExtension);
        }

        private void ExportPathAndNameWithoutExtension_Click(object o, EventArgs t)
        {//导出路径加名称不加后缀
            ExportNames(FileNameStyle.PathAndNameWithoutExtension);
        }

        /// <summary>
        /// Writes one line per row in the chosen style. The name part comes from the proposed
        /// "filename", while the directory always comes from the current "fullname".
        /// </summary>
        private void ExportNames(FileNameStyle style)
        {
            if (IsFileListEmpty())
                return;
            SaveFileDialog 保存对话框 = new SaveFileDialog();
            保存对话框.Filter = "文本文件(*.txt)|*.txt";
            if (保存对话框.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                StringBuilder 导出内容 = new StringBuilder();
                foreach (DataRow 行 in dtContext.Rows)
                {
                    string 文件路径 = ((string)行["fullname"]);
                    string 文件名 = ((string)行["filename"]);
                    string 无扩展名 = Path.GetFileNameWithoutExtension(文件名);
                    string 导出名称 = "";
                    switch (style)
                    {
                        case FileNameStyle.NameWithoutExtension:
                            导出名称 = 无扩展名;
                            break;
                        // Example: fullname "D:\pics\old.jpg" with filename "photo.jpg" exports
                        // "D:\pics\photo.jpg"; the style without extension exports
                        // "D:\pics\photo".
                        case FileNameStyle.PathAndNameWithExtension:
                            导出名称 = Path.Combine(Path.GetDirectoryName(文件路径), 文件名);
                            break;
                        case FileNameStyle.PathAndNameWithoutExtension:
                            导出名称 = Path.Combine(Path.GetDirectoryName(文件路径), 无扩展名);
                            break;
                        case FileNameStyle.NameWithExtension:
                            导出名称 = 文件名;
                            break;
                        default:
                            break;
                        
                    }
                    导出内容.AppendLine(导出名称);
                }
                // Trim drops the line break AppendLine leaves after the last entry; the text is
                // saved in GB2312 encoding.
                File.WriteAllText(保存对话框.FileName, 导出内容.ToString().Trim(), Encoding.GetEncoding("GB2312"));
                MessageBox.Show("导出完成。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception 异常)
            {
                MessageBox.Show(异常.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The dialog receives the current row count; the returned names are assigned by position,
        /// so the first name goes to the first row.
        /// </summary>
        private void ImportNames_Click(object o, EventArgs t)
        {//导入新文件名
            if(IsFileListEmpty())
                return;

            using FrmImport 导入窗体 = new FrmImport(lvFile.Items.Count);
            if (导入窗体.ShowDialog() != DialogResult.OK)
                return;
            string[] 导入文件 = 导入窗体.FileNames;
            for (int i = 0; i < dtContext.Rows.Count; i++)
            {
                dtContext.Rows[i]["filename"] = 导入文件[i];
            }
            lvFile.Refresh();
        }

        /// <summary>
        /// Setting Cancel keeps the window open unless the user answers Yes.
        /// </summary>
        private void FrmMain_FormClosing(object o, FormClosingEventArgs t)
        {//关闭前确认
            if (MessageBox.Show("确定要退出文件名精灵吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                t.Cancel = true;
                return;
            }
        }

        private void Clear_Click(object o, EventArgs t)
        {//清除
            // Empties the shared table and sets the virtual list size to zero, so the view stops
            // requesting rows that no longer exist.
            dtContext.Rows.Clear();
            lvFile.VirtualListSize = 0;
            lvFile.Refresh();
            CountLab.Text = "0 个文件";
        }

        private void Exit_Click(object o, EventArgs t)
        {
            Application.Exit();
        }

        private void OpenLink_Click(object o, EventArgs t)
        {
            try
            {
                Process.Start("http://www.spirit.example/");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opening a file's location needs a selected row, so the item is disabled otherwise.
        /// </summary>
        private void ContextMenu_Opening(object o, System.ComponentModel.CancelEventArgs t)
        {
            OpenFileLocation.Enabled = lvFile.SelectedIndices.Count != 0;
        }

        private void OpenFileLocation_Click(object o, EventArgs t)
        {//查看文件目录
            if (lvFile.SelectedIndices.Count == 0)
            {
                return;
            }
            ListViewItem 选中项 = lvFile.Items[lvFile.SelectedIndices[0]];
            // Each list item's Tag carries its DataRow, which supplies the full path.
            DataRow 行 = (DataRow)选中项.Tag;
            // The "/select," argument makes Explorer open the containing folder with that file
            // highlighted.
            Process.Start("explorer.exe", "/select," +
                ((string)行["fullname"]));
        }

        /// <summary>
        /// Shared by the delete-character menu items: DeleteCharacter.Delete works on the whole
        /// table for the given type, then the view is redrawn.
        /// </summary>
        private void DeleteCharacters(DeleteType type)
        {//按类型删除字符
            try
            {
                if (IsFileListEmpty())
                    return;
                Cursor = Cursors.WaitCursor;
                DeleteCharacter.Delete(dtContext, type);
                lvFile.Refresh();
            }
            catch (Exception 异常)
            {
                MessageBox.Show(异常.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void DeleteSpace_Click(object o, EventArgs t)//删除空格
        {
            DeleteCharacters(DeleteType.Space);
        }

        private void DeleteNumber_Click(object o, EventArgs t)//删除数字
        {
            DeleteCharacters(DeleteType.Number);
        }

        private void DeleteChinese_Click(object o, EventArgs t)//删除中文
        {
            DeleteCharacters(DeleteType.Chinese);
        }

        private void DeleteLowerCase_Click(object o, EventArgs t)//删除小写字母
        {
            DeleteCharacters(DeleteType.LowerCaseLetters);
        }

        private void DeleteUpperCase_Click(object o, EventArgs t)//删除大写字母
        {
            DeleteCharacters(DeleteType.UpperCaseLetters);
        }

        private void DeleteAllLetters_Click(object o, EventArgs t)//删除所有字母
        {
            DeleteCharacters(DeleteType.AllLetters);
        }

        private void BatchCustom_Click(object o, EventArgs t)//自定义文件名
        {
            // The dialog gets the table itself; on OK the view is refreshed to show whatever it
            // wrote there.
            FrmBatchCustom 自定义窗体 = new FrmBatchCustom(dtContext);
            if (自定义窗体.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            lvFile.Refresh();
        }

        private void MenuDropDown_Opening(object o, EventArgs t)
        {
            // These three items are enabled only while the list holds at least one file.
            Menu2Sub.Enabled = lvFile.Items.Count != 0;
            Menu2Item2.Enabled = lvFile.Items.Count != 0;
            Menu2Item3.Enabled = lvFile.Items.Count != 0;
        }
    }
}
