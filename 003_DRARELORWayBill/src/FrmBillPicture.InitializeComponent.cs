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
            this.addButton = new DevExpress.XtraBars.BarButtonItem();
            this.editButton = new DevExpress.XtraBars.BarButtonItem();
            this.deleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.clearDataButton = new DevExpress.XtraBars.BarButtonItem();
            this.cancelButton = new DevExpress.XtraBars.BarButtonItem();
            this.refreshButton = new DevExpress.XtraBars.BarButtonItem();
            this.uploadServerButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportDataMenu = new DevExpress.XtraBars.BarSubItem();
            this.exportWordButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportPdfButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportCsvButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportXlsButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportHtmlButton = new DevExpress.XtraBars.BarButtonItem();
            this.bugButton = new DevExpress.XtraBars.BarButtonItem();
            this.checkNetworkButton = new DevExpress.XtraBars.BarButtonItem();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.components);
            this.noticeDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.noticeDockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.resizerLink = new System.Windows.Forms.LinkLabel();
            this.tip1Label = new System.Windows.Forms.Label();
            this.tip2Label = new System.Windows.Forms.Label();
            this.qqLink = new System.Windows.Forms.LinkLabel();
            this.tip3Label = new System.Windows.Forms.Label();
            this.tip4Label = new System.Windows.Forms.Label();
            this.tip5Label = new System.Windows.Forms.Label();
            this.saveServerButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportButton = new DevExpress.XtraBars.BarButtonItem();
            this.importButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportXlsxButton = new DevExpress.XtraBars.BarButtonItem();
            this.settingsMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureGrid = new DevExpress.XtraGrid.GridControl();
            this.pictureGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.selectedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.billCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.recordManColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.recordSiteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dataStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.optionsPanel = new DevExpress.XtraEditors.PanelControl();
            this.loadPictureButton = new DevExpress.XtraEditors.SimpleButton();
            this.setWorkFolderButton = new DevExpress.XtraEditors.SimpleButton();
            this.workFolderEdit = new DevExpress.XtraEditors.TextEdit();
            this.workFolderLabel = new DevExpress.XtraEditors.LabelControl();
            this.urlTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.serverLabel = new DevExpress.XtraEditors.LabelControl();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.threadCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.threadCountCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.deleteUploadedFileCheck = new System.Windows.Forms.CheckBox();
            this.thumbnailPictureCheck = new System.Windows.Forms.CheckBox();
            this.uploadStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.noticeDockPanel.SuspendLayout();
            this.noticeDockContainer.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).BeginInit();
            this.optionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workFolderEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlTypeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.threadCountCombo.Properties)).BeginInit();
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
            this.addButton,
            this.editButton,
            this.deleteButton,
            this.refreshButton,
            this.saveServerButton,
            this.exportButton,
            this.importButton,
            this.cancelButton,
            this.uploadServerButton,
            this.exportWordButton,
            this.exportPdfButton,
            this.exportCsvButton,
            this.exportXlsButton,
            this.exportXlsxButton,
            this.exportHtmlButton,
            this.bugButton,
            this.exportDataMenu,
            this.settingsMenuItem,
            this.checkNetworkButton,
            this.clearDataButton});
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.addButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.editButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.deleteButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearDataButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.cancelButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.refreshButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.uploadServerButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.exportDataMenu, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.bugButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.checkNetworkButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "工具";
            // 
            // addButton
            // 
            this.addButton.Caption = "添加(F3)";
            this.addButton.Description = "F3";
            this.addButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.addButton.Id = 0;
            this.addButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.addButton.Name = "btnAdd";
            this.addButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddPictures);
            // 
            // editButton
            // 
            this.editButton.Caption = "编辑(E)";
            this.editButton.Description = "Ctrl+E";
            this.editButton.Enabled = false;
            this.editButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.editButton.Id = 1;
            this.editButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.editButton.Name = "btnEdit";
            // 
            // deleteButton
            // 
            this.deleteButton.Caption = "删除(Del)";
            this.deleteButton.Description = "Delete";
            this.deleteButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.deleteButton.Id = 2;
            this.deleteButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.deleteButton.Name = "btnDelete";
            this.deleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteSelectedPictures);
            // 
            // clearDataButton
            // 
            this.clearDataButton.Caption = "清空数据";
            this.clearDataButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnClearData.Glyph")));
            this.clearDataButton.Id = 23;
            this.clearDataButton.Name = "btnClearData";
            this.clearDataButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearPictureData);
            // 
            // cancelButton
            // 
            this.cancelButton.Caption = "取消(Q)";
            this.cancelButton.Description = "Ctrl+Q";
            this.cancelButton.Enabled = false;
            this.cancelButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCancel.Glyph")));
            this.cancelButton.Id = 10;
            this.cancelButton.Name = "btnCancel";
            this.cancelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnStartUploadClick);
            // 
            // refreshButton
            // 
            this.refreshButton.Caption = "刷新(F5)";
            this.refreshButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.refreshButton.Id = 3;
            this.refreshButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.refreshButton.Name = "btnRefresh";
            this.refreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadPictureRecords);
            // 
            // uploadServerButton
            // 
            this.uploadServerButton.Caption = "上传服务器(F2)";
            this.uploadServerButton.Description = "F2";
            this.uploadServerButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.uploadServerButton.Id = 3;
            this.uploadServerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeGlyph")));
            this.uploadServerButton.Name = "btnSave";
            this.uploadServerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadPictures);
            // 
            // exportDataMenu
            // 
            this.exportDataMenu.Caption = "导出";
            this.exportDataMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportData.Glyph")));
            this.exportDataMenu.Id = 20;
            this.exportDataMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.exportWordButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportPdfButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportCsvButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportXlsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportHtmlButton)});
            this.exportDataMenu.Name = "btnExportData";
            // 
            // exportWordButton
            // 
            this.exportWordButton.Caption = "Word";
            this.exportWordButton.Enabled = false;
            this.exportWordButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportWord.Glyph")));
            this.exportWordButton.Id = 10;
            this.exportWordButton.Name = "btnExportWord";
            this.exportWordButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.exportWordButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportWordDocument);
            // 
            // exportPdfButton
            // 
            this.exportPdfButton.Caption = "PDF";
            this.exportPdfButton.Enabled = false;
            this.exportPdfButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportPDF.Glyph")));
            this.exportPdfButton.Id = 11;
            this.exportPdfButton.Name = "btnExportPDF";
            this.exportPdfButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.exportPdfButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat1);
            // 
            // exportCsvButton
            // 
            this.exportCsvButton.Caption = "CSV";
            this.exportCsvButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportCSV.Glyph")));
            this.exportCsvButton.Id = 12;
            this.exportCsvButton.Name = "btnExportCSV";
            this.exportCsvButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat2);
            // 
            // exportXlsButton
            // 
            this.exportXlsButton.Caption = "Excel(xls)";
            this.exportXlsButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportExcelForxls.Glyph")));
            this.exportXlsButton.Id = 13;
            this.exportXlsButton.Name = "btnExportExcelForxls";
            this.exportXlsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat3);
            // 
            // exportHtmlButton
            // 
            this.exportHtmlButton.Caption = "HTML";
            this.exportHtmlButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportHTML.Glyph")));
            this.exportHtmlButton.Id = 15;
            this.exportHtmlButton.Name = "btnExportHTML";
            this.exportHtmlButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat5);
            // 
            // bugButton
            // 
            this.bugButton.Caption = "Bug反馈(B)";
            this.bugButton.Description = "CTRL+B";
            this.bugButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.bugButton.Id = 18;
            this.bugButton.Name = "btnBug";
            this.bugButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPermissionItemClick);
            // 
            // checkNetworkButton
            // 
            this.checkNetworkButton.Caption = "检查网络";
            this.checkNetworkButton.Id = 22;
            this.checkNetworkButton.Name = "btnCheckNetWork";
            this.checkNetworkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowInfoMessage);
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
            this.noticeDockPanel});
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
            // noticeDockPanel
            // 
            this.noticeDockPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.noticeDockPanel.Appearance.Options.UseBackColor = true;
            this.noticeDockPanel.Controls.Add(this.noticeDockContainer);
            this.noticeDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.noticeDockPanel.ID = new System.Guid("a242c38e-1d80-4fe6-b460-b7f05fabf586");
            this.noticeDockPanel.Location = new System.Drawing.Point(763, 37);
            this.noticeDockPanel.Name = "dockPanel2";
            this.noticeDockPanel.OriginalSize = new System.Drawing.Size(257, 200);
            this.noticeDockPanel.Size = new System.Drawing.Size(257, 524);
            this.noticeDockPanel.Text = "录单图片注意事项";
            // 
            // noticeDockContainer
            // 
            this.noticeDockContainer.Controls.Add(this.resizerLink);
            this.noticeDockContainer.Controls.Add(this.tip1Label);
            this.noticeDockContainer.Controls.Add(this.tip2Label);
            this.noticeDockContainer.Controls.Add(this.qqLink);
            this.noticeDockContainer.Controls.Add(this.tip3Label);
            this.noticeDockContainer.Controls.Add(this.tip4Label);
            this.noticeDockContainer.Controls.Add(this.tip5Label);
            this.noticeDockContainer.Location = new System.Drawing.Point(4, 23);
            this.noticeDockContainer.Name = "dockPanel2_Container";
            this.noticeDockContainer.Size = new System.Drawing.Size(249, 497);
            this.noticeDockContainer.TabIndex = 0;
            // 
            // resizerLink
            // 
            this.resizerLink.AutoSize = true;
            this.resizerLink.BackColor = System.Drawing.Color.White;
            this.resizerLink.Location = new System.Drawing.Point(4, 189);
            this.resizerLink.Name = "linkLabel2";
            this.resizerLink.Size = new System.Drawing.Size(174, 14);
            this.resizerLink.TabIndex = 7;
            this.resizerLink.TabStop = true;
            this.resizerLink.Text = "7.安装及使用图片批量处理工具";
            this.resizerLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnResizerLinkClicked);
            // 
            // tip1Label
            // 
            this.tip1Label.AutoSize = true;
            this.tip1Label.BackColor = System.Drawing.Color.White;
            this.tip1Label.Location = new System.Drawing.Point(3, 13);
            this.tip1Label.Name = "label1";
            this.tip1Label.Size = new System.Drawing.Size(162, 14);
            this.tip1Label.TabIndex = 1;
            this.tip1Label.Text = "1.录单图片名称必须是运单号";
            // 
            // tip2Label
            // 
            this.tip2Label.AutoSize = true;
            this.tip2Label.BackColor = System.Drawing.Color.White;
            this.tip2Label.Location = new System.Drawing.Point(3, 40);
            this.tip2Label.Name = "label2";
            this.tip2Label.Size = new System.Drawing.Size(138, 14);
            this.tip2Label.TabIndex = 2;
            this.tip2Label.Text = "2.必须符合远航面单规则";
            // 
            // qqLink
            // 
            this.qqLink.AutoSize = true;
            this.qqLink.BackColor = System.Drawing.Color.White;
            this.qqLink.Location = new System.Drawing.Point(4, 160);
            this.qqLink.Name = "linkLabel1";
            this.qqLink.Size = new System.Drawing.Size(99, 14);
            this.qqLink.TabIndex = 6;
            this.qqLink.TabStop = true;
            this.qqLink.Text = "6.Q聊系统负责人";
            this.qqLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnContactQqLinkClicked);
            // 
            // tip3Label
            // 
            this.tip3Label.AutoSize = true;
            this.tip3Label.BackColor = System.Drawing.Color.White;
            this.tip3Label.Location = new System.Drawing.Point(3, 72);
            this.tip3Label.Name = "label3";
            this.tip3Label.Size = new System.Drawing.Size(173, 14);
            this.tip3Label.TabIndex = 3;
            this.tip3Label.Text = "3.录单图片大小不可超过100KB";
            // 
            // tip4Label
            // 
            this.tip4Label.AutoSize = true;
            this.tip4Label.BackColor = System.Drawing.Color.White;
            this.tip4Label.Location = new System.Drawing.Point(3, 104);
            this.tip4Label.Name = "label10";
            this.tip4Label.Size = new System.Drawing.Size(217, 14);
            this.tip4Label.TabIndex = 4;
            this.tip4Label.Text = "4.有问题可以点击“Bug反馈”联系负责人";
            // 
            // tip5Label
            // 
            this.tip5Label.AutoSize = true;
            this.tip5Label.BackColor = System.Drawing.Color.White;
            this.tip5Label.Location = new System.Drawing.Point(4, 132);
            this.tip5Label.Name = "label12";
            this.tip5Label.Size = new System.Drawing.Size(210, 14);
            this.tip5Label.TabIndex = 5;
            this.tip5Label.Text = "5.系统负责人电话：021-5550 0100-1";
            // 
            // saveServerButton
            // 
            this.saveServerButton.Caption = "保存服务器";
            this.saveServerButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.saveServerButton.Id = 8;
            this.saveServerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.saveServerButton.Name = "btnSave1";
            // 
            // exportButton
            // 
            this.exportButton.Caption = "导出";
            this.exportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.exportButton.Id = 4;
            this.exportButton.Name = "btnExport";
            // 
            // importButton
            // 
            this.importButton.Caption = "导入";
            this.importButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.importButton.Id = 5;
            this.importButton.Name = "btnImport1";
            // 
            // exportXlsxButton
            // 
            this.exportXlsxButton.Caption = "Excel(xlsx)";
            this.exportXlsxButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExcelForxlsx.Glyph")));
            this.exportXlsxButton.Id = 14;
            this.exportXlsxButton.Name = "btnExcelForxlsx";
            this.exportXlsxButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportInFormat4);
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
            this.deleteMenuItem,
            this.menuSeparator,
            this.refreshMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmDelete.Image")));
            this.deleteMenuItem.Name = "tsmDelete";
            this.deleteMenuItem.Size = new System.Drawing.Size(100, 22);
            this.deleteMenuItem.Text = "删除";
            this.deleteMenuItem.Click += new System.EventHandler(this.OnInvokeRefreshItem);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "toolStripSeparator1";
            this.menuSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh.Image")));
            this.refreshMenuItem.Name = "tsmRefresh";
            this.refreshMenuItem.Size = new System.Drawing.Size(100, 22);
            this.refreshMenuItem.Text = "刷新";
            this.refreshMenuItem.Click += new System.EventHandler(this.OnReloadClick);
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
            this.selectedColumn,
            this.billCodeColumn,
            this.recordManColumn,
            this.recordSiteColumn,
            this.pathColumn,
            this.dataStateColumn});
            this.pictureGridView.GridControl = this.pictureGrid;
            this.pictureGridView.IndicatorWidth = 40;
            this.pictureGridView.Name = "gridView2";
            this.pictureGridView.OptionsView.ColumnAutoWidth = false;
            this.pictureGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.pictureGridView.OptionsView.EnableAppearanceOddRow = true;
            this.pictureGridView.OptionsView.ShowGroupPanel = false;
            this.pictureGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnRowIndicatorCustomDraw);
            // 
            // selectedColumn
            // 
            this.selectedColumn.FieldName = "Selected";
            this.selectedColumn.Name = "colSelected";
            this.selectedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.selectedColumn.Visible = true;
            this.selectedColumn.VisibleIndex = 0;
            this.selectedColumn.Width = 20;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.Caption = "运单编号";
            this.billCodeColumn.FieldName = "BILL_CODE";
            this.billCodeColumn.Name = "colBILL_CODE";
            this.billCodeColumn.OptionsColumn.ReadOnly = true;
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.VisibleIndex = 1;
            this.billCodeColumn.Width = 120;
            // 
            // recordManColumn
            // 
            this.recordManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.recordManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.recordManColumn.Caption = "录入人";
            this.recordManColumn.FieldName = "RECORD_MAN";
            this.recordManColumn.Name = "colRECORD_MAN";
            this.recordManColumn.OptionsColumn.ReadOnly = true;
            this.recordManColumn.Visible = true;
            this.recordManColumn.VisibleIndex = 2;
            this.recordManColumn.Width = 120;
            // 
            // recordSiteColumn
            // 
            this.recordSiteColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.recordSiteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.recordSiteColumn.Caption = "录入网点";
            this.recordSiteColumn.FieldName = "RECORD_SITE";
            this.recordSiteColumn.Name = "colRECORD_SITE";
            this.recordSiteColumn.OptionsColumn.ReadOnly = true;
            this.recordSiteColumn.Visible = true;
            this.recordSiteColumn.VisibleIndex = 3;
            this.recordSiteColumn.Width = 160;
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
            // dataStateColumn
            // 
            this.dataStateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dataStateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataStateColumn.Caption = "状态";
            this.dataStateColumn.FieldName = "DATA_STATE";
            this.dataStateColumn.Name = "colDATA_STATE";
            this.dataStateColumn.OptionsColumn.ReadOnly = true;
            this.dataStateColumn.Visible = true;
            this.dataStateColumn.VisibleIndex = 5;
            this.dataStateColumn.Width = 200;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "";
            this.openFileDialog.Multiselect = true;
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.loadPictureButton);
            this.optionsPanel.Controls.Add(this.setWorkFolderButton);
            this.optionsPanel.Controls.Add(this.workFolderEdit);
            this.optionsPanel.Controls.Add(this.workFolderLabel);
            this.optionsPanel.Controls.Add(this.urlTypeCombo);
            this.optionsPanel.Controls.Add(this.serverLabel);
            this.optionsPanel.Controls.Add(this.hintLabel);
            this.optionsPanel.Controls.Add(this.threadCountLabel);
            this.optionsPanel.Controls.Add(this.threadCountCombo);
            this.optionsPanel.Controls.Add(this.deleteUploadedFileCheck);
            this.optionsPanel.Controls.Add(this.thumbnailPictureCheck);
            this.optionsPanel.Controls.Add(this.uploadStatusLabel);
            this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsPanel.Location = new System.Drawing.Point(0, 37);
            this.optionsPanel.Name = "panelSignInput";
            this.optionsPanel.Size = new System.Drawing.Size(763, 79);
            this.optionsPanel.TabIndex = 15;
            // 
            // loadPictureButton
            // 
            this.loadPictureButton.Location = new System.Drawing.Point(726, 26);
            this.loadPictureButton.Name = "btnLoadPicture";
            this.loadPictureButton.Size = new System.Drawing.Size(75, 23);
            this.loadPictureButton.TabIndex = 24;
            this.loadPictureButton.Text = "加载图片";
            this.loadPictureButton.Click += new System.EventHandler(this.AddPictures);
            // 
            // setWorkFolderButton
            // 
            this.setWorkFolderButton.Location = new System.Drawing.Point(645, 26);
            this.setWorkFolderButton.Name = "btnSetWorkFloder";
            this.setWorkFolderButton.Size = new System.Drawing.Size(75, 23);
            this.setWorkFolderButton.TabIndex = 23;
            this.setWorkFolderButton.Text = "选择文件夹";
            this.setWorkFolderButton.Click += new System.EventHandler(this.OnSelectFolderClick);
            // 
            // workFolderEdit
            // 
            this.workFolderEdit.Enabled = false;
            this.workFolderEdit.Location = new System.Drawing.Point(417, 29);
            this.workFolderEdit.Name = "txtWorkFolder";
            this.workFolderEdit.Size = new System.Drawing.Size(222, 20);
            this.workFolderEdit.TabIndex = 21;
            // 
            // workFolderLabel
            // 
            this.workFolderLabel.Location = new System.Drawing.Point(351, 32);
            this.workFolderLabel.Name = "lblWorkFolder";
            this.workFolderLabel.Size = new System.Drawing.Size(60, 14);
            this.workFolderLabel.TabIndex = 9;
            this.workFolderLabel.Text = "工作目录：";
            // 
            // urlTypeCombo
            // 
            this.urlTypeCombo.EditValue = "上海";
            this.urlTypeCombo.Location = new System.Drawing.Point(148, 29);
            this.urlTypeCombo.MenuManager = this.barManager;
            this.urlTypeCombo.Name = "cmbUrlType";
            this.urlTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.urlTypeCombo.Properties.Items.AddRange(new object[] {
            "上海",
            "湖州"});
            this.urlTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.urlTypeCombo.Size = new System.Drawing.Size(123, 20);
            this.urlTypeCombo.TabIndex = 8;
            this.urlTypeCombo.SelectedIndexChanged += new System.EventHandler(this.OnFormLoad);
            // 
            // serverLabel
            // 
            this.serverLabel.Location = new System.Drawing.Point(70, 32);
            this.serverLabel.Name = "labelControl3";
            this.serverLabel.Size = new System.Drawing.Size(72, 14);
            this.serverLabel.TabIndex = 7;
            this.serverLabel.Text = "选择服务器：";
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
            // threadCountLabel
            // 
            this.threadCountLabel.Location = new System.Drawing.Point(351, 6);
            this.threadCountLabel.Name = "labelControl1";
            this.threadCountLabel.Size = new System.Drawing.Size(60, 14);
            this.threadCountLabel.TabIndex = 5;
            this.threadCountLabel.Text = "线程数量：";
            // 
            // threadCountCombo
            // 
            this.threadCountCombo.EditValue = "1";
            this.threadCountCombo.Location = new System.Drawing.Point(417, 3);
            this.threadCountCombo.MenuManager = this.barManager;
            this.threadCountCombo.Name = "cmbThreadNo";
            this.threadCountCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.threadCountCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.threadCountCombo.Size = new System.Drawing.Size(46, 20);
            this.threadCountCombo.TabIndex = 4;
            // 
            // deleteUploadedFileCheck
            // 
            this.deleteUploadedFileCheck.AutoSize = true;
            this.deleteUploadedFileCheck.Location = new System.Drawing.Point(174, 5);
            this.deleteUploadedFileCheck.Name = "chbDeleteOrgFile";
            this.deleteUploadedFileCheck.Size = new System.Drawing.Size(158, 18);
            this.deleteUploadedFileCheck.TabIndex = 3;
            this.deleteUploadedFileCheck.Text = "删除成功上传的图片文件";
            this.deleteUploadedFileCheck.UseVisualStyleBackColor = true;
            // 
            // thumbnailPictureCheck
            // 
            this.thumbnailPictureCheck.AutoSize = true;
            this.thumbnailPictureCheck.Checked = true;
            this.thumbnailPictureCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thumbnailPictureCheck.Location = new System.Drawing.Point(70, 6);
            this.thumbnailPictureCheck.Name = "chbThumbnailPicture";
            this.thumbnailPictureCheck.Size = new System.Drawing.Size(98, 18);
            this.thumbnailPictureCheck.TabIndex = 2;
            this.thumbnailPictureCheck.Text = "图片自动压缩";
            this.thumbnailPictureCheck.UseVisualStyleBackColor = true;
            // 
            // uploadStatusLabel
            // 
            this.uploadStatusLabel.Location = new System.Drawing.Point(70, 59);
            this.uploadStatusLabel.Name = "lblUploadStatus";
            this.uploadStatusLabel.Size = new System.Drawing.Size(48, 14);
            this.uploadStatusLabel.TabIndex = 1;
            this.uploadStatusLabel.Text = "操作状态";
            // 
            // FrmBillPicture
            // 
            this.ClientSize = new System.Drawing.Size(1020, 561);
            this.Controls.Add(this.pictureGrid);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.noticeDockPanel);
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
            this.noticeDockPanel.ResumeLayout(false);
            this.noticeDockContainer.ResumeLayout(false);
            this.noticeDockContainer.PerformLayout();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsPanel)).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workFolderEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.urlTypeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.threadCountCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
