namespace DRARELOR.WayBill
{
    partial class FrmOtherBill
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOtherBill));
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, ConvertHandleToType(ResolveTypeHandle(33554606)), true, true);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolbar = new DevExpress.XtraBars.Bar();
            this.ImportButton = new DevExpress.XtraBars.BarButtonItem();
            this.btnCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLoad = new DevExpress.XtraBars.BarButtonItem();
            this.UploadButton = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.ExportButton = new DevExpress.XtraBars.BarButtonItem();
            this.menuMore = new DevExpress.XtraBars.BarSubItem();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.btnSearch = new DevExpress.XtraBars.BarButtonItem();
            this.btnClear = new DevExpress.XtraBars.BarButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarButtonItem();
            this.btnReset = new DevExpress.XtraBars.BarButtonItem();
            this.btnSubTwo = new DevExpress.XtraBars.BarButtonItem();
            this.dockTop = new DevExpress.XtraBars.BarDockControl();
            this.dockBottom = new DevExpress.XtraBars.BarDockControl();
            this.dockLeft = new DevExpress.XtraBars.BarDockControl();
            this.dockRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.components);
            this.autoHideContainer = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.linkDownload = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.barButtonSubmit = new DevExpress.XtraBars.BarButtonItem();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.btnSubOne = new DevExpress.XtraBars.BarButtonItem();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.BillGrid = new DevExpress.XtraGrid.GridControl();
            this.BillGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrderNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPicture = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.lblCheck = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.WorkFolderEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.cboSystem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOperator = new DevExpress.XtraEditors.LabelControl();
            this.lblBillType = new DevExpress.XtraEditors.LabelControl();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.cmbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUploadStatus = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxColumns = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.WorkFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.autoHideContainer.SuspendLayout();
            this.dockPanel.SuspendLayout();
            this.dockContainer.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BillGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WorkFolderEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSystem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxColumns.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolbar});
            this.barManager.DockControls.Add(this.dockTop);
            this.barManager.DockControls.Add(this.dockBottom);
            this.barManager.DockControls.Add(this.dockLeft);
            this.barManager.DockControls.Add(this.dockRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ImportButton,
            this.btnCancel,
            this.barButtonLoad,
            this.barButtonDelete,
            this.barButtonSubmit,
            this.btnEdit,
            this.btnDelete,
            this.UploadButton,
            this.ExportButton,
            this.btnExport,
            this.btnPrint,
            this.btnSearch,
            this.btnClear,
            this.btnHelp,
            this.btnExit,
            this.btnReset,
            this.menuMore,
            this.btnSubOne,
            this.btnSubTwo});
            this.barManager.MaxItemId = 23;
            // 
            // toolbar
            // 
            this.toolbar.BarName = "工具";
            this.toolbar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolbar.DockCol = 0;
            this.toolbar.DockRow = 0;
            this.toolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolbar.FloatLocation = new System.Drawing.Point(700, 246);
            this.toolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ImportButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCancel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonLoad, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.UploadButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonDelete, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ExportButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.menuMore, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnReset, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSubTwo, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.toolbar.OptionsBar.AllowQuickCustomization = false;
            this.toolbar.OptionsBar.UseWholeRow = true;
            this.toolbar.Text = "工具";
            // 
            // ImportButton
            // 
            this.ImportButton.Caption = "";
            this.ImportButton.Description = "F3";
            this.ImportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.ImportButton.Id = 0;
            this.ImportButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.ImportButton.Name = "btnAdd";
            this.ImportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadPictures);
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "";
            this.btnCancel.Description = "Ctrl+E";
            this.btnCancel.Enabled = false;
            this.btnCancel.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.btnCancel.Id = 1;
            this.btnCancel.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.btnCancel.Name = "btnEdit";
            this.btnCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnNoOpClick);
            // 
            // barButtonLoad
            // 
            this.barButtonLoad.Caption = "";
            this.barButtonLoad.Description = "Delete";
            this.barButtonLoad.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.barButtonLoad.Id = 2;
            this.barButtonLoad.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.barButtonLoad.Name = "btnDelete";
            this.barButtonLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteSelectedRecords);
            // 
            // UploadButton
            // 
            this.UploadButton.Caption = "";
            this.UploadButton.Description = "Ctrl+Q";
            this.UploadButton.Enabled = false;
            this.UploadButton.Glyph = GetPageCancelIcon();
            this.UploadButton.Id = 10;
            this.UploadButton.Name = "btnCancel";
            this.UploadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UpdateButtonStates);
            // 
            // barButtonDelete
            // 
            this.barButtonDelete.Caption = "";
            this.barButtonDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.barButtonDelete.Id = 3;
            this.barButtonDelete.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.barButtonDelete.Name = "btnRefresh";
            this.barButtonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadPictureRecords);
            // 
            // ExportButton
            // 
            this.ExportButton.Caption = "";
            this.ExportButton.Description = "F2";
            this.ExportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.ExportButton.Id = 3;
            this.ExportButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeGlyph")));
            this.ExportButton.Name = "btnSave";
            this.ExportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadPictures2);
            // 
            // menuMore
            // 
            this.menuMore.Caption = "";
            this.menuMore.Glyph = GetExportIcon();
            this.menuMore.Id = 20;
            this.menuMore.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSearch),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClear),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExit)});
            this.menuMore.Name = "btnExportData";
            // 
            // btnExport
            // 
            this.btnExport.Caption = "";
            this.btnExport.Enabled = false;
            this.btnExport.Glyph = GetWordIcon();
            this.btnExport.Id = 10;
            this.btnExport.Name = "btnExportWord";
            this.btnExport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToWord);
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "";
            this.btnPrint.Enabled = false;
            this.btnPrint.Glyph = GetPdfIcon();
            this.btnPrint.Id = 11;
            this.btnPrint.Name = "btnExportPDF";
            this.btnPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet1);
            // 
            // btnSearch
            // 
            this.btnSearch.Caption = "";
            this.btnSearch.Glyph = GetCsvIcon();
            this.btnSearch.Id = 12;
            this.btnSearch.Name = "btnExportCSV";
            this.btnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet2);
            // 
            // btnClear
            // 
            this.btnClear.Caption = "";
            this.btnClear.Glyph = GetExcel2013Icon021();
            this.btnClear.Id = 13;
            this.btnClear.Name = "btnExportExcelForxls";
            this.btnClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet3);
            // 
            // btnExit
            // 
            this.btnExit.Caption = "";
            this.btnExit.Glyph = GetHtmlIcon();
            this.btnExit.Id = 15;
            this.btnExit.Name = "btnExportHTML";
            this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet5);
            // 
            // btnReset
            // 
            this.btnReset.Caption = "";
            this.btnReset.Description = "CTRL+B";
            this.btnReset.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.btnReset.Id = 18;
            this.btnReset.Name = "btnBug";
            this.btnReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowHelp);
            // 
            // btnSubTwo
            // 
            this.btnSubTwo.Caption = "";
            this.btnSubTwo.Id = 22;
            this.btnSubTwo.Name = "btnCheckNetWork";
            this.btnSubTwo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowVersionInfo);
            // 
            // dockTop
            // 
            this.dockTop.CausesValidation = false;
            this.dockTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockTop.Location = new System.Drawing.Point(0, 0);
            this.dockTop.Size = new System.Drawing.Size(1020, 37);
            // 
            // dockBottom
            // 
            this.dockBottom.CausesValidation = false;
            this.dockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockBottom.Location = new System.Drawing.Point(0, 561);
            this.dockBottom.Size = new System.Drawing.Size(1020, 0);
            // 
            // dockLeft
            // 
            this.dockLeft.CausesValidation = false;
            this.dockLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockLeft.Location = new System.Drawing.Point(0, 37);
            this.dockLeft.Size = new System.Drawing.Size(0, 524);
            // 
            // dockRight
            // 
            this.dockRight.CausesValidation = false;
            this.dockRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockRight.Location = new System.Drawing.Point(1020, 37);
            this.dockRight.Size = new System.Drawing.Size(0, 524);
            // 
            // dockManager
            // 
            this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.autoHideContainer});
            this.dockManager.Form = this;
            this.dockManager.MenuManager = this.barManager;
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
            // autoHideContainer
            // 
            this.autoHideContainer.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.autoHideContainer.Controls.Add(this.dockPanel);
            this.autoHideContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.autoHideContainer.Location = new System.Drawing.Point(1000, 37);
            this.autoHideContainer.Name = "hideContainerRight";
            this.autoHideContainer.Size = new System.Drawing.Size(20, 524);
            // 
            // dockPanel
            // 
            this.dockPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.dockPanel.Appearance.Options.UseBackColor = true;
            this.dockPanel.Controls.Add(this.dockContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel.ID = new System.Guid("a242c38e-1d80-4fe6-b460-b7f05fabf586");
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Name = "dockPanel2";
            this.dockPanel.OriginalSize = new System.Drawing.Size(257, 200);
            this.dockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel.SavedIndex = 0;
            this.dockPanel.Size = new System.Drawing.Size(257, 524);
            this.dockPanel.Text = "录单图片注意事项";
            this.dockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockContainer
            // 
            this.dockContainer.Controls.Add(this.linkHelp);
            this.dockContainer.Controls.Add(this.lblTip);
            this.dockContainer.Controls.Add(this.lblStatus);
            this.dockContainer.Controls.Add(this.linkDownload);
            this.dockContainer.Controls.Add(this.lblTitle);
            this.dockContainer.Controls.Add(this.lblPath);
            this.dockContainer.Controls.Add(this.lblCount);
            this.dockContainer.Location = new System.Drawing.Point(4, 23);
            this.dockContainer.Name = "dockPanel2_Container";
            this.dockContainer.Size = new System.Drawing.Size(249, 497);
            this.dockContainer.TabIndex = 0;
            // 
            // linkHelp
            // 
            this.linkHelp.AutoSize = true;
            this.linkHelp.BackColor = System.Drawing.Color.White;
            this.linkHelp.Location = new System.Drawing.Point(4, 189);
            this.linkHelp.Name = "linkLabel2";
            this.linkHelp.Size = new System.Drawing.Size(174, 14);
            this.linkHelp.TabIndex = 7;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "7.安装及使用图片批量处理工具";
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenImageResizer);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.BackColor = System.Drawing.Color.White;
            this.lblTip.Location = new System.Drawing.Point(3, 13);
            this.lblTip.Name = "label1";
            this.lblTip.Size = new System.Drawing.Size(162, 14);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "1.录单图片名称必须是运单号";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(3, 40);
            this.lblStatus.Name = "label2";
            this.lblStatus.Size = new System.Drawing.Size(138, 14);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "2.必须符合远航面单规则";
            // 
            // linkDownload
            // 
            this.linkDownload.AutoSize = true;
            this.linkDownload.BackColor = System.Drawing.Color.White;
            this.linkDownload.Location = new System.Drawing.Point(4, 160);
            this.linkDownload.Name = "linkLabel1";
            this.linkDownload.Size = new System.Drawing.Size(99, 14);
            this.linkDownload.TabIndex = 6;
            this.linkDownload.TabStop = true;
            this.linkDownload.Text = "6.Q聊系统负责人";
            this.linkDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenQqChat);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 72);
            this.lblTitle.Name = "label3";
            this.lblTitle.Size = new System.Drawing.Size(173, 14);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "3.录单图片大小不可超过100KB";
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.BackColor = System.Drawing.Color.White;
            this.lblPath.Location = new System.Drawing.Point(3, 104);
            this.lblPath.Name = "label10";
            this.lblPath.Size = new System.Drawing.Size(217, 14);
            this.lblPath.TabIndex = 4;
            this.lblPath.Text = "4.有问题可以点击“Bug反馈”联系负责人";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.BackColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(4, 132);
            this.lblCount.Name = "label12";
            this.lblCount.Size = new System.Drawing.Size(231, 14);
            this.lblCount.TabIndex = 5;
            this.lblCount.Text = "5.系统负责人电话：000-0000 0000-0000";
            // 
            // barButtonSubmit
            // 
            this.barButtonSubmit.Caption = "";
            this.barButtonSubmit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.barButtonSubmit.Id = 8;
            this.barButtonSubmit.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.barButtonSubmit.Name = "btnSave1";
            // 
            // btnEdit
            // 
            this.btnEdit.Caption = "";
            this.btnEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.btnEdit.Id = 4;
            this.btnEdit.Name = "btnExport";
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "";
            this.btnDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.btnDelete.Id = 5;
            this.btnDelete.Name = "btnImport1";
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "";
            this.btnHelp.Glyph = GetExcel2013Icon01();
            this.btnHelp.Id = 14;
            this.btnHelp.Name = "btnExcelForxlsx";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet4);
            // 
            // btnSubOne
            // 
            this.btnSubOne.Caption = "";
            this.btnSubOne.Id = 21;
            this.btnSubOne.Name = "barButtonItem1";
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopy,
            this.menuSeparator,
            this.menuDelete});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // menuCopy
            // 
            this.menuCopy.Image = GetShapeSquareDeleteIcon();
            this.menuCopy.Name = "tsmDelete";
            this.menuCopy.Size = new System.Drawing.Size(100, 22);
            this.menuCopy.Text = "删除";
            this.menuCopy.Click += new System.EventHandler(this.RaiseLoadClick);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "toolStripSeparator1";
            this.menuSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // menuDelete
            // 
            this.menuDelete.Image = GetArrowRefreshSmallIcon();
            this.menuDelete.Name = "tsmRefresh";
            this.menuDelete.Size = new System.Drawing.Size(100, 22);
            this.menuDelete.Text = "刷新";
            this.menuDelete.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // BillGrid
            // 
            this.BillGrid.ContextMenuStrip = this.gridContextMenu;
            this.BillGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BillGrid.Location = new System.Drawing.Point(0, 116);
            this.BillGrid.MainView = this.BillGridView;
            this.BillGrid.Name = "gridFile";
            this.BillGrid.Size = new System.Drawing.Size(1000, 445);
            this.BillGrid.TabIndex = 8;
            this.BillGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BillGridView});
            // 
            // BillGridView
            // 
            this.BillGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderNo,
            this.colName,
            this.colPicture,
            this.colRemark,
            this.colStatus,
            this.colBillType});
            this.BillGridView.GridControl = this.BillGrid;
            this.BillGridView.IndicatorWidth = 40;
            this.BillGridView.Name = "gridView2";
            this.BillGridView.OptionsView.ColumnAutoWidth = false;
            this.BillGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.BillGridView.OptionsView.EnableAppearanceOddRow = true;
            this.BillGridView.OptionsView.ShowGroupPanel = false;
            this.BillGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colStatus, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.BillGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            this.BillGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridBillStatusDisplayText);
            // 
            // colOrderNo
            // 
            this.colOrderNo.FieldName = "Selected";
            this.colOrderNo.Name = "colSelected";
            this.colOrderNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colOrderNo.Visible = true;
            this.colOrderNo.VisibleIndex = 0;
            this.colOrderNo.Width = 20;
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.Caption = "";
            this.colName.FieldName = "BILL_CODE";
            this.colName.Name = "colBILL_CODE";
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 120;
            // 
            // colPicture
            // 
            this.colPicture.AppearanceHeader.Options.UseTextOptions = true;
            this.colPicture.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPicture.Caption = "";
            this.colPicture.FieldName = "CREATE_BY";
            this.colPicture.Name = "colCREATE_BY";
            this.colPicture.OptionsColumn.ReadOnly = true;
            this.colPicture.Visible = true;
            this.colPicture.VisibleIndex = 2;
            this.colPicture.Width = 120;
            // 
            // colRemark
            // 
            this.colRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.Caption = "";
            this.colRemark.FieldName = "SEND_SITE";
            this.colRemark.Name = "colSEND_SITE";
            this.colRemark.OptionsColumn.ReadOnly = true;
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 3;
            this.colRemark.Width = 160;
            // 
            // colStatus
            // 
            this.colStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStatus.Caption = "";
            this.colStatus.FieldName = "BILL_TYPE";
            this.colStatus.Name = "colBILL_TYPE";
            this.colStatus.OptionsColumn.ReadOnly = true;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 4;
            this.colStatus.Width = 200;
            // 
            // colBillType
            // 
            this.colBillType.AppearanceHeader.Options.UseTextOptions = true;
            this.colBillType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBillType.Caption = "";
            this.colBillType.FieldName = "BL_STATUS";
            this.colBillType.Name = "colBL_STATUS";
            this.colBillType.OptionsColumn.ReadOnly = true;
            this.colBillType.Visible = true;
            this.colBillType.VisibleIndex = 5;
            this.colBillType.Width = 200;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.tif,*.tiff,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.ti" +
    "f;*.tiff;*.png";
            this.openFileDialog.Multiselect = true;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.lblCheck);
            this.panelMain.Controls.Add(this.btnClose);
            this.panelMain.Controls.Add(this.btnBrowse);
            this.panelMain.Controls.Add(this.WorkFolderEdit);
            this.panelMain.Controls.Add(this.lblNote);
            this.panelMain.Controls.Add(this.cboSystem);
            this.panelMain.Controls.Add(this.lblOperator);
            this.panelMain.Controls.Add(this.lblBillType);
            this.panelMain.Controls.Add(this.lblDate);
            this.panelMain.Controls.Add(this.cmbStatus);
            this.panelMain.Controls.Add(this.lblUploadStatus);
            this.panelMain.Controls.Add(this.checkedComboBoxColumns);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Location = new System.Drawing.Point(0, 37);
            this.panelMain.Name = "panelSignInput";
            this.panelMain.Size = new System.Drawing.Size(1000, 79);
            this.panelMain.TabIndex = 15;
            // 
            // lblCheck
            // 
            this.lblCheck.Location = new System.Drawing.Point(233, 32);
            this.lblCheck.Name = "labelControl4";
            this.lblCheck.Size = new System.Drawing.Size(60, 14);
            this.lblCheck.TabIndex = 25;
            this.lblCheck.Text = "切图类型：";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(818, 26);
            this.btnClose.Name = "btnLoadPicture";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "加载图片";
            this.btnClose.Click += new System.EventHandler(this.AddThirdBillPictures);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(737, 26);
            this.btnBrowse.Name = "btnSetWorkFloder";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 23;
            this.btnBrowse.Text = "选择文件夹";
            this.btnBrowse.Click += new System.EventHandler(this.InitWorkFolder);
            // 
            // WorkFolderEdit
            // 
            this.WorkFolderEdit.Enabled = false;
            this.WorkFolderEdit.Location = new System.Drawing.Point(509, 29);
            this.WorkFolderEdit.Name = "txtWorkFolder";
            this.WorkFolderEdit.Size = new System.Drawing.Size(222, 20);
            this.WorkFolderEdit.TabIndex = 21;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(443, 32);
            this.lblNote.Name = "lblWorkFolder";
            this.lblNote.Size = new System.Drawing.Size(60, 14);
            this.lblNote.TabIndex = 9;
            this.lblNote.Text = "工作目录：";
            // 
            // cboSystem
            // 
            this.cboSystem.EditValue = "";
            this.cboSystem.Location = new System.Drawing.Point(102, 29);
            this.cboSystem.MenuManager = this.barManager;
            this.cboSystem.Name = "cmbService";
            this.cboSystem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboSystem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSystem.Size = new System.Drawing.Size(123, 20);
            this.cboSystem.TabIndex = 8;
            // 
            // lblOperator
            // 
            this.lblOperator.Location = new System.Drawing.Point(24, 32);
            this.lblOperator.Name = "labelControl3";
            this.lblOperator.Size = new System.Drawing.Size(72, 14);
            this.lblOperator.TabIndex = 7;
            this.lblOperator.Text = "选择服务商：";
            // 
            // lblBillType
            // 
            this.lblBillType.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblBillType.Location = new System.Drawing.Point(155, 9);
            this.lblBillType.Name = "labelControl2";
            this.lblBillType.Size = new System.Drawing.Size(324, 14);
            this.lblBillType.TabIndex = 6;
            this.lblBillType.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(36, 6);
            this.lblDate.Name = "labelControl1";
            this.lblDate.Size = new System.Drawing.Size(60, 14);
            this.lblDate.TabIndex = 5;
            this.lblDate.Text = "线程数量：";
            // 
            // cmbStatus
            // 
            this.cmbStatus.EditValue = "1";
            this.cmbStatus.Location = new System.Drawing.Point(103, 6);
            this.cmbStatus.MenuManager = this.barManager;
            this.cmbStatus.Name = "cmbThreadNo";
            this.cmbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbStatus.Size = new System.Drawing.Size(46, 20);
            this.cmbStatus.TabIndex = 4;
            // 
            // lblUploadStatus
            // 
            this.lblUploadStatus.Location = new System.Drawing.Point(24, 59);
            this.lblUploadStatus.Name = "lblUploadStatus";
            this.lblUploadStatus.Size = new System.Drawing.Size(48, 14);
            this.lblUploadStatus.TabIndex = 1;
            this.lblUploadStatus.Text = "操作状态";
            // 
            // checkedComboBoxColumns
            // 
            this.checkedComboBoxColumns.EditValue = "1";
            this.checkedComboBoxColumns.Location = new System.Drawing.Point(309, 29);
            this.checkedComboBoxColumns.MenuManager = this.barManager;
            this.checkedComboBoxColumns.Name = "cmbPicType";
            this.checkedComboBoxColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxColumns.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("0", "寄件人"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "收件人（推荐）", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "增值服务（推荐有费用面单）")});
            this.checkedComboBoxColumns.Size = new System.Drawing.Size(123, 20);
            this.checkedComboBoxColumns.TabIndex = 26;
            // 
            // FrmOtherBill
            // 
            this.ClientSize = new System.Drawing.Size(1020, 561);
            this.Controls.Add(this.BillGrid);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.autoHideContainer);
            this.Controls.Add(this.dockLeft);
            this.Controls.Add(this.dockRight);
            this.Controls.Add(this.dockBottom);
            this.Controls.Add(this.dockTop);
            this.Name = "FrmOtherBill";
            this.Text = "第三方录单";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.autoHideContainer.ResumeLayout(false);
            this.dockPanel.ResumeLayout(false);
            this.dockContainer.ResumeLayout(false);
            this.dockContainer.PerformLayout();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BillGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WorkFolderEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSystem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxColumns.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraEditors.LabelControl lblUploadStatus;
    }
}
