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
        private void RandomRename_Click(object o, EventArgs t)
        {//批量更名
            if (IYtIKdTR4m())
                return;
            FrmRandom 随机窗体 = new FrmRandom();
            if (随机窗体.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                List<string> 存在文件 = new List<string>();
                foreach (DataRow 行 in vOFgj9ltTk.Rows)
                {
                    string 文件路径 = ((string)行[wiHUR8m6lHnRvHdJyhs(8956)]);
                    存在文件.Add(文件路径.Trim().ToLower());
                }
                RandomInfo 随机设置 = (RandomInfo)uUH9yxb8m3dGgnNvgZO(随机窗体);
                int 数值1 = 随机设置.Ea6mMFPVpL;
                int 数值2 = 随机设置.KFCmOkJXVZ;
                bool 选项1 = 随机设置.VM2mycvabn;
                bool 选项2 = 随机设置.M54maGPHu3;
                bool 保留现有名称 = 随机设置.dPxmo1O435;
                bool 选项3 = 随机设置.p2ZmtZdaHm;
                bool 重命名为时间 = 随机设置.X81mRRL8Vb;
                string 统一单词 = 随机设置.fi3mDfQlsd;
                int 更名数量 = 0;
                foreach (DataRow 行 in vOFgj9ltTk.Rows)
                {
                    string 原路径 = ((string)行[wiHUR8m6lHnRvHdJyhs(8956)]).ToLower();
                    string 文件扩展名 = Path.GetExtension(原路径);
                    string 文件名 = (string)BZUxTobpmo1ybUgPXgY(数值1, 数值2, 选项1, 选项2, 选项3, 保留现有名称, 重命名为时间, 统一单词);
                    string 新文件名 = 文件名 + 文件扩展名;
                    string 新路径 = Path.Combine(Path.GetDirectoryName(原路径), 新文件名).ToLower();
                    int 尝试次数 = 0;
                    while (存在文件.Contains(新路径))
                    {
                        文件名 = (string)BZUxTobpmo1ybUgPXgY(数值1, 数值2, 选项1, 选项2, 选项3, 保留现有名称, 重命名为时间, 统一单词);
                        新文件名 = 文件名 + 文件扩展名;
                        新路径 = Path.Combine(Path.GetDirectoryName(原路径), 新文件名).ToLower();
                        尝试次数++;
                        if (尝试次数 == 10000)
                        {
                            break;
                        }
                    }
                    if (尝试次数 == 10000)
                    {
                        行[wiHUR8m6lHnRvHdJyhs(8988)] = wiHUR8m6lHnRvHdJyhs(9552);
                        continue;
                    }
                    更名数量++;
                    存在文件.Add(新路径);
                    行[wiHUR8m6lHnRvHdJyhs(64)] = 新文件名;
                    行[wiHUR8m6lHnRvHdJyhs(8988)] = "";
                }
                pyxgNR7G7E.Refresh();
                if (!(更名数量 == pyxgNR7G7E.Items.Count))
                {
                    MessageBox.Show(wiHUR8m6lHnRvHdJyhs(9564), wiHUR8m6lHnRvHdJyhs(6874), 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception 异常)
            {
                MessageBox.Show(异常.Message, wiHUR8m6lHnRvHdJyhs(6874),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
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

        private void ExportNames(FileNameStyle o)
        {
            if (IYtIKdTR4m())
                return;
            SaveFileDialog 保存对话框 = new SaveFileDialog();
            保存对话框.Filter = wiHUR8m6lHnRvHdJyhs(6804);
            if (保存对话框.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                StringBuilder 导出内容;
                导出内容 = new StringBuilder();
                foreach (DataRow 行 in vOFgj9ltTk.Rows)
                {
                    string 文件路径 = ((string)行[wiHUR8m6lHnRvHdJyhs(8956)]);
                    string 文件名 = ((string)行[wiHUR8m6lHnRvHdJyhs(8968)]);
                    string 无扩展名 = Path.GetFileNameWithoutExtension(文件名);
                    string 导出名称 = "";
                    switch (o)
                    {
                        case FileNameStyle.NameWithoutExtension:
                            导出名称 = 无扩展名;
                            break;
                        case FileNameStyle.PathAndNameWithExtension:
                            导出名称 = Path.Combine(文件路径, 文件名);
                            break;
                        case FileNameStyle.PathAndNameWithoutExtension:
                            导出名称 = Path.Combine(文件路径, 无扩展名);
                            break;
                        case FileNameStyle.NameWithExtension:
                            导出名称 = 文件名;
                            break;
                        default:
                            break;
                        
                    }
                    导出内容.AppendLine(导出名称);
                }
                File.WriteAllText(保存对话框.FileName, 导出内容.ToString().Trim(), Encoding.GetEncoding(wiHUR8m6lHnRvHdJyhs(302)));
                MessageBox.Show(wiHUR8m6lHnRvHdJyhs(9616), wiHUR8m6lHnRvHdJyhs(6874), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception 异常)
            {
                MessageBox.Show(异常.Message, wiHUR8m6lHnRvHdJyhs(6874), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ImportNames_Click(object o, EventArgs t)
        {//导入新文件名
            if(IYtIKdTR4m())
                return;

            FrmImport 导入窗体 = new FrmImport(pyxgNR7G7E.Items.Count);
            if (导入窗体.ShowDialog() != DialogResult.OK)
                return;
            string[] 导入文件;
            导入文件 = (string[])A8L7v1bDc0XMXxhNsyV(导入窗体);
            for (int i = 0; i < vOFgj9ltTk.Rows.Count; i = i + 1)
            {
                vOFgj9ltTk.Rows[i][wiHUR8m6lHnRvHdJyhs(64)] = 导入文件[i];
            }
            pyxgNR7G7E.Refresh();
        }

        private void FrmMain_FormClosing(object o, FormClosingEventArgs t)
        {//关闭前确认
            if (MessageBox.Show(wiHUR8m6lHnRvHdJyhs(9628), wiHUR8m6lHnRvHdJyhs(6874), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                t.Cancel = true;
                return;
            }
        }

        private void Clear_Click(object o, EventArgs t)
        {//清除
            vOFgj9ltTk.Rows.Clear();
            pyxgNR7G7E.VirtualListSize = 0;
            pyxgNR7G7E.Refresh();
            KXFgRibJNx.Text = wiHUR8m6lHnRvHdJyhs(9676);
        }

        private void MenuAction_Click(object o, EventArgs t)
        {
            HYwZLpbxLxuogCEEInO();
        }

        private void OpenLink_Click(object o, EventArgs t)
        {
            try
            {
                Process.Start(wiHUR8m6lHnRvHdJyhs(9690));
            }
            catch
            {
            }
        }

        private void ContextMenu_Opening(object o, System.ComponentModel.CancelEventArgs t)
        {
            Akygee6kox.Enabled = pyxgNR7G7E.SelectedIndices.Count != 0;
        }

        private void OpenFileLocation_Click(object o, EventArgs t)
        {//查看文件目录
            if (pyxgNR7G7E.SelectedIndices.Count == 0)
            {
                return;
            }
            ListViewItem 选中项 = pyxgNR7G7E.Items[pyxgNR7G7E.SelectedIndices[0]];
            DataRow 行 = (DataRow)选中项.Tag;
            Process.Start(wiHUR8m6lHnRvHdJyhs(7006), wiHUR8m6lHnRvHdJyhs(9736) +
                ((string)行[wiHUR8m6lHnRvHdJyhs(8956)]));
        }

        private void DeleteCharacters(DeleteType o)
        {//按类型删除字符
            try
            {
                if (IYtIKdTR4m())
                    return;
                Cursor = Cursors.WaitCursor;
                DYPoQ0bCejs5IxjB51Y(vOFgj9ltTk, o);
                pyxgNR7G7E.Refresh();
            }
            catch (Exception 异常)
            {
                MessageBox.Show(异常.Message, wiHUR8m6lHnRvHdJyhs(6874),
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
            FrmBatchCustom 自定义窗体 = new FrmBatchCustom(vOFgj9ltTk);
            if (自定义窗体.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            pyxgNR7G7E.Refresh();
        }

        private void MenuDropDown_Opening(object o, EventArgs t)
        {
            T47UgmTYkf.Enabled = pyxgNR7G7E.Items.Count != 0;
            CUFUYFAnEG.Enabled = pyxgNR7G7E.Items.Count != 0;
            LlKgQQgw5a.Enabled = pyxgNR7G7E.Items.Count != 0;
        }
    }
}
