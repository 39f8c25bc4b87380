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
        /// <summary>
        /// Written by CheckUpgrade on its own thread; volatile so the UI thread reads the latest
        /// value.
        /// </summary>
        private volatile string UpgradeUrl = "";
        private volatile string UpgradeMessage = "";
        private volatile int UpgradeTicks;
        /// <summary>
        /// Holds one row per added file; columns are defined in CreateDataTable and read by name
        /// throughout the form.
        /// </summary>
        private DataTable dtContext;
        private IconImageProvider iconImageProvider;
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip AppListMenu;
        private ToolStripStatusLabel StatusLab;
        private ToolStripStatusLabel CountLab;
        private StatusStrip SS1;
        private ToolStripMenuItem OpenFileLocation;
        private MenuStrip MenuMain;
        private ToolStrip ToolMain;
        private ToolStripButton ToolBtn1;
        private ToolStripButton ToolBtn2;
        private ToolStripButton ToolBtn3;
        private ToolStripButton ToolBtn4;
        private ToolStripButton ToolBtn5;
        private ToolStripButton ToolBtn6;
        private ToolStripButton ToolBtn7;
        private ToolStripButton ToolBtn8;
        private ToolStripSeparator ToolSep1;
        private ToolStripSeparator ToolSep2;
        private ToolStripMenuItem Menu4;
        private ToolStripSeparator ToolSep3;
        private ToolStripButton ToolBtn9;
        private ToolStripSeparator ToolSep4;
        private ToolStripButton ToolBtn10;
        private ToolStripButton ToolBtn11;
        private ToolStripButton ToolBtn12;
        private ToolStripButton ToolBtn13;
        private ToolStripSeparator ToolSep5;
        private ToolStripButton ToolBtn14;
        private ToolStripButton ToolBtn15;
        private ToolStripDropDownButton ToolDrop;
        private ToolStripMenuItem Menu4Item1;
        private ToolStripMenuItem Menu1;
        private ToolStripMenuItem Menu1Item1;
        private ToolStripMenuItem Menu2;
        private Panel PanMain;
        private ListView lvFile;
        private ToolStripMenuItem Menu2Sub;
        private ToolStripMenuItem Menu2SubItem1;
        private ToolStripButton ToolBtn16;
        private ToolStripSeparator ToolSep6;
        private ToolStripButton ToolBtn17;
        private ToolStripMenuItem Menu2SubItem2;
        private ToolStripSeparator ToolSep7;
        private System.Windows.Forms.Timer UpgradeTimer;
        private ToolStripMenuItem Menu2SubItem3;
        private ToolStripMenuItem Menu2SubMenu;
        private ToolStripMenuItem Menu2SubMenuItem1;
        private ToolStripMenuItem Menu2SubMenuItem2;
        private ToolStripMenuItem Menu2SubMenuItem3;
        private ToolStripMenuItem Menu2Item2;
        private ToolStripMenuItem Menu3;
        private ToolStripMenuItem Menu3Item1;
        private ToolStripMenuItem Menu3Item2;
        private ToolStripMenuItem DropItem1;
        private ToolStripMenuItem DropItem2;
        private ToolStripMenuItem DropItem3;
        private ToolStripMenuItem DropItem4;
        private ToolStripMenuItem Menu2Item3;

        public FrmMain()
        {
            InitializeComponent();
            // The table must exist before the form loads, because the list view's handlers read
            // it.
            CreateDataTable();
        }

        #region Event
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // InitFileList creates the image lists, so it must run before the provider is given
            // them.
            this.InitFileList();
            iconImageProvider = new IconImageProvider(this.lvFile.SmallImageList, this.lvFile.LargeImageList);
            // The upgrade check runs off the UI thread so a slow network call does not hold up
            // loading.
            Thread upgradeThread = new Thread(new ThreadStart(CheckUpgrade));
            upgradeThread.Start();
        }

        /// <summary>
        /// Both fields are assigned only when an upgrade is reported; otherwise they stay empty.
        /// </summary>
        private void CheckUpgrade()
        {
            string tempUrl = "";
            string tempMessage = "";
            bool isNeedUp = HtmlHelper.NeedUpGrade(SoftWare.FileNameSpirit, 2d, ref tempUrl, ref tempMessage);
            if (!isNeedUp)
                return;
            this.UpgradeUrl = tempUrl;
            this.UpgradeMessage = tempMessage;
        }

        /// <summary>
        /// 创建文件列表的数据表.
        /// </summary>
        private void CreateDataTable()
        {
            // fullname is the source path, name the file name at the time it was added, filename
            // the edited new name, status the text shown by checks.
            this.dtContext = new DataTable();
            this.dtContext.Columns.Add("fullname", typeof(string));
            this.dtContext.Columns.Add("name", typeof(string));
            this.dtContext.Columns.Add("filename", typeof(string));
            this.dtContext.Columns.Add("status", typeof(string));
            // fullname is the key, so one path can appear only once; AddFiles looks before adding
            // because a duplicate key would throw.
            this.dtContext.PrimaryKey = new DataColumn[] { this.dtContext.Columns["fullname"] };
        }

        /// <summary>
        /// 初始化文件列表.
        /// </summary>
        private void InitFileList()
        {
            this.lvFile.SmallImageList = new ImageList();
            this.lvFile.SmallImageList.ImageSize = new Size(16, 16);
            this.lvFile.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.lvFile.LargeImageList = new ImageList();
            this.lvFile.FullRowSelect = true;
            this.lvFile.HideSelection = false;
            this.lvFile.View = View.Details;
            this.lvFile.Columns.Clear();
            // The column keys match the table's column names.
            this.lvFile.Columns.Add("name", "原文件名", 400);
            this.lvFile.Columns.Add("filename", "新文件名", 400);
            this.lvFile.Columns.Add("status", "状态", 300);
            // In virtual mode the list stores no items; RetrieveVirtualItem builds them from the
            // table, so VirtualListSize must follow the row count and edits show only after a
            // Refresh.
            this.lvFile.VirtualMode = true;
            this.lvFile.ColumnClick += new ColumnClickEventHandler(ListViewFiles_ColumnClick);
            this.lvFile.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(ListViewFiles_RetrieveVirtualItem);
            this.lvFile.MouseDoubleClick += new MouseEventHandler(ListViewFiles_MouseDoubleClick);
            this.lvFile.AllowDrop = true;
            this.lvFile.DragEnter += new DragEventHandler(lvFile_DragEnter);
            this.lvFile.DragDrop += new DragEventHandler(lvFile_DragDrop);
        }

        /// <summary>
        /// A dropped folder adds only the files directly in it; anything else is added as a file.
        /// Errors from any entry stop the rest and are shown in a message box.
        /// </summary>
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
                        this.AddFiles(subDrives);
                    }
                    else//否则当做文件处理 
                    {
                        this.AddFiles(new string[] { fileName });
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
                // Copy effect: dropping only adds paths to the list and never moves the files.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void AddFiles_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "选择一个或多个文件:";
                ofd.Multiselect = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The wait cursor is set only after the dialog closes, so it is not shown
                    // while the user is choosing.
                    this.Cursor = Cursors.WaitCursor;
                    this.AddFiles(ofd.FileNames);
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

        private void AddFolder_Click(object sender, EventArgs e)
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
                this.AddFiles(subDrives);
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

        private void AddFolderWithSubfolders_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;
            fbd.Description = "请选择文件夹";

            if (fbd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Includes files in all subfolders; if any folder cannot be read, GetFiles throws
                // and nothing from this selection is added.
                string[] subDrives = Directory.GetFiles(fbd.SelectedPath, "*.*", SearchOption.AllDirectories);
                this.AddFiles(subDrives);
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
        private void AddFiles(string[] fileNames)
        {
            // Paths already in the table are skipped, so adding the same file twice is harmless.
            for (int i = 0; i < fileNames.Length; i++)
            {
                string curPath = fileNames[i];
                // Single quotes are doubled for the Select filter syntax: it's.txt becomes
                // 'it''s.txt'.
                DataRow[] rows 
                    = this.dtContext.Select("fullname = '" + curPath.Replace("'", "''") + "'");
                if (rows.Length != 0)
                    continue;

                string fileName = Path.GetFileName(curPath);
                DataRow newRow = dtContext.NewRow();
                newRow["fullname"] = curPath;
                newRow["name"] = fileName;
                // The new name starts equal to the original, so an unedited row keeps its name.
                newRow["filename"] = fileName;
                newRow["status"] = "";
                this.dtContext.Rows.Add(newRow);
            }
            // Without the new size the virtual list would not show the added rows.
            this.lvFile.VirtualListSize = this.dtContext.Rows.Count;
            this.lvFile.Refresh();
            this.CountLab.Text = this.dtContext.Rows.Count + " 个文件";
        }
        #endregion
    }
}
