namespace OBMEVIK
{
	partial class hwMain
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(hwMain));
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.FamilyMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.FamilyEditMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.FamilyMerge = new System.Windows.Forms.ToolStripMenuItem();
      this.FamilySplit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
      this.PrintSetup = new System.Windows.Forms.ToolStripMenuItem();
      this.FamilyPrint = new System.Windows.Forms.ToolStripMenuItem();
      this.PrintNew = new System.Windows.Forms.ToolStripMenuItem();
      this.PhotoPrint = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
      this.SysExit = new System.Windows.Forms.ToolStripMenuItem();
      this.FolderMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.FolderEditMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.FolderMergeMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.FolderLinkMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.FolderSplitMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.MemberMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.MemberEditMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.编辑配偶ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.Gene1Menu = new System.Windows.Forms.ToolStripMenuItem();
      this.Gene4Menu = new System.Windows.Forms.ToolStripMenuItem();
      this.Gene5Menu = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
      this.MemberPhotoMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.FindMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.NameFindMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.MemberCount = new System.Windows.Forms.ToolStripMenuItem();
      this.FindOthers = new System.Windows.Forms.ToolStripMenuItem();
      this.SetupMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolBarMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.StatusBarMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.GeneCodeMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.FoldCodeMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.ModiPass = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.EditSetup = new System.Windows.Forms.ToolStripMenuItem();
      this.MaintainMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.SystemInitMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.DataBackupMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.DataRestoreMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.DataExportMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.DataImportMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.DataUpdate = new System.Windows.Forms.ToolStripMenuItem();
      this.升级到ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.newWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.arrangeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.UpdateSys = new System.Windows.Forms.ToolStripMenuItem();
      this.HelpUser = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
      this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.FamilyEditButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.FolderEditButton = new System.Windows.Forms.ToolStripButton();
      this.FolderMergeButton = new System.Windows.Forms.ToolStripButton();
      this.FolderLinkButton = new System.Windows.Forms.ToolStripButton();
      this.FolderSplitButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.MemberEditButton = new System.Windows.Forms.ToolStripButton();
      this.MemberPhotoButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.MemberCountButton = new System.Windows.Forms.ToolStripButton();
      this.FamilyPrintButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.NameFindButton = new System.Windows.Forms.ToolStripButton();
      this.InfoFindButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
      this.webBrowser1 = new System.Windows.Forms.WebBrowser();
      this.menuStrip.SuspendLayout();
      this.statusStrip.SuspendLayout();
      this.toolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip
      // 
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FamilyMenu,
            this.FolderMenu,
            this.MemberMenu,
            this.FindMenu,
            this.SetupMenu,
            this.MaintainMenu,
            this.windowsMenu,
            this.helpMenu});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.MdiWindowListItem = this.windowsMenu;
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size(992, 24);
      this.menuStrip.TabIndex = 0;
      this.menuStrip.Text = "MenuStrip";
      // 
      // FamilyMenu
      // 
      this.FamilyMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FamilyEditMenu,
            this.FamilyMerge,
            this.FamilySplit,
            this.toolStripSeparator11,
            this.PrintSetup,
            this.FamilyPrint,
            this.PrintNew,
            this.PhotoPrint,
            this.toolStripSeparator13,
            this.SysExit});
      this.FamilyMenu.Name = "FamilyMenu";
      this.FamilyMenu.Size = new System.Drawing.Size(59, 20);
      this.FamilyMenu.Text = "族谱(&G)";
      // 
      // FamilyEditMenu
      // 
      this.FamilyEditMenu.Image = ((System.Drawing.Image)(resources.GetObject("FamilyEditMenu.Image")));
      this.FamilyEditMenu.Name = "FamilyEditMenu";
      this.FamilyEditMenu.Size = new System.Drawing.Size(142, 22);
      this.FamilyEditMenu.Text = "编辑族谱";
      this.FamilyEditMenu.Click += new System.EventHandler(this.FamilyEditButton_Click);
      // 
      // FamilyMerge
      // 
      this.FamilyMerge.Name = "FamilyMerge";
      this.FamilyMerge.Size = new System.Drawing.Size(142, 22);
      this.FamilyMerge.Text = "合并族谱";
      this.FamilyMerge.Click += new System.EventHandler(this.FamilyMerge_Click);
      // 
      // FamilySplit
      // 
      this.FamilySplit.Name = "FamilySplit";
      this.FamilySplit.Size = new System.Drawing.Size(142, 22);
      this.FamilySplit.Text = "拆分族谱";
      this.FamilySplit.Click += new System.EventHandler(this.FamilySplit_Click);
      // 
      // toolStripSeparator11
      // 
      this.toolStripSeparator11.Name = "toolStripSeparator11";
      this.toolStripSeparator11.Size = new System.Drawing.Size(139, 6);
      // 
      // PrintSetup
      // 
      this.PrintSetup.Name = "PrintSetup";
      this.PrintSetup.Size = new System.Drawing.Size(142, 22);
      this.PrintSetup.Text = "打印设置";
      this.PrintSetup.Click += new System.EventHandler(this.PrintSetup_Click);
      // 
      // FamilyPrint
      // 
      this.FamilyPrint.Image = ((System.Drawing.Image)(resources.GetObject("FamilyPrint.Image")));
      this.FamilyPrint.Name = "FamilyPrint";
      this.FamilyPrint.Size = new System.Drawing.Size(142, 22);
      this.FamilyPrint.Text = "打印族谱";
      this.FamilyPrint.Click += new System.EventHandler(this.FamilyPrintButton_Click);
      // 
      // PrintNew
      // 
      this.PrintNew.Name = "PrintNew";
      this.PrintNew.Size = new System.Drawing.Size(142, 22);
      this.PrintNew.Text = "打印族谱(新)";
      this.PrintNew.Visible = false;
      this.PrintNew.Click += new System.EventHandler(this.PrintNew_Click);
      // 
      // PhotoPrint
      // 
      this.PhotoPrint.Name = "PhotoPrint";
      this.PhotoPrint.Size = new System.Drawing.Size(142, 22);
      this.PhotoPrint.Text = "打印照片";
      this.PhotoPrint.Visible = false;
      this.PhotoPrint.Click += new System.EventHandler(this.PhotoPrint_Click);
      // 
      // toolStripSeparator13
      // 
      this.toolStripSeparator13.Name = "toolStripSeparator13";
      this.toolStripSeparator13.Size = new System.Drawing.Size(139, 6);
      // 
      // SysExit
      // 
      this.SysExit.Name = "SysExit";
      this.SysExit.Size = new System.Drawing.Size(142, 22);
      this.SysExit.Text = "退出(&X)";
      this.SysExit.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
      // 
      // FolderMenu
      // 
      this.FolderMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FolderEditMenu,
            this.FolderMergeMenu,
            this.FolderLinkMenu,
            this.FolderSplitMenu});
      this.FolderMenu.Name = "FolderMenu";
      this.FolderMenu.Size = new System.Drawing.Size(59, 20);
      this.FolderMenu.Text = "卷宗(&V)";
      // 
      // FolderEditMenu
      // 
      this.FolderEditMenu.Image = ((System.Drawing.Image)(resources.GetObject("FolderEditMenu.Image")));
      this.FolderEditMenu.Name = "FolderEditMenu";
      this.FolderEditMenu.Size = new System.Drawing.Size(118, 22);
      this.FolderEditMenu.Text = "编辑卷宗";
      this.FolderEditMenu.Click += new System.EventHandler(this.FolderEditButton_Click);
      // 
      // FolderMergeMenu
      // 
      this.FolderMergeMenu.Image = ((System.Drawing.Image)(resources.GetObject("FolderMergeMenu.Image")));
      this.FolderMergeMenu.Name = "FolderMergeMenu";
      this.FolderMergeMenu.Size = new System.Drawing.Size(118, 22);
      this.FolderMergeMenu.Text = "合并卷宗";
      this.FolderMergeMenu.Click += new System.EventHandler(this.FolderMergeButton_Click);
      // 
      // FolderLinkMenu
      // 
      this.FolderLinkMenu.Enabled = false;
      this.FolderLinkMenu.Image = ((System.Drawing.Image)(resources.GetObject("FolderLinkMenu.Image")));
      this.FolderLinkMenu.Name = "FolderLinkMenu";
      this.FolderLinkMenu.Size = new System.Drawing.Size(118, 22);
      this.FolderLinkMenu.Text = "关联卷宗";
      this.FolderLinkMenu.Visible = false;
      this.FolderLinkMenu.Click += new System.EventHandler(this.FolderLinkButton_Click);
      // 
      // FolderSplitMenu
      // 
      this.FolderSplitMenu.Image = ((System.Drawing.Image)(resources.GetObject("FolderSplitMenu.Image")));
      this.FolderSplitMenu.Name = "FolderSplitMenu";
      this.FolderSplitMenu.Size = new System.Drawing.Size(118, 22);
      this.FolderSplitMenu.Text = "拆分卷宗";
      this.FolderSplitMenu.Click += new System.EventHandler(this.FolderSplitButton_Click);
      // 
      // MemberMenu
      // 
      this.MemberMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MemberEditMenu,
            this.编辑配偶ToolStripMenuItem,
            this.toolStripSeparator6,
            this.Gene1Menu,
            this.Gene4Menu,
            this.Gene5Menu,
            this.toolStripSeparator12,
            this.MemberPhotoMenu,
            this.测试ToolStripMenuItem});
      this.MemberMenu.Name = "MemberMenu";
      this.MemberMenu.Size = new System.Drawing.Size(59, 20);
      this.MemberMenu.Text = "成员(&L)";
      // 
      // MemberEditMenu
      // 
      this.MemberEditMenu.Image = ((System.Drawing.Image)(resources.GetObject("MemberEditMenu.Image")));
      this.MemberEditMenu.Name = "MemberEditMenu";
      this.MemberEditMenu.Size = new System.Drawing.Size(118, 22);
      this.MemberEditMenu.Text = "编辑成员";
      this.MemberEditMenu.Click += new System.EventHandler(this.MemberEditButton_Click);
      // 
      // 编辑配偶ToolStripMenuItem
      // 
      this.编辑配偶ToolStripMenuItem.Name = "编辑配偶ToolStripMenuItem";
      this.编辑配偶ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
      this.编辑配偶ToolStripMenuItem.Text = "编辑配偶";
      this.编辑配偶ToolStripMenuItem.Visible = false;
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(115, 6);
      // 
      // Gene1Menu
      // 
      this.Gene1Menu.Name = "Gene1Menu";
      this.Gene1Menu.Size = new System.Drawing.Size(118, 22);
      this.Gene1Menu.Text = "编辑世代";
      this.Gene1Menu.Click += new System.EventHandler(this.Gene1Menu_Click);
      // 
      // Gene4Menu
      // 
      this.Gene4Menu.Name = "Gene4Menu";
      this.Gene4Menu.Size = new System.Drawing.Size(118, 22);
      this.Gene4Menu.Text = "家族排行";
      this.Gene4Menu.Click += new System.EventHandler(this.Gene4Menu_Click);
      // 
      // Gene5Menu
      // 
      this.Gene5Menu.Name = "Gene5Menu";
      this.Gene5Menu.Size = new System.Drawing.Size(118, 22);
      this.Gene5Menu.Text = "兄弟排位";
      this.Gene5Menu.Click += new System.EventHandler(this.Gene5Menu_Click);
      // 
      // toolStripSeparator12
      // 
      this.toolStripSeparator12.Name = "toolStripSeparator12";
      this.toolStripSeparator12.Size = new System.Drawing.Size(115, 6);
      // 
      // MemberPhotoMenu
      // 
      this.MemberPhotoMenu.Image = ((System.Drawing.Image)(resources.GetObject("MemberPhotoMenu.Image")));
      this.MemberPhotoMenu.Name = "MemberPhotoMenu";
      this.MemberPhotoMenu.Size = new System.Drawing.Size(118, 22);
      this.MemberPhotoMenu.Text = "编辑照片";
      this.MemberPhotoMenu.Click += new System.EventHandler(this.MemberPhotoButton_Click);
      // 
      // 测试ToolStripMenuItem
      // 
      this.测试ToolStripMenuItem.Name = "测试ToolStripMenuItem";
      this.测试ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
      this.测试ToolStripMenuItem.Text = "测试";
      this.测试ToolStripMenuItem.Visible = false;
      this.测试ToolStripMenuItem.Click += new System.EventHandler(this.测试ToolStripMenuItem_Click);
      // 
      // FindMenu
      // 
      this.FindMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NameFindMenu,
            this.MemberCount,
            this.FindOthers});
      this.FindMenu.Name = "FindMenu";
      this.FindMenu.Size = new System.Drawing.Size(59, 20);
      this.FindMenu.Text = "查询(&F)";
      // 
      // NameFindMenu
      // 
      this.NameFindMenu.Image = ((System.Drawing.Image)(resources.GetObject("NameFindMenu.Image")));
      this.NameFindMenu.Name = "NameFindMenu";
      this.NameFindMenu.Size = new System.Drawing.Size(118, 22);
      this.NameFindMenu.Text = "成员信息";
      this.NameFindMenu.Click += new System.EventHandler(this.NameFindButton_Click);
      // 
      // MemberCount
      // 
      this.MemberCount.Image = ((System.Drawing.Image)(resources.GetObject("MemberCount.Image")));
      this.MemberCount.Name = "MemberCount";
      this.MemberCount.Size = new System.Drawing.Size(118, 22);
      this.MemberCount.Text = "人数统计";
      this.MemberCount.Click += new System.EventHandler(this.MemberCountButton_Click);
      // 
      // FindOthers
      // 
      this.FindOthers.Name = "FindOthers";
      this.FindOthers.Size = new System.Drawing.Size(118, 22);
      this.FindOthers.Text = "网上寻根";
      this.FindOthers.Visible = false;
      this.FindOthers.Click += new System.EventHandler(this.FindOthers_Click);
      // 
      // SetupMenu
      // 
      this.SetupMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolBarMenu,
            this.StatusBarMenu,
            this.toolStripSeparator3,
            this.GeneCodeMenu,
            this.FoldCodeMenu,
            this.toolStripSeparator1,
            this.ModiPass,
            this.toolStripSeparator2,
            this.EditSetup});
      this.SetupMenu.Name = "SetupMenu";
      this.SetupMenu.Size = new System.Drawing.Size(59, 20);
      this.SetupMenu.Text = "设置(&S)";
      // 
      // ToolBarMenu
      // 
      this.ToolBarMenu.Checked = true;
      this.ToolBarMenu.CheckOnClick = true;
      this.ToolBarMenu.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ToolBarMenu.Name = "ToolBarMenu";
      this.ToolBarMenu.Size = new System.Drawing.Size(124, 22);
      this.ToolBarMenu.Text = "工具栏(&T)";
      this.ToolBarMenu.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);
      // 
      // StatusBarMenu
      // 
      this.StatusBarMenu.Checked = true;
      this.StatusBarMenu.CheckOnClick = true;
      this.StatusBarMenu.CheckState = System.Windows.Forms.CheckState.Checked;
      this.StatusBarMenu.Name = "StatusBarMenu";
      this.StatusBarMenu.Size = new System.Drawing.Size(124, 22);
      this.StatusBarMenu.Text = "状态栏(&S)";
      this.StatusBarMenu.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(121, 6);
      // 
      // GeneCodeMenu
      // 
      this.GeneCodeMenu.Name = "GeneCodeMenu";
      this.GeneCodeMenu.Size = new System.Drawing.Size(124, 22);
      this.GeneCodeMenu.Text = "常用代码";
      this.GeneCodeMenu.Visible = false;
      this.GeneCodeMenu.Click += new System.EventHandler(this.GeneCodeMenu_Click);
      // 
      // FoldCodeMenu
      // 
      this.FoldCodeMenu.Name = "FoldCodeMenu";
      this.FoldCodeMenu.Size = new System.Drawing.Size(124, 22);
      this.FoldCodeMenu.Text = "族谱代码";
      this.FoldCodeMenu.Click += new System.EventHandler(this.FoldCodeMenu_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
      // 
      // ModiPass
      // 
      this.ModiPass.Name = "ModiPass";
      this.ModiPass.Size = new System.Drawing.Size(124, 22);
      this.ModiPass.Text = "登录信息";
      this.ModiPass.Click += new System.EventHandler(this.ModiPass_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
      // 
      // EditSetup
      // 
      this.EditSetup.Name = "EditSetup";
      this.EditSetup.Size = new System.Drawing.Size(124, 22);
      this.EditSetup.Text = "编辑设置";
      this.EditSetup.Click += new System.EventHandler(this.EditSetup_Click);
      // 
      // MaintainMenu
      // 
      this.MaintainMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SystemInitMenu,
            this.DataBackupMenu,
            this.DataRestoreMenu,
            this.DataExportMenu,
            this.DataImportMenu,
            this.DataUpdate,
            this.升级到ToolStripMenuItem});
      this.MaintainMenu.Name = "MaintainMenu";
      this.MaintainMenu.Size = new System.Drawing.Size(59, 20);
      this.MaintainMenu.Text = "维护(&M)";
      // 
      // SystemInitMenu
      // 
      this.SystemInitMenu.Image = ((System.Drawing.Image)(resources.GetObject("SystemInitMenu.Image")));
      this.SystemInitMenu.Name = "SystemInitMenu";
      this.SystemInitMenu.Size = new System.Drawing.Size(148, 22);
      this.SystemInitMenu.Text = "系统初始化";
      this.SystemInitMenu.Click += new System.EventHandler(this.SystemInitMenu_Click);
      // 
      // DataBackupMenu
      // 
      this.DataBackupMenu.Image = ((System.Drawing.Image)(resources.GetObject("DataBackupMenu.Image")));
      this.DataBackupMenu.Name = "DataBackupMenu";
      this.DataBackupMenu.Size = new System.Drawing.Size(148, 22);
      this.DataBackupMenu.Text = "数据备份";
      this.DataBackupMenu.Click += new System.EventHandler(this.DataBackupMenu_Click);
      // 
      // DataRestoreMenu
      // 
      this.DataRestoreMenu.Image = ((System.Drawing.Image)(resources.GetObject("DataRestoreMenu.Image")));
      this.DataRestoreMenu.Name = "DataRestoreMenu";
      this.DataRestoreMenu.Size = new System.Drawing.Size(148, 22);
      this.DataRestoreMenu.Text = "数据还原";
      this.DataRestoreMenu.Click += new System.EventHandler(this.DataRestoreMenu_Click);
      // 
      // DataExportMenu
      // 
      this.DataExportMenu.Image = ((System.Drawing.Image)(resources.GetObject("DataExportMenu.Image")));
      this.DataExportMenu.Name = "DataExportMenu";
      this.DataExportMenu.Size = new System.Drawing.Size(148, 22);
      this.DataExportMenu.Text = "数据导出";
      this.DataExportMenu.Click += new System.EventHandler(this.DataExportMenu_Click);
      // 
      // DataImportMenu
      // 
      this.DataImportMenu.Image = ((System.Drawing.Image)(resources.GetObject("DataImportMenu.Image")));
      this.DataImportMenu.Name = "DataImportMenu";
      this.DataImportMenu.Size = new System.Drawing.Size(148, 22);
      this.DataImportMenu.Text = "数据导入";
      this.DataImportMenu.Click += new System.EventHandler(this.DataImportMenu_Click);
      // 
      // DataUpdate
      // 
      this.DataUpdate.Name = "DataUpdate";
      this.DataUpdate.Size = new System.Drawing.Size(148, 22);
      this.DataUpdate.Text = "2.X升级到3.2";
      this.DataUpdate.Visible = false;
      this.DataUpdate.Click += new System.EventHandler(this.DataUpdate_Click);
      // 
      // 升级到ToolStripMenuItem
      // 
      this.升级到ToolStripMenuItem.Name = "升级到ToolStripMenuItem";
      this.升级到ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
      this.升级到ToolStripMenuItem.Text = "升级到V3.96版";
      this.升级到ToolStripMenuItem.Click += new System.EventHandler(this.升级到ToolStripMenuItem_Click);
      // 
      // windowsMenu
      // 
      this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newWindowToolStripMenuItem,
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.arrangeIconsToolStripMenuItem});
      this.windowsMenu.Name = "windowsMenu";
      this.windowsMenu.Size = new System.Drawing.Size(59, 20);
      this.windowsMenu.Text = "窗口(&W)";
      // 
      // newWindowToolStripMenuItem
      // 
      this.newWindowToolStripMenuItem.Name = "newWindowToolStripMenuItem";
      this.newWindowToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
      this.newWindowToolStripMenuItem.Text = "新建窗口(&N)";
      this.newWindowToolStripMenuItem.Click += new System.EventHandler(this.ShowNewForm);
      // 
      // cascadeToolStripMenuItem
      // 
      this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
      this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
      this.cascadeToolStripMenuItem.Text = "层叠(&C)";
      this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
      // 
      // tileVerticalToolStripMenuItem
      // 
      this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
      this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
      this.tileVerticalToolStripMenuItem.Text = "垂直平铺(&V)";
      this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticalToolStripMenuItem_Click);
      // 
      // tileHorizontalToolStripMenuItem
      // 
      this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
      this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
      this.tileHorizontalToolStripMenuItem.Text = "水平平铺(&H)";
      this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
      // 
      // closeAllToolStripMenuItem
      // 
      this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
      this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
      this.closeAllToolStripMenuItem.Text = "全部关闭(&L)";
      this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
      // 
      // arrangeIconsToolStripMenuItem
      // 
      this.arrangeIconsToolStripMenuItem.Name = "arrangeIconsToolStripMenuItem";
      this.arrangeIconsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
      this.arrangeIconsToolStripMenuItem.Text = "排列图标(&A)";
      this.arrangeIconsToolStripMenuItem.Click += new System.EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
      // 
      // helpMenu
      // 
      this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.UpdateSys,
            this.HelpUser,
            this.toolStripSeparator8,
            this.aboutToolStripMenuItem});
      this.helpMenu.Name = "helpMenu";
      this.helpMenu.Size = new System.Drawing.Size(59, 20);
      this.helpMenu.Text = "帮助(&H)";
      // 
      // contentsToolStripMenuItem
      // 
      this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
      this.contentsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
      this.contentsToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
      this.contentsToolStripMenuItem.Text = "目录(&C)";
      this.contentsToolStripMenuItem.Visible = false;
      // 
      // indexToolStripMenuItem
      // 
      this.indexToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("indexToolStripMenuItem.Image")));
      this.indexToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
      this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
      this.indexToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
      this.indexToolStripMenuItem.Text = "索引(&I)";
      this.indexToolStripMenuItem.Visible = false;
      // 
      // searchToolStripMenuItem
      // 
      this.searchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("searchToolStripMenuItem.Image")));
      this.searchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
      this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
      this.searchToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
      this.searchToolStripMenuItem.Text = "搜索(&S)";
      this.searchToolStripMenuItem.Visible = false;
      // 
      // UpdateSys
      // 
      this.UpdateSys.Name = "UpdateSys";
      this.UpdateSys.Size = new System.Drawing.Size(256, 22);
      this.UpdateSys.Text = "系统升级方法";
      this.UpdateSys.Click += new System.EventHandler(this.UpdateSys_Click);
      // 
      // HelpUser
      // 
      this.HelpUser.Name = "HelpUser";
      this.HelpUser.ShortcutKeys = System.Windows.Forms.Keys.F1;
      this.HelpUser.Size = new System.Drawing.Size(256, 22);
      this.HelpUser.Text = "使用说明";
      this.HelpUser.Click += new System.EventHandler(this.HelpUser_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(253, 6);
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
      this.aboutToolStripMenuItem.Text = "关于弘网宗谱制作系统(&A) ... ...";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // statusStrip
      // 
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripSplitButton1,
            this.toolStripProgressBar1});
      this.statusStrip.Location = new System.Drawing.Point(0, 674);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Size = new System.Drawing.Size(992, 22);
      this.statusStrip.TabIndex = 2;
      this.statusStrip.Text = "StatusStrip";
      // 
      // toolStripStatusLabel
      // 
      this.toolStripStatusLabel.Name = "toolStripStatusLabel";
      this.toolStripStatusLabel.Size = new System.Drawing.Size(29, 17);
      this.toolStripStatusLabel.Text = "状态";
      // 
      // toolStripSplitButton1
      // 
      this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
      this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripSplitButton1.Name = "toolStripSplitButton1";
      this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 20);
      this.toolStripSplitButton1.Text = "toolStripSplitButton1";
      // 
      // toolStripProgressBar1
      // 
      this.toolStripProgressBar1.Name = "toolStripProgressBar1";
      this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
      // 
      // toolStrip
      // 
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FamilyEditButton,
            this.toolStripSeparator4,
            this.FolderEditButton,
            this.FolderMergeButton,
            this.FolderLinkButton,
            this.FolderSplitButton,
            this.toolStripSeparator5,
            this.MemberEditButton,
            this.MemberPhotoButton,
            this.toolStripSeparator7,
            this.MemberCountButton,
            this.FamilyPrintButton,
            this.toolStripSeparator9,
            this.NameFindButton,
            this.InfoFindButton,
            this.toolStripSeparator15,
            this.toolStripButton1});
      this.toolStrip.Location = new System.Drawing.Point(0, 24);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Size = new System.Drawing.Size(992, 25);
      this.toolStrip.TabIndex = 4;
      this.toolStrip.Text = "toolStrip1";
      // 
      // FamilyEditButton
      // 
      this.FamilyEditButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FamilyEditButton.Image = ((System.Drawing.Image)(resources.GetObject("FamilyEditButton.Image")));
      this.FamilyEditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.FamilyEditButton.Name = "FamilyEditButton";
      this.FamilyEditButton.Size = new System.Drawing.Size(23, 22);
      this.FamilyEditButton.Text = "toolStripButton2";
      this.FamilyEditButton.ToolTipText = "编辑族谱";
      this.FamilyEditButton.Click += new System.EventHandler(this.FamilyEditButton_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      // 
      // FolderEditButton
      // 
      this.FolderEditButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FolderEditButton.Image = ((System.Drawing.Image)(resources.GetObject("FolderEditButton.Image")));
      this.FolderEditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.FolderEditButton.Name = "FolderEditButton";
      this.FolderEditButton.Size = new System.Drawing.Size(23, 22);
      this.FolderEditButton.Text = "toolStripButton5";
      this.FolderEditButton.ToolTipText = "编辑卷宗";
      this.FolderEditButton.Click += new System.EventHandler(this.FolderEditButton_Click);
      // 
      // FolderMergeButton
      // 
      this.FolderMergeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FolderMergeButton.Image = ((System.Drawing.Image)(resources.GetObject("FolderMergeButton.Image")));
      this.FolderMergeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.FolderMergeButton.Name = "FolderMergeButton";
      this.FolderMergeButton.Size = new System.Drawing.Size(23, 22);
      this.FolderMergeButton.Text = "toolStripButton8";
      this.FolderMergeButton.ToolTipText = "合并卷宗";
      this.FolderMergeButton.Click += new System.EventHandler(this.FolderMergeButton_Click);
      // 
      // FolderLinkButton
      // 
      this.FolderLinkButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FolderLinkButton.Image = ((System.Drawing.Image)(resources.GetObject("FolderLinkButton.Image")));
      this.FolderLinkButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.FolderLinkButton.Name = "FolderLinkButton";
      this.FolderLinkButton.Size = new System.Drawing.Size(23, 22);
      this.FolderLinkButton.Text = "toolStripButton9";
      this.FolderLinkButton.ToolTipText = "关联卷宗";
      this.FolderLinkButton.Click += new System.EventHandler(this.FolderLinkButton_Click);
      // 
      // FolderSplitButton
      // 
      this.FolderSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FolderSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("FolderSplitButton.Image")));
      this.FolderSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.FolderSplitButton.Name = "FolderSplitButton";
      this.FolderSplitButton.Size = new System.Drawing.Size(23, 22);
      this.FolderSplitButton.Text = "toolStripButton10";
      this.FolderSplitButton.ToolTipText = "拆分卷宗";
      this.FolderSplitButton.Click += new System.EventHandler(this.FolderSplitButton_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
      // 
      // MemberEditButton
      // 
      this.MemberEditButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.MemberEditButton.Image = ((System.Drawing.Image)(resources.GetObject("MemberEditButton.Image")));
      this.MemberEditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.MemberEditButton.Name = "MemberEditButton";
      this.MemberEditButton.Size = new System.Drawing.Size(23, 22);
      this.MemberEditButton.Text = "toolStripButton12";
      this.MemberEditButton.ToolTipText = "编辑成员";
      this.MemberEditButton.Click += new System.EventHandler(this.MemberEditButton_Click);
      // 
      // MemberPhotoButton
      // 
      this.MemberPhotoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.MemberPhotoButton.Image = ((System.Drawing.Image)(resources.GetObject("MemberPhotoButton.Image")));
      this.MemberPhotoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.MemberPhotoButton.Name = "MemberPhotoButton";
      this.MemberPhotoButton.Size = new System.Drawing.Size(23, 22);
      this.MemberPhotoButton.Text = "toolStripButton15";
      this.MemberPhotoButton.ToolTipText = "成员照片";
      this.MemberPhotoButton.Click += new System.EventHandler(this.MemberPhotoButton_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
      // 
      // MemberCountButton
      // 
      this.MemberCountButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.MemberCountButton.Image = ((System.Drawing.Image)(resources.GetObject("MemberCountButton.Image")));
      this.MemberCountButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.MemberCountButton.Name = "MemberCountButton";
      this.MemberCountButton.Size = new System.Drawing.Size(23, 22);
      this.MemberCountButton.Text = "toolStripButton16";
      this.MemberCountButton.ToolTipText = "人数统计";
      this.MemberCountButton.Click += new System.EventHandler(this.MemberCountButton_Click);
      // 
      // FamilyPrintButton
      // 
      this.FamilyPrintButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FamilyPrintButton.Image = ((System.Drawing.Image)(resources.GetObject("FamilyPrintButton.Image")));
      this.FamilyPrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.FamilyPrintButton.Name = "FamilyPrintButton";
      this.FamilyPrintButton.Size = new System.Drawing.Size(23, 22);
      this.FamilyPrintButton.Text = "toolStripButton17";
      this.FamilyPrintButton.ToolTipText = "家谱打印";
      this.FamilyPrintButton.Click += new System.EventHandler(this.FamilyPrintButton_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
      // 
      // NameFindButton
      // 
      this.NameFindButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.NameFindButton.Image = ((System.Drawing.Image)(resources.GetObject("NameFindButton.Image")));
      this.NameFindButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.NameFindButton.Name = "NameFindButton";
      this.NameFindButton.Size = new System.Drawing.Size(23, 22);
      this.NameFindButton.Text = "toolStripButton19";
      this.NameFindButton.ToolTipText = "成员信息查询";
      this.NameFindButton.Click += new System.EventHandler(this.NameFindButton_Click);
      // 
      // InfoFindButton
      // 
      this.InfoFindButton.Name = "InfoFindButton";
      this.InfoFindButton.Size = new System.Drawing.Size(23, 22);
      // 
      // toolStripSeparator15
      // 
      this.toolStripSeparator15.Name = "toolStripSeparator15";
      this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
      // 
      // toolStripButton1
      // 
      this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
      this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Black;
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton1.Text = "帮助";
      this.toolStripButton1.Click += new System.EventHandler(this.HelpUser_Click);
      // 
      // webBrowser1
      // 
      this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.webBrowser1.Location = new System.Drawing.Point(0, 654);
      this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
      this.webBrowser1.Name = "webBrowser1";
      this.webBrowser1.ScrollBarsEnabled = false;
      this.webBrowser1.Size = new System.Drawing.Size(992, 20);
      this.webBrowser1.TabIndex = 6;
      this.webBrowser1.Url = new System.Uri("http://" + System.Configuration.ConfigurationManager.AppSettings["hwServer"] + ":86/JPInformation.asp", System.UriKind.Absolute);
      // 
      // hwMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = global::OBMEVIK.Properties.Resources.Azul;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.ClientSize = new System.Drawing.Size(992, 696);
      this.Controls.Add(this.webBrowser1);
      this.Controls.Add(this.toolStrip);
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.menuStrip);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.IsMdiContainer = true;
      this.MainMenuStrip = this.menuStrip;
      this.Name = "hwMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "弘网宗谱制作系统";
      this.toolTip.SetToolTip(this, "弘网宗谱制作系统");
      this.Load += new System.EventHandler(this.hwMain_Load);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}

		#endregion
	}
}
