using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PriroTor.Utils;

namespace Spirit
{
    public partial class FrmMain : Form
    {
        private volatile string HtmlPath = "";
        private volatile string DownloadUrl = "";
        private volatile int TreeWidth;
        private DataTable dtContext;
        private IconImageProvider iconImageProvider;
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton8;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton9;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton10;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton13;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton15;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private Panel panel1;
        private ListView lvFile;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripButton toolStripButton16;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton17;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.Timer timer1;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripMenuItem toolStripMenuItem23;

        public FrmMain()
        {
            InitializeComponent();
            CreateToolStripData();
        }

        #region Event
        private void Form1_Load(object sender, EventArgs e)
        {
            this.InitTreeView();
            iconImageProvider = new IconImageProvider(this.lvFile.SmallImageList, this.lvFile.LargeImageList);
            Thread downloadThread = new Thread(new ThreadStart(RemoteDownLoad));
            downloadThread.Start();
        }

        private void RemoteDownLoad()
        {
            string tempPath = "";
            string tempDownloadUrl = "";
            bool isNeedUp = HtmlHelper.NeedUpGrade(SoftWare.FileNameSpirit, 2d, ref tempPath, ref tempDownloadUrl);
            if (!isNeedUp)
                return;
            this.HtmlPath = tempPath;
            this.DownloadUrl = tempDownloadUrl;
        }

        /// <summary>
        /// 创建文件列表的数据表.
        /// </summary>
        private void CreateToolStripData()
        {
            this.dtContext = new DataTable();
            this.dtContext.Columns.Add("FileName", typeof(string));
            this.dtContext.Columns.Add("FullPath", typeof(string));
            this.dtContext.Columns.Add("Text", typeof(string));
            this.dtContext.Columns.Add("FilePath", typeof(string));
            this.dtContext.Columns.Add("DisplayName", typeof(string));
            this.dtContext.PrimaryKey = new DataColumn[] { this.dtContext.Columns["FileName"] };
        }

        /// <summary>
        /// 初始化文件列表.
        /// </summary>
        private void InitTreeView()
        {
            this.lvFile.SmallImageList = new ImageList();
            this.lvFile.SmallImageList.ImageSize = new Size(16, 16);
            this.lvFile.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.lvFile.LargeImageList = new ImageList();
            this.lvFile.FullRowSelect = true;
            this.lvFile.HideSelection = false;
            this.lvFile.View = View.Details;
            this.lvFile.Columns.Clear();
            this.lvFile.Columns.Add("Text", "文件名", 400);
            this.lvFile.Columns.Add("FilePath", "所在目录", 400);
            this.lvFile.Columns.Add("DisplayName", "显示名", 300);
            this.lvFile.VirtualMode = true;
            this.lvFile.ColumnClick += new ColumnClickEventHandler(lstVMain_ColumnClick);
            this.lvFile.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lstVMain_RetrieveVirtualItem);
            this.lvFile.MouseDoubleClick += new MouseEventHandler(lvFile_MouseDoubleClick);
            this.lvFile.AllowDrop = true;
            this.lvFile.DragEnter += new DragEventHandler(lvFile_DragEnter);
            this.lvFile.DragDrop += new DragEventHandler(lvFile_DragDrop);
        }

        private void lvFile_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                foreach (string fileName in fileNames)
                {
                    if (Directory.Exists(fileName))
                    {
                        string[] subDrives = Directory.GetFiles(fileName, "*.*", SearchOption.TopDirectoryOnly);
                        this.GetData(subDrives);
                    }
                    else//否则当做文件处理 
                    {
                        this.GetData(new string[] { fileName });
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void lvFile_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void files_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "选择一个或多个文件:";
                ofd.Multiselect = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.GetData(ofd.FileNames);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void hFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            fbd.Description = "请选择文件夹";

            if (fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string[] subDrives = Directory.GetFiles(fbd.SelectedPath, "*.*", SearchOption.TopDirectoryOnly);
                this.GetData(subDrives);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void fFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            fbd.Description = "请选择文件夹";

            if (fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                string[] subDrives = Directory.GetFiles(fbd.SelectedPath, "*.*", SearchOption.AllDirectories);
                this.GetData(subDrives);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 在数据表中完成文件的添加，并刷新文件列表.
        /// </summary>
        /// <param name="fileNames"></param>
        private void GetData(string[] fileNames)
        {
            for (int i = 0; i < fileNames.Length; i++)
            {
                string curPath = fileNames[i];
                DataRow[] rows 
                    = this.dtContext.Select("FileName = '" + Path.GetFileNameWithoutExtension(curPath).Replace("'", "''") + "'");
                if (rows.Length != 0)
                    continue;

                string fileName = Path.GetFileName(curPath);
                DataRow newRow = dtContext.NewRow();
                newRow["FileName"] = Path.GetFileNameWithoutExtension(curPath);
                newRow["FullPath"] = curPath;
                newRow["Text"] = fileName;
                newRow["FilePath"] = fileName;
                newRow["DisplayName"] = "";
                this.dtContext.Rows.Add(newRow);
            }
            this.lvFile.VirtualListSize = this.dtContext.Rows.Count;
            this.lvFile.Refresh();
            this.toolStripStatusLabel2.Text = this.dtContext.Rows.Count + " 个文件";
        }
        #endregion
    }
}
