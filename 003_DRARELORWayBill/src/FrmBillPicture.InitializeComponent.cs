namespace DRARELOR.WayBill
{
    public partial class FrmBillPicture : DotNet.WinForm.BaseForm
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBillPicture));
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DRARELOR.WayBill.WaitForm1), true, true);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.btnUpload = new DevExpress.XtraBars.BarButtonItem();
            this.stopUploadButton = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.helpMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.addPicturesItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.toolsMenu = new DevExpress.XtraBars.BarSubItem();
            this.retryButton = new DevExpress.XtraBars.BarButtonItem();
            this.removeItemButton = new DevExpress.XtraBars.BarButtonItem();
            this.selectAllButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportButton = new DevExpress.XtraBars.BarButtonItem();
            this.exitButton = new DevExpress.XtraBars.BarButtonItem();
            this.clearAllButton = new DevExpress.XtraBars.BarButtonItem();
            this.aboutMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.components);
            this.logDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.logContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.contactLink = new System.Windows.Forms.LinkLabel();
            this.pathLabel = new System.Windows.Forms.Label();
            this.failedLabel = new System.Windows.Forms.Label();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.totalLabel = new System.Windows.Forms.Label();
            this.remainingLabel = new System.Windows.Forms.Label();
            this.successLabel = new System.Windows.Forms.Label();
            this.showLogButton = new DevExpress.XtraBars.BarButtonItem();
            this.openLogButton = new DevExpress.XtraBars.BarButtonItem();
            this.closeLogButton = new DevExpress.XtraBars.BarButtonItem();
            this.feedbackButton = new DevExpress.XtraBars.BarButtonItem();
            this.settingsMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureGrid = new DevExpress.XtraGrid.GridControl();
            this.pictureGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.fileNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.resultColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sizeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.optionsPanel = new DevExpress.XtraEditors.PanelControl();
            this.btnOpenQq = new DevExpress.XtraEditors.SimpleButton();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.folderTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.userLabel = new DevExpress.XtraEditors.LabelControl();
            this.cmbRegion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.branchLabel = new DevExpress.XtraEditors.LabelControl();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.countLabel = new DevExpress.XtraEditors.LabelControl();
            this.branchComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.autoUploadCheckBox = new System.Windows.Forms.CheckBox();
            this.chkDeleteOriginal = new System.Windows.Forms.CheckBox();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.logDockPanel.SuspendLayout();
            this.logContainer.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).BeginInit();
            this.optionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar});
            this.barManager.DockControls.Add(this.leftDock);
            this.barManager.DockControls.Add(this.bottomDock);
            this.barManager.DockControls.Add(this.topDock);
            this.barManager.DockControls.Add(this.rightDock);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnUpload,
            this.stopUploadButton,
            this.btnRefresh,
            this.btnDelete,
            this.showLogButton,
            this.openLogButton,
            this.closeLogButton,
            this.addPicturesItem,
            this.btnSelectAll,
            this.retryButton,
            this.removeItemButton,
            this.selectAllButton,
            this.exportButton,
            this.feedbackButton,
            this.exitButton,
            this.clearAllButton,
            this.toolsMenu,
            this.settingsMenuItem,
            this.aboutMenuItem,
            this.helpMenuItem});
            this.barManager.MaxItemId = 24;
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Tools";
            this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.FloatLocation = new System.Drawing.Point(700, 246);
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUpload, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.stopUploadButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRefresh, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.helpMenuItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.addPicturesItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSelectAll, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.toolsMenu, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearAllButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.aboutMenuItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "工具";
            // 
            // btnUpload
            // 
            this.btnUpload.Caption = "添加(F3)";
            this.btnUpload.Description = "F3";
            this.btnUpload.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.btnUpload.Id = 0;
            this.btnUpload.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.btnUpload.Name = "btnAdd";
            this.btnUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddPictures);
            // 
            // stopUploadButton
            // 
            this.stopUploadButton.Caption = "编辑(E)";
            this.stopUploadButton.Description = "Ctrl+E";
            this.stopUploadButton.Enabled = false;
            this.stopUploadButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.stopUploadButton.Id = 1;
            this.stopUploadButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.stopUploadButton.Name = "btnEdit";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "删除(Del)";
            this.btnRefresh.Description = "Delete";
            this.btnRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.btnRefresh.Id = 2;
            this.btnRefresh.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.btnRefresh.Name = "btnDelete";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteSelectedPictures);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Caption = "清空数据";
            this.helpMenuItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnClearData.Glyph")));
            this.helpMenuItem.Id = 23;
            this.helpMenuItem.Name = "btnClearData";
            this.helpMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearPictureData);
            // 
            // addPicturesItem
            // 
            this.addPicturesItem.Caption = "取消(Q)";
            this.addPicturesItem.Description = "Ctrl+Q";
            this.addPicturesItem.Enabled = false;
            this.addPicturesItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCancel.Glyph")));
            this.addPicturesItem.Id = 10;
            this.addPicturesItem.Name = "btnCancel";
            this.addPicturesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnStartUploadClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "刷新(F5)";
            this.btnDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.btnDelete.Id = 3;
            this.btnDelete.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.btnDelete.Name = "btnRefresh";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadPictureRecords);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Caption = "上传服务器(F2)";
            this.btnSelectAll.Description = "F2";
            this.btnSelectAll.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.btnSelectAll.Id = 3;
            this.btnSelectAll.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeGlyph")));
            this.btnSelectAll.Name = "btnSave";
            this.btnSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadPictures);
            // 
            // toolsMenu
            // 
            this.toolsMenu.Caption = "导出";
            this.toolsMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportData.Glyph")));
            this.toolsMenu.Id = 20;
            this.toolsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.retryButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.removeItemButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.selectAllButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exitButton)});
            this.toolsMenu.Name = "btnExportData";
            // 
            // retryButton
            // 
            this.retryButton.Caption = "Word";
            this.retryButton.Enabled = false;
            this.retryButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportWord.Glyph")));
            this.retryButton.Id = 10;
            this.retryButton.Name = "btnExportWord";
            this.retryButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.retryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportWordDocument);
            // 
            // removeItemButton
            // 
            this.removeItemButton.Caption = "PDF";
            this.removeItemButton.Enabled = false;
            this.removeItemButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportPDF.Glyph")));
            this.removeItemButton.Id = 11;
            this.removeItemButton.Name = "btnExportPDF";
            this.removeItemButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.removeItemButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat1);
            // 
            // selectAllButton
            // 
            this.selectAllButton.Caption = "CSV";
            this.selectAllButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportCSV.Glyph")));
            this.selectAllButton.Id = 12;
            this.selectAllButton.Name = "btnExportCSV";
            this.selectAllButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat2);
            // 
            // exportButton
            // 
            this.exportButton.Caption = "Excel(xls)";
            this.exportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportExcelForxls.Glyph")));
            this.exportButton.Id = 13;
            this.exportButton.Name = "btnExportExcelForxls";
            this.exportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat3);
            // 
            // exitButton
            // 
            this.exitButton.Caption = "HTML";
            this.exitButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportHTML.Glyph")));
            this.exitButton.Id = 15;
            this.exitButton.Name = "btnExportHTML";
            this.exitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat5);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Caption = "Bug反馈(B)";
            this.clearAllButton.Description = "CTRL+B";
            this.clearAllButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.clearAllButton.Id = 18;
            this.clearAllButton.Name = "btnBug";
            this.clearAllButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPermissionItemClick);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Caption = "检查网络";
            this.aboutMenuItem.Id = 22;
            this.aboutMenuItem.Name = "btnCheckNetWork";
            this.aboutMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowInfoMessage);
            // 
            // leftDock
            // 
            this.leftDock.CausesValidation = false;
            this.leftDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.leftDock.Location = new System.Drawing.Point(0, 0);
            this.leftDock.Size = new System.Drawing.Size(1020, 37);
            // 
            // bottomDock
            // 
            this.bottomDock.CausesValidation = false;
            this.bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDock.Location = new System.Drawing.Point(0, 561);
            this.bottomDock.Size = new System.Drawing.Size(1020, 0);
            // 
            // topDock
            // 
            this.topDock.CausesValidation = false;
            this.topDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.topDock.Location = new System.Drawing.Point(0, 37);
            this.topDock.Size = new System.Drawing.Size(0, 524);
            // 
            // rightDock
            // 
            this.rightDock.CausesValidation = false;
            this.rightDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightDock.Location = new System.Drawing.Point(1020, 37);
            this.rightDock.Size = new System.Drawing.Size(0, 524);
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.MenuManager = this.barManager;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.logDockPanel});
            this.dockManager.SnapControl = null;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // logDockPanel
            // 
            this.logDockPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.logDockPanel.Appearance.Options.UseBackColor = true;
            this.logDockPanel.Controls.Add(this.logContainer);
            this.logDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.logDockPanel.ID = new System.Guid("a242c38e-1d80-4fe6-b460-b7f05fabf586");
            this.logDockPanel.Location = new System.Drawing.Point(763, 37);
            this.logDockPanel.Name = "dockPanel2";
            this.logDockPanel.OriginalSize = new System.Drawing.Size(257, 200);
            this.logDockPanel.Size = new System.Drawing.Size(257, 524);
            this.logDockPanel.Text = "录单图片注意事项";
            // 
            // logContainer
            // 
            this.logContainer.Controls.Add(this.contactLink);
            this.logContainer.Controls.Add(this.pathLabel);
            this.logContainer.Controls.Add(this.failedLabel);
            this.logContainer.Controls.Add(this.helpLink);
            this.logContainer.Controls.Add(this.totalLabel);
            this.logContainer.Controls.Add(this.remainingLabel);
            this.logContainer.Controls.Add(this.successLabel);
            this.logContainer.Location = new System.Drawing.Point(4, 23);
            this.logContainer.Name = "dockPanel2_Container";
            this.logContainer.Size = new System.Drawing.Size(249, 497);
            this.logContainer.TabIndex = 0;
            // 
            // contactLink
            // 
            this.contactLink.AutoSize = true;
            this.contactLink.BackColor = System.Drawing.Color.White;
            this.contactLink.Location = new System.Drawing.Point(4, 189);
            this.contactLink.Name = "linkLabel2";
            this.contactLink.Size = new System.Drawing.Size(174, 14);
            this.contactLink.TabIndex = 7;
            this.contactLink.TabStop = true;
            this.contactLink.Text = "7.安装及使用图片批量处理工具";
            this.contactLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnResizerLinkClicked);
            // 
            // pathLabel
            // 
            this.pathLabel.AutoSize = true;
            this.pathLabel.BackColor = System.Drawing.Color.White;
            this.pathLabel.Location = new System.Drawing.Point(3, 13);
            this.pathLabel.Name = "label1";
            this.pathLabel.Size = new System.Drawing.Size(162, 14);
            this.pathLabel.TabIndex = 1;
            this.pathLabel.Text = "1.录单图片名称必须是运单号";
            // 
            // failedLabel
            // 
            this.failedLabel.AutoSize = true;
            this.failedLabel.BackColor = System.Drawing.Color.White;
            this.failedLabel.Location = new System.Drawing.Point(3, 40);
            this.failedLabel.Name = "label2";
            this.failedLabel.Size = new System.Drawing.Size(138, 14);
            this.failedLabel.TabIndex = 2;
            this.failedLabel.Text = "2.必须符合远航面单规则";
            // 
            // helpLink
            // 
            this.helpLink.AutoSize = true;
            this.helpLink.BackColor = System.Drawing.Color.White;
            this.helpLink.Location = new System.Drawing.Point(4, 160);
            this.helpLink.Name = "linkLabel1";
            this.helpLink.Size = new System.Drawing.Size(99, 14);
            this.helpLink.TabIndex = 6;
            this.helpLink.TabStop = true;
            this.helpLink.Text = "6.Q聊系统负责人";
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnContactQqLinkClicked);
            // 
            // totalLabel
            // 
            this.totalLabel.AutoSize = true;
            this.totalLabel.BackColor = System.Drawing.Color.White;
            this.totalLabel.Location = new System.Drawing.Point(3, 72);
            this.totalLabel.Name = "label3";
            this.totalLabel.Size = new System.Drawing.Size(173, 14);
            this.totalLabel.TabIndex = 3;
            this.totalLabel.Text = "3.录单图片大小不可超过100KB";
            // 
            // remainingLabel
            // 
            this.remainingLabel.AutoSize = true;
            this.remainingLabel.BackColor = System.Drawing.Color.White;
            this.remainingLabel.Location = new System.Drawing.Point(3, 104);
            this.remainingLabel.Name = "label10";
            this.remainingLabel.Size = new System.Drawing.Size(217, 14);
            this.remainingLabel.TabIndex = 4;
            this.remainingLabel.Text = "4.有问题可以点击“Bug反馈”联系负责人";
            // 
            // successLabel
            // 
            this.successLabel.AutoSize = true;
            this.successLabel.BackColor = System.Drawing.Color.White;
            this.successLabel.Location = new System.Drawing.Point(4, 132);
            this.successLabel.Name = "label12";
            this.successLabel.Size = new System.Drawing.Size(210, 14);
            this.successLabel.TabIndex = 5;
            this.successLabel.Text = "5.系统负责人电话：021-5550 0100-1";
            // 
            // showLogButton
            // 
            this.showLogButton.Caption = "保存服务器";
            this.showLogButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.showLogButton.Id = 8;
            this.showLogButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.showLogButton.Name = "btnSave1";
            // 
            // openLogButton
            // 
            this.openLogButton.Caption = "导出";
            this.openLogButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.openLogButton.Id = 4;
            this.openLogButton.Name = "btnExport";
            // 
            // closeLogButton
            // 
            this.closeLogButton.Caption = "导入";
            this.closeLogButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.closeLogButton.Id = 5;
            this.closeLogButton.Name = "btnImport1";
            // 
            // feedbackButton
            // 
            this.feedbackButton.Caption = "Excel(xlsx)";
            this.feedbackButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExcelForxlsx.Glyph")));
            this.feedbackButton.Id = 14;
            this.feedbackButton.Name = "btnExcelForxlsx";
            this.feedbackButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat4);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Caption = "barButtonItem1";
            this.settingsMenuItem.Id = 21;
            this.settingsMenuItem.Name = "barButtonItem1";
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.menuSeparator,
            this.deleteMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmDelete.Image")));
            this.copyMenuItem.Name = "tsmDelete";
            this.copyMenuItem.Size = new System.Drawing.Size(100, 22);
            this.copyMenuItem.Text = "删除";
            this.copyMenuItem.Click += new System.EventHandler(this.OnInvokeRefreshItem);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "toolStripSeparator1";
            this.menuSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh.Image")));
            this.deleteMenuItem.Name = "tsmRefresh";
            this.deleteMenuItem.Size = new System.Drawing.Size(100, 22);
            this.deleteMenuItem.Text = "刷新";
            this.deleteMenuItem.Click += new System.EventHandler(this.OnReloadClick);
            // 
            // pictureGrid
            // 
            this.pictureGrid.ContextMenuStrip = this.gridContextMenu;
            this.pictureGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureGrid.Location = new System.Drawing.Point(0, 116);
            this.pictureGrid.MainView = this.pictureGridView;
            this.pictureGrid.Name = "gridFile";
            this.pictureGrid.Size = new System.Drawing.Size(763, 445);
            this.pictureGrid.TabIndex = 8;
            this.pictureGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pictureGridView});
            // 
            // pictureGridView
            // 
            this.pictureGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.fileNameColumn,
            this.statusColumn,
            this.timeColumn,
            this.resultColumn,
            this.pathColumn,
            this.sizeColumn});
            this.pictureGridView.GridControl = this.pictureGrid;
            this.pictureGridView.IndicatorWidth = 40;
            this.pictureGridView.Name = "gridView2";
            this.pictureGridView.OptionsView.ColumnAutoWidth = false;
            this.pictureGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.pictureGridView.OptionsView.EnableAppearanceOddRow = true;
            this.pictureGridView.OptionsView.ShowGroupPanel = false;
            this.pictureGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnRowIndicatorCustomDraw);
            // 
            // fileNameColumn
            // 
            this.fileNameColumn.FieldName = "Selected";
            this.fileNameColumn.Name = "colSelected";
            this.fileNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.fileNameColumn.Visible = true;
            this.fileNameColumn.VisibleIndex = 0;
            this.fileNameColumn.Width = 20;
            // 
            // statusColumn
            // 
            this.statusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.statusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusColumn.Caption = "运单编号";
            this.statusColumn.FieldName = "BILL_CODE";
            this.statusColumn.Name = "colBILL_CODE";
            this.statusColumn.OptionsColumn.ReadOnly = true;
            this.statusColumn.Visible = true;
            this.statusColumn.VisibleIndex = 1;
            this.statusColumn.Width = 120;
            // 
            // timeColumn
            // 
            this.timeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.timeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.timeColumn.Caption = "录入人";
            this.timeColumn.FieldName = "RECORD_MAN";
            this.timeColumn.Name = "colRECORD_MAN";
            this.timeColumn.OptionsColumn.ReadOnly = true;
            this.timeColumn.Visible = true;
            this.timeColumn.VisibleIndex = 2;
            this.timeColumn.Width = 120;
            // 
            // resultColumn
            // 
            this.resultColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.resultColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.resultColumn.Caption = "录入网点";
            this.resultColumn.FieldName = "RECORD_SITE";
            this.resultColumn.Name = "colRECORD_SITE";
            this.resultColumn.OptionsColumn.ReadOnly = true;
            this.resultColumn.Visible = true;
            this.resultColumn.VisibleIndex = 3;
            this.resultColumn.Width = 160;
            // 
            // pathColumn
            // 
            this.pathColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.pathColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.pathColumn.Caption = "文件路径";
            this.pathColumn.FieldName = "PICTURE_PATH";
            this.pathColumn.Name = "colPICTURE_PATH";
            this.pathColumn.OptionsColumn.ReadOnly = true;
            this.pathColumn.Visible = true;
            this.pathColumn.VisibleIndex = 4;
            this.pathColumn.Width = 200;
            // 
            // sizeColumn
            // 
            this.sizeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sizeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sizeColumn.Caption = "状态";
            this.sizeColumn.FieldName = "DATA_STATE";
            this.sizeColumn.Name = "colDATA_STATE";
            this.sizeColumn.OptionsColumn.ReadOnly = true;
            this.sizeColumn.Visible = true;
            this.sizeColumn.VisibleIndex = 5;
            this.sizeColumn.Width = 200;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "";
            this.openFileDialog.Multiselect = true;
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.btnOpenQq);
            this.optionsPanel.Controls.Add(this.browseButton);
            this.optionsPanel.Controls.Add(this.folderTextEdit);
            this.optionsPanel.Controls.Add(this.userLabel);
            this.optionsPanel.Controls.Add(this.cmbRegion);
            this.optionsPanel.Controls.Add(this.branchLabel);
            this.optionsPanel.Controls.Add(this.hintLabel);
            this.optionsPanel.Controls.Add(this.countLabel);
            this.optionsPanel.Controls.Add(this.branchComboBox);
            this.optionsPanel.Controls.Add(this.autoUploadCheckBox);
            this.optionsPanel.Controls.Add(this.chkDeleteOriginal);
            this.optionsPanel.Controls.Add(this.statusLabel);
            this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsPanel.Location = new System.Drawing.Point(0, 37);
            this.optionsPanel.Name = "panelSignInput";
            this.optionsPanel.Size = new System.Drawing.Size(763, 79);
            this.optionsPanel.TabIndex = 15;
            // 
            // btnOpenQq
            // 
            this.btnOpenQq.Location = new System.Drawing.Point(726, 26);
            this.btnOpenQq.Name = "btnLoadPicture";
            this.btnOpenQq.Size = new System.Drawing.Size(75, 23);
            this.btnOpenQq.TabIndex = 24;
            this.btnOpenQq.Text = "加载图片";
            this.btnOpenQq.Click += new System.EventHandler(this.AddPictures);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(645, 26);
            this.browseButton.Name = "btnSetWorkFloder";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 23;
            this.browseButton.Text = "选择文件夹";
            this.browseButton.Click += new System.EventHandler(this.OnSelectFolderClick);
            // 
            // folderTextEdit
            // 
            this.folderTextEdit.Enabled = false;
            this.folderTextEdit.Location = new System.Drawing.Point(417, 29);
            this.folderTextEdit.Name = "txtWorkFolder";
            this.folderTextEdit.Size = new System.Drawing.Size(222, 20);
            this.folderTextEdit.TabIndex = 21;
            // 
            // userLabel
            // 
            this.userLabel.Location = new System.Drawing.Point(351, 32);
            this.userLabel.Name = "lblWorkFolder";
            this.userLabel.Size = new System.Drawing.Size(60, 14);
            this.userLabel.TabIndex = 9;
            this.userLabel.Text = "工作目录：";
            // 
            // cmbRegion
            // 
            this.cmbRegion.EditValue = "上海";
            this.cmbRegion.Location = new System.Drawing.Point(148, 29);
            this.cmbRegion.MenuManager = this.barManager;
            this.cmbRegion.Name = "cmbUrlType";
            this.cmbRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbRegion.Properties.Items.AddRange(new object[] {
            "上海",
            "湖州"});
            this.cmbRegion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbRegion.Size = new System.Drawing.Size(123, 20);
            this.cmbRegion.TabIndex = 8;
            this.cmbRegion.SelectedIndexChanged += new System.EventHandler(this.OnFormLoad);
            // 
            // branchLabel
            // 
            this.branchLabel.Location = new System.Drawing.Point(70, 32);
            this.branchLabel.Name = "labelControl3";
            this.branchLabel.Size = new System.Drawing.Size(72, 14);
            this.branchLabel.TabIndex = 7;
            this.branchLabel.Text = "选择服务器：";
            // 
            // hintLabel
            // 
            this.hintLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.hintLabel.Location = new System.Drawing.Point(469, 6);
            this.hintLabel.Name = "labelControl2";
            this.hintLabel.Size = new System.Drawing.Size(324, 14);
            this.hintLabel.TabIndex = 6;
            this.hintLabel.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(351, 6);
            this.countLabel.Name = "labelControl1";
            this.countLabel.Size = new System.Drawing.Size(60, 14);
            this.countLabel.TabIndex = 5;
            this.countLabel.Text = "线程数量：";
            // 
            // branchComboBox
            // 
            this.branchComboBox.EditValue = "1";
            this.branchComboBox.Location = new System.Drawing.Point(417, 3);
            this.branchComboBox.MenuManager = this.barManager;
            this.branchComboBox.Name = "cmbThreadNo";
            this.branchComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.branchComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.branchComboBox.Size = new System.Drawing.Size(46, 20);
            this.branchComboBox.TabIndex = 4;
            // 
            // autoUploadCheckBox
            // 
            this.autoUploadCheckBox.AutoSize = true;
            this.autoUploadCheckBox.Location = new System.Drawing.Point(174, 5);
            this.autoUploadCheckBox.Name = "chbDeleteOrgFile";
            this.autoUploadCheckBox.Size = new System.Drawing.Size(158, 18);
            this.autoUploadCheckBox.TabIndex = 3;
            this.autoUploadCheckBox.Text = "删除成功上传的图片文件";
            this.autoUploadCheckBox.UseVisualStyleBackColor = true;
            // 
            // chkDeleteOriginal
            // 
            this.chkDeleteOriginal.AutoSize = true;
            this.chkDeleteOriginal.Checked = true;
            this.chkDeleteOriginal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDeleteOriginal.Location = new System.Drawing.Point(70, 6);
            this.chkDeleteOriginal.Name = "chbThumbnailPicture";
            this.chkDeleteOriginal.Size = new System.Drawing.Size(98, 18);
            this.chkDeleteOriginal.TabIndex = 2;
            this.chkDeleteOriginal.Text = "图片自动压缩";
            this.chkDeleteOriginal.UseVisualStyleBackColor = true;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(70, 59);
            this.statusLabel.Name = "lblUploadStatus";
            this.statusLabel.Size = new System.Drawing.Size(48, 14);
            this.statusLabel.TabIndex = 1;
            this.statusLabel.Text = "操作状态";
            // 
            // FrmBillPicture
            // 
            this.ClientSize = new System.Drawing.Size(1020, 561);
            this.Controls.Add(this.pictureGrid);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.logDockPanel);
            this.Controls.Add(this.topDock);
            this.Controls.Add(this.rightDock);
            this.Controls.Add(this.bottomDock);
            this.Controls.Add(this.leftDock);
            this.Name = "FrmBillPicture";
            this.Text = "图片上传";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.logDockPanel.ResumeLayout(false);
            this.logContainer.ResumeLayout(false);
            this.logContainer.PerformLayout();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchComboBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
