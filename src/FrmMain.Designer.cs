using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Threading;
namespace Spirit
{
    public partial class FrmMain : Form
    {
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			this.AppListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.OpenFileLocation = new System.Windows.Forms.ToolStripMenuItem();
			this.StatusLab = new System.Windows.Forms.ToolStripStatusLabel();
			this.CountLab = new System.Windows.Forms.ToolStripStatusLabel();
			this.SS1 = new System.Windows.Forms.StatusStrip();
			this.Menu4 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu4Item1 = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuMain = new System.Windows.Forms.MenuStrip();
			this.Menu1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu1Item1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2Sub = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2SubItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2SubItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2SubItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2SubMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2SubMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2SubMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2SubMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu2Item2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu3 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu3Item1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu3Item2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolMain = new System.Windows.Forms.ToolStrip();
			this.ToolBtn1 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn2 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn3 = new System.Windows.Forms.ToolStripButton();
			this.ToolSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolBtn4 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn5 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn6 = new System.Windows.Forms.ToolStripButton();
			this.ToolSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolBtn7 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn8 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn9 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn10 = new System.Windows.Forms.ToolStripButton();
			this.ToolSep3 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolBtn11 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn12 = new System.Windows.Forms.ToolStripButton();
			this.ToolSep4 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolBtn13 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn14 = new System.Windows.Forms.ToolStripButton();
			this.ToolSep5 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolBtn15 = new System.Windows.Forms.ToolStripButton();
			this.ToolBtn16 = new System.Windows.Forms.ToolStripButton();
			this.ToolSep6 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolBtn17 = new System.Windows.Forms.ToolStripButton();
			this.ToolDrop = new System.Windows.Forms.ToolStripDropDownButton();
			this.DropItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.DropItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.DropItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.DropItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolSep7 = new System.Windows.Forms.ToolStripSeparator();
			this.PanMain = new System.Windows.Forms.Panel();
			this.lvFile = new System.Windows.Forms.ListView();
			this.UpgradeTimer = new System.Windows.Forms.Timer(this.components);
			this.Menu2Item3 = new System.Windows.Forms.ToolStripMenuItem();
			this.AppListMenu.SuspendLayout();
			this.SS1.SuspendLayout();
			this.MenuMain.SuspendLayout();
			this.ToolMain.SuspendLayout();
			this.PanMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// AppListMenu
			// 
			this.AppListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenFileLocation});
			this.AppListMenu.Name = "AppListMenu";
			this.AppListMenu.Size = new System.Drawing.Size(161, 26);
			this.AppListMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_Opening);
			// 
			// OpenFileLocation
			// 
			this.OpenFileLocation.Name = "OpenFileLocation";
			this.OpenFileLocation.Size = new System.Drawing.Size(160, 22);
			this.OpenFileLocation.Text = "打开文件所在位置";
			this.OpenFileLocation.Click += new System.EventHandler(this.OpenFileLocation_Click);
			// 
			// StatusLab
			// 
			this.StatusLab.Name = "StatusLab";
			this.StatusLab.Size = new System.Drawing.Size(1048, 17);
			this.StatusLab.Spring = true;
			this.StatusLab.Text = "就绪";
			this.StatusLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CountLab
			// 
			this.CountLab.AutoSize = false;
			this.CountLab.Name = "CountLab";
			this.CountLab.Size = new System.Drawing.Size(140, 17);
			this.CountLab.Text = "0 个文件";
			this.CountLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SS1
			// 
			this.SS1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CountLab,
            this.StatusLab});
			this.SS1.Location = new System.Drawing.Point(0, 585);
			this.SS1.Name = "SS1";
			this.SS1.Size = new System.Drawing.Size(1203, 22);
			this.SS1.TabIndex = 6;
			this.SS1.Text = "SS1";
			// 
			// Menu4
			// 
			this.Menu4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu4Item1});
			this.Menu4.Name = "Menu4";
			this.Menu4.Size = new System.Drawing.Size(61, 21);
			this.Menu4.Text = "帮助";
			// 
			// Menu4Item1
			// 
			this.Menu4Item1.Name = "Menu4Item1";
			this.Menu4Item1.Size = new System.Drawing.Size(124, 22);
			this.Menu4Item1.Text = "访问网站";
			this.Menu4Item1.Click += new System.EventHandler(this.OpenLink_Click);
			// 
			// MenuMain
			// 
			this.MenuMain.BackColor = System.Drawing.SystemColors.Control;
			this.MenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu1,
            this.Menu2,
            this.Menu3,
            this.Menu4});
			this.MenuMain.Location = new System.Drawing.Point(0, 0);
			this.MenuMain.Name = "MenuMain";
			this.MenuMain.Size = new System.Drawing.Size(1203, 25);
			this.MenuMain.TabIndex = 4;
			this.MenuMain.Text = "MenuMain";
			// 
			// Menu1
			// 
			this.Menu1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu1Item1});
			this.Menu1.Name = "Menu1";
			this.Menu1.Size = new System.Drawing.Size(58, 21);
			this.Menu1.Text = "文件";
			// 
			// Menu1Item1
			// 
			this.Menu1Item1.Name = "Menu1Item1";
			this.Menu1Item1.Size = new System.Drawing.Size(116, 22);
			this.Menu1Item1.Text = "退出";
			this.Menu1Item1.Click += new System.EventHandler(this.Exit_Click);
			// 
			// Menu2
			// 
			this.Menu2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu2Sub,
            this.Menu2Item2,
            this.Menu2Item3});
			this.Menu2.Name = "Menu2";
			this.Menu2.Size = new System.Drawing.Size(59, 21);
			this.Menu2.Text = "编辑";
			this.Menu2.DropDownOpening += new System.EventHandler(this.MenuDropDown_Opening);
			// 
			// Menu2Sub
			// 
			this.Menu2Sub.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu2SubItem1,
            this.Menu2SubItem2,
            this.Menu2SubItem3,
            this.Menu2SubMenu});
			this.Menu2Sub.Name = "Menu2Sub";
			this.Menu2Sub.Size = new System.Drawing.Size(229, 22);
			this.Menu2Sub.Text = "删除字符";
			// 
			// Menu2SubItem1
			// 
			this.Menu2SubItem1.Name = "Menu2SubItem1";
			this.Menu2SubItem1.Size = new System.Drawing.Size(180, 22);
			this.Menu2SubItem1.Text = "空格";
			this.Menu2SubItem1.Click += new System.EventHandler(this.DeleteSpace_Click);
			// 
			// Menu2SubItem2
			// 
			this.Menu2SubItem2.Name = "Menu2SubItem2";
			this.Menu2SubItem2.Size = new System.Drawing.Size(180, 22);
			this.Menu2SubItem2.Text = "数字";
			this.Menu2SubItem2.Click += new System.EventHandler(this.DeleteNumber_Click);
			// 
			// Menu2SubItem3
			// 
			this.Menu2SubItem3.Name = "Menu2SubItem3";
			this.Menu2SubItem3.Size = new System.Drawing.Size(180, 22);
			this.Menu2SubItem3.Text = "中文";
			this.Menu2SubItem3.Click += new System.EventHandler(this.DeleteChinese_Click);
			// 
			// Menu2SubMenu
			// 
			this.Menu2SubMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu2SubMenuItem1,
            this.Menu2SubMenuItem2,
            this.Menu2SubMenuItem3});
			this.Menu2SubMenu.Name = "Menu2SubMenu";
			this.Menu2SubMenu.Size = new System.Drawing.Size(180, 22);
			this.Menu2SubMenu.Text = "字母";
			// 
			// Menu2SubMenuItem1
			// 
			this.Menu2SubMenuItem1.Name = "Menu2SubMenuItem1";
			this.Menu2SubMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.Menu2SubMenuItem1.Text = "小写字母";
			this.Menu2SubMenuItem1.Click += new System.EventHandler(this.DeleteLowerCase_Click);
			// 
			// Menu2SubMenuItem2
			// 
			this.Menu2SubMenuItem2.Name = "Menu2SubMenuItem2";
			this.Menu2SubMenuItem2.Size = new System.Drawing.Size(180, 22);
			this.Menu2SubMenuItem2.Text = "大写字母";
			this.Menu2SubMenuItem2.Click += new System.EventHandler(this.DeleteUpperCase_Click);
			// 
			// Menu2SubMenuItem3
			// 
			this.Menu2SubMenuItem3.Name = "Menu2SubMenuItem3";
			this.Menu2SubMenuItem3.Size = new System.Drawing.Size(180, 22);
			this.Menu2SubMenuItem3.Text = "所有字母";
			this.Menu2SubMenuItem3.Click += new System.EventHandler(this.DeleteAllLetters_Click);
			// 
			// Menu2Item2
			// 
			this.Menu2Item2.Name = "Menu2Item2";
			this.Menu2Item2.Size = new System.Drawing.Size(229, 22);
			this.Menu2Item2.Text = "随机排序";
			this.Menu2Item2.Click += new System.EventHandler(this.RandomOrder_Click);
			// 
			// Menu3
			// 
			this.Menu3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu3Item1,
            this.Menu3Item2});
			this.Menu3.Name = "Menu3";
			this.Menu3.Size = new System.Drawing.Size(59, 21);
			this.Menu3.Text = "批量";
			// 
			// Menu3Item1
			// 
			this.Menu3Item1.Name = "Menu3Item1";
			this.Menu3Item1.Size = new System.Drawing.Size(220, 22);
			this.Menu3Item1.Text = "批量选择文件夹";
			this.Menu3Item1.Click += new System.EventHandler(this.BatchFolders_Click);
			// 
			// Menu3Item2
			// 
			this.Menu3Item2.Name = "Menu3Item2";
			this.Menu3Item2.Size = new System.Drawing.Size(220, 22);
			this.Menu3Item2.Text = "批量选择文件";
			this.Menu3Item2.Click += new System.EventHandler(this.BatchFiles_Click);
			// 
			// ToolMain
			// 
			this.ToolMain.BackColor = System.Drawing.Color.White;
			this.ToolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolBtn1,
            this.ToolBtn2,
            this.ToolBtn3,
            this.ToolSep1,
            this.ToolBtn4,
            this.ToolBtn5,
            this.ToolBtn6,
            this.ToolSep2,
            this.ToolBtn7,
            this.ToolBtn8,
            this.ToolBtn9,
            this.ToolBtn10,
            this.ToolSep3,
            this.ToolBtn11,
            this.ToolBtn12,
            this.ToolSep4,
            this.ToolBtn13,
            this.ToolBtn14,
            this.ToolSep5,
            this.ToolBtn15,
            this.ToolBtn16,
            this.ToolSep6,
            this.ToolBtn17,
            this.ToolDrop,
            this.ToolSep7});
			this.ToolMain.Location = new System.Drawing.Point(0, 25);
			this.ToolMain.Name = "ToolMain";
			this.ToolMain.Size = new System.Drawing.Size(1203, 40);
			this.ToolMain.TabIndex = 8;
			this.ToolMain.Text = "ToolMain";
			// 
			// ToolBtn1
			// 
			this.ToolBtn1.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn1.Image")));
			this.ToolBtn1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn1.Name = "ToolBtn1";
			this.ToolBtn1.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn1.Text = "添加文件";
			this.ToolBtn1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn1.Click += new System.EventHandler(this.AddFiles_Click);
			// 
			// ToolBtn2
			// 
			this.ToolBtn2.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn2.Image")));
			this.ToolBtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn2.Name = "ToolBtn2";
			this.ToolBtn2.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn2.Text = "添加文件夹";
			this.ToolBtn2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn2.Click += new System.EventHandler(this.AddFolder_Click);
			// 
			// ToolBtn3
			// 
			this.ToolBtn3.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn3.Image")));
			this.ToolBtn3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn3.Name = "ToolBtn3";
			this.ToolBtn3.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn3.Text = "含子文件夹";
			this.ToolBtn3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn3.Click += new System.EventHandler(this.AddFolderWithSubfolders_Click);
			// 
			// ToolSep1
			// 
			this.ToolSep1.Name = "ToolSep1";
			this.ToolSep1.Size = new System.Drawing.Size(6, 40);
			// 
			// ToolBtn4
			// 
			this.ToolBtn4.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn4.Image")));
			this.ToolBtn4.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn4.Name = "ToolBtn4";
			this.ToolBtn4.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn4.Text = "前后缀";
			this.ToolBtn4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn4.Click += new System.EventHandler(this.Fix_Click);
			// 
			// ToolBtn5
			// 
			this.ToolBtn5.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn5.Image")));
			this.ToolBtn5.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn5.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn5.Name = "ToolBtn5";
			this.ToolBtn5.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn5.Text = "替换";
			this.ToolBtn5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn5.Click += new System.EventHandler(this.Replace_Click);
			// 
			// ToolBtn6
			// 
			this.ToolBtn6.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn6.Image")));
			this.ToolBtn6.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn6.Name = "ToolBtn6";
			this.ToolBtn6.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn6.Text = "编号";
			this.ToolBtn6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn6.Click += new System.EventHandler(this.Num_Click);
			// 
			// ToolSep2
			// 
			this.ToolSep2.Name = "ToolSep2";
			this.ToolSep2.Size = new System.Drawing.Size(6, 40);
			// 
			// ToolBtn7
			// 
			this.ToolBtn7.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn7.Image")));
			this.ToolBtn7.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn7.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn7.Name = "ToolBtn7";
			this.ToolBtn7.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn7.Text = "插入";
			this.ToolBtn7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn7.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// ToolBtn8
			// 
			this.ToolBtn8.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn8.Image")));
			this.ToolBtn8.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn8.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn8.Name = "ToolBtn8";
			this.ToolBtn8.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn8.Text = "删除";
			this.ToolBtn8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn8.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// ToolBtn9
			// 
			this.ToolBtn9.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn9.Image")));
			this.ToolBtn9.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn9.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn9.Name = "ToolBtn9";
			this.ToolBtn9.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn9.Text = "大小写";
			this.ToolBtn9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn9.Click += new System.EventHandler(this.ChangeCase_Click);
			// 
			// ToolBtn10
			// 
			this.ToolBtn10.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn10.Image")));
			this.ToolBtn10.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn10.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn10.Name = "ToolBtn10";
			this.ToolBtn10.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn10.Text = "扩展名";
			this.ToolBtn10.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn10.Click += new System.EventHandler(this.ChangeExtension_Click);
			// 
			// ToolSep3
			// 
			this.ToolSep3.Name = "ToolSep3";
			this.ToolSep3.Size = new System.Drawing.Size(6, 40);
			// 
			// ToolBtn11
			// 
			this.ToolBtn11.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn11.Image")));
			this.ToolBtn11.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn11.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn11.Name = "ToolBtn11";
			this.ToolBtn11.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn11.Text = "随机名称";
			this.ToolBtn11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn11.Click += new System.EventHandler(this.RandomRename_Click);
			// 
			// ToolBtn12
			// 
			this.ToolBtn12.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn12.Image")));
			this.ToolBtn12.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn12.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn12.Name = "ToolBtn12";
			this.ToolBtn12.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn12.Text = "自定义替换";
			this.ToolBtn12.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn12.Click += new System.EventHandler(this.BatchCustom_Click);
			// 
			// ToolSep4
			// 
			this.ToolSep4.Name = "ToolSep4";
			this.ToolSep4.Size = new System.Drawing.Size(6, 40);
			// 
			// ToolBtn13
			// 
			this.ToolBtn13.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn13.Image")));
			this.ToolBtn13.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn13.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn13.Name = "ToolBtn13";
			this.ToolBtn13.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn13.Text = "批量替换";
			this.ToolBtn13.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn13.Click += new System.EventHandler(this.PatternReplace_Click);
			// 
			// ToolBtn14
			// 
			this.ToolBtn14.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn14.Image")));
			this.ToolBtn14.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn14.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn14.Name = "ToolBtn14";
			this.ToolBtn14.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn14.Text = "导入";
			this.ToolBtn14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn14.Click += new System.EventHandler(this.ImportNames_Click);
			// 
			// ToolSep5
			// 
			this.ToolSep5.Name = "ToolSep5";
			this.ToolSep5.Size = new System.Drawing.Size(6, 40);
			// 
			// ToolBtn15
			// 
			this.ToolBtn15.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn15.Image")));
			this.ToolBtn15.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn15.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn15.Name = "ToolBtn15";
			this.ToolBtn15.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn15.Text = "还原";
			this.ToolBtn15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn15.Click += new System.EventHandler(this.btnRevert_Click);
			// 
			// ToolBtn16
			// 
			this.ToolBtn16.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn16.Image")));
			this.ToolBtn16.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn16.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn16.Name = "ToolBtn16";
			this.ToolBtn16.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn16.Text = "检查重名";
			this.ToolBtn16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn16.Click += new System.EventHandler(this.CheckDuplicates_Click);
			// 
			// ToolSep6
			// 
			this.ToolSep6.Name = "ToolSep6";
			this.ToolSep6.Size = new System.Drawing.Size(6, 40);
			// 
			// ToolBtn17
			// 
			this.ToolBtn17.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtn17.Image")));
			this.ToolBtn17.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolBtn17.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolBtn17.Name = "ToolBtn17";
			this.ToolBtn17.Size = new System.Drawing.Size(60, 37);
			this.ToolBtn17.Text = "开始更名";
			this.ToolBtn17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.ToolBtn17.Click += new System.EventHandler(this.StartRename_Click);
			// 
			// ToolDrop
			// 
			this.ToolDrop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DropItem1,
            this.DropItem2,
            this.DropItem3,
            this.DropItem4});
			this.ToolDrop.Image = ((System.Drawing.Image)(resources.GetObject("ToolDrop.Image")));
			this.ToolDrop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolDrop.Name = "ToolDrop";
			this.ToolDrop.Size = new System.Drawing.Size(69, 37);
			this.ToolDrop.Text = "导出";
			this.ToolDrop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.ToolDrop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// DropItem1
			// 
			this.DropItem1.Name = "DropItem1";
			this.DropItem1.Size = new System.Drawing.Size(277, 22);
			this.DropItem1.Text = "名称(含扩展名)";
			this.DropItem1.Click += new System.EventHandler(this.ExportNameWithExtension_Click);
			// 
			// DropItem2
			// 
			this.DropItem2.Name = "DropItem2";
			this.DropItem2.Size = new System.Drawing.Size(277, 22);
			this.DropItem2.Text = "名称(不含扩展名)";
			this.DropItem2.Click += new System.EventHandler(this.ExportNameWithoutExtension_Click);
			// 
			// DropItem3
			// 
			this.DropItem3.Name = "DropItem3";
			this.DropItem3.Size = new System.Drawing.Size(277, 22);
			this.DropItem3.Text = "路径和名称(含扩展名)";
			this.DropItem3.Click += new System.EventHandler(this.ExportPathAndNameWithExtension_Click);
			// 
			// DropItem4
			// 
			this.DropItem4.Name = "DropItem4";
			this.DropItem4.Size = new System.Drawing.Size(277, 22);
			this.DropItem4.Text = "路径和名称(不含扩展名)";
			this.DropItem4.Click += new System.EventHandler(this.ExportPathAndNameWithoutExtension_Click);
			// 
			// ToolSep7
			// 
			this.ToolSep7.Name = "ToolSep7";
			this.ToolSep7.Size = new System.Drawing.Size(6, 40);
			// 
			// PanMain
			// 
			this.PanMain.Controls.Add(this.lvFile);
			this.PanMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanMain.Location = new System.Drawing.Point(0, 65);
			this.PanMain.Name = "PanMain";
			this.PanMain.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
			this.PanMain.Size = new System.Drawing.Size(1203, 520);
			this.PanMain.TabIndex = 11;
			// 
			// lvFile
			// 
			this.lvFile.ContextMenuStrip = this.AppListMenu;
			this.lvFile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvFile.Font = new System.Drawing.Font("华文中宋", 11F);
			this.lvFile.Location = new System.Drawing.Point(5, 0);
			this.lvFile.Name = "lvFile";
			this.lvFile.Size = new System.Drawing.Size(1193, 515);
			this.lvFile.TabIndex = 1;
			this.lvFile.UseCompatibleStateImageBehavior = false;
			// 
			// UpgradeTimer
			// 
			this.UpgradeTimer.Enabled = true;
			this.UpgradeTimer.Interval = 1000;
			this.UpgradeTimer.Tick += new System.EventHandler(this.UpgradeTimer_Tick);
			// 
			// Menu2Item3
			// 
			this.Menu2Item3.Name = "Menu2Item3";
			this.Menu2Item3.Size = new System.Drawing.Size(229, 22);
			this.Menu2Item3.Text = "清空列表";
			this.Menu2Item3.Click += new System.EventHandler(this.Clear_Click);
			// 
			// FrmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1203, 607);
			this.Controls.Add(this.PanMain);
			this.Controls.Add(this.ToolMain);
			this.Controls.Add(this.SS1);
			this.Controls.Add(this.MenuMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "文件名精灵2.0";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.AppListMenu.ResumeLayout(false);
			this.SS1.ResumeLayout(false);
			this.SS1.PerformLayout();
			this.MenuMain.ResumeLayout(false);
			this.MenuMain.PerformLayout();
			this.ToolMain.ResumeLayout(false);
			this.ToolMain.PerformLayout();
			this.PanMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
