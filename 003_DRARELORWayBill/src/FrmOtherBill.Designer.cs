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
            this.AddButton = new DevExpress.XtraBars.BarButtonItem();
            this.EditButton = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.CancelUploadButton = new DevExpress.XtraBars.BarButtonItem();
            this.RefreshButton = new DevExpress.XtraBars.BarButtonItem();
            this.UploadServerButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportDataMenu = new DevExpress.XtraBars.BarSubItem();
            this.ExportWordButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportPdfButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportCsvButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportXlsButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportHtmlButton = new DevExpress.XtraBars.BarButtonItem();
            this.BugButton = new DevExpress.XtraBars.BarButtonItem();
            this.CheckNetworkButton = new DevExpress.XtraBars.BarButtonItem();
            this.dockTop = new DevExpress.XtraBars.BarDockControl();
            this.dockBottom = new DevExpress.XtraBars.BarDockControl();
            this.dockLeft = new DevExpress.XtraBars.BarDockControl();
            this.dockRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.components);
            this.autoHideContainer = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.resizerLink = new System.Windows.Forms.LinkLabel();
            this.tip1Label = new System.Windows.Forms.Label();
            this.tip2Label = new System.Windows.Forms.Label();
            this.qqLink = new System.Windows.Forms.LinkLabel();
            this.tip3Label = new System.Windows.Forms.Label();
            this.tip4Label = new System.Windows.Forms.Label();
            this.tip5Label = new System.Windows.Forms.Label();
            this.SaveServerButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportButton = new DevExpress.XtraBars.BarButtonItem();
            this.ImportButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportXlsxButton = new DevExpress.XtraBars.BarButtonItem();
            this.btnSubOne = new DevExpress.XtraBars.BarButtonItem();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.BillGrid = new DevExpress.XtraGrid.GridControl();
            this.BillGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreateBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendSite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBlStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            this.lblCutType = new DevExpress.XtraEditors.LabelControl();
            this.btnLoadPicture = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetWorkFolder = new DevExpress.XtraEditors.SimpleButton();
            this.WorkFolderEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblWorkFolder = new DevExpress.XtraEditors.LabelControl();
            this.cboService = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblService = new DevExpress.XtraEditors.LabelControl();
            this.lblThreadHint = new DevExpress.XtraEditors.LabelControl();
            this.lblThreadCount = new DevExpress.XtraEditors.LabelControl();
            this.cmbThreadCount = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblUploadStatus = new DevExpress.XtraEditors.LabelControl();
            this.checkedComboBoxPicType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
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
            ((System.ComponentModel.ISupportInitialize)(this.cboService.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbThreadCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxPicType.Properties)).BeginInit();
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
            this.AddButton,
            this.EditButton,
            this.DeleteButton,
            this.RefreshButton,
            this.SaveServerButton,
            this.ExportButton,
            this.ImportButton,
            this.CancelUploadButton,
            this.UploadServerButton,
            this.ExportWordButton,
            this.ExportPdfButton,
            this.ExportCsvButton,
            this.ExportXlsButton,
            this.ExportXlsxButton,
            this.ExportHtmlButton,
            this.BugButton,
            this.ExportDataMenu,
            this.btnSubOne,
            this.CheckNetworkButton});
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.AddButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.EditButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.DeleteButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.CancelUploadButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.RefreshButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.UploadServerButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ExportDataMenu, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BugButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.CheckNetworkButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.toolbar.OptionsBar.AllowQuickCustomization = false;
            this.toolbar.OptionsBar.UseWholeRow = true;
            this.toolbar.Text = "工具";
            // 
            // AddButton
            // 
            this.AddButton.Caption = "";
            this.AddButton.Description = "F3";
            this.AddButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.AddButton.Id = 0;
            this.AddButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.AddButton.Name = "btnAdd";
            this.AddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadPictures);
            // 
            // EditButton
            // 
            this.EditButton.Caption = "";
            this.EditButton.Description = "Ctrl+E";
            this.EditButton.Enabled = false;
            this.EditButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.EditButton.Id = 1;
            this.EditButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.EditButton.Name = "btnEdit";
            this.EditButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.EditButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnNoOpClick);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Caption = "";
            this.DeleteButton.Description = "Delete";
            this.DeleteButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.DeleteButton.Id = 2;
            this.DeleteButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.DeleteButton.Name = "btnDelete";
            this.DeleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteSelectedRecords);
            // 
            // CancelUploadButton
            // 
            this.CancelUploadButton.Caption = "";
            this.CancelUploadButton.Description = "Ctrl+Q";
            this.CancelUploadButton.Enabled = false;
            this.CancelUploadButton.Glyph = GetPageCancelIcon();
            this.CancelUploadButton.Id = 10;
            this.CancelUploadButton.Name = "btnCancel";
            this.CancelUploadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UpdateButtonStates);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Caption = "";
            this.RefreshButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.RefreshButton.Id = 3;
            this.RefreshButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.RefreshButton.Name = "btnRefresh";
            this.RefreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadPictureRecords);
            // 
            // UploadServerButton
            // 
            this.UploadServerButton.Caption = "";
            this.UploadServerButton.Description = "F2";
            this.UploadServerButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.UploadServerButton.Id = 3;
            this.UploadServerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeGlyph")));
            this.UploadServerButton.Name = "btnSave";
            this.UploadServerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadPictures2);
            // 
            // ExportDataMenu
            // 
            this.ExportDataMenu.Caption = "";
            this.ExportDataMenu.Glyph = GetExportIcon();
            this.ExportDataMenu.Id = 20;
            this.ExportDataMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportWordButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportPdfButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportCsvButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportXlsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportHtmlButton)});
            this.ExportDataMenu.Name = "btnExportData";
            // 
            // ExportWordButton
            // 
            this.ExportWordButton.Caption = "";
            this.ExportWordButton.Enabled = false;
            this.ExportWordButton.Glyph = GetWordIcon();
            this.ExportWordButton.Id = 10;
            this.ExportWordButton.Name = "btnExportWord";
            this.ExportWordButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ExportWordButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToWord);
            // 
            // ExportPdfButton
            // 
            this.ExportPdfButton.Caption = "";
            this.ExportPdfButton.Enabled = false;
            this.ExportPdfButton.Glyph = GetPdfIcon();
            this.ExportPdfButton.Id = 11;
            this.ExportPdfButton.Name = "btnExportPDF";
            this.ExportPdfButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ExportPdfButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet1);
            // 
            // ExportCsvButton
            // 
            this.ExportCsvButton.Caption = "";
            this.ExportCsvButton.Glyph = GetCsvIcon();
            this.ExportCsvButton.Id = 12;
            this.ExportCsvButton.Name = "btnExportCSV";
            this.ExportCsvButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet2);
            // 
            // ExportXlsButton
            // 
            this.ExportXlsButton.Caption = "";
            this.ExportXlsButton.Glyph = GetExcel2013Icon021();
            this.ExportXlsButton.Id = 13;
            this.ExportXlsButton.Name = "btnExportExcelForxls";
            this.ExportXlsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet3);
            // 
            // ExportHtmlButton
            // 
            this.ExportHtmlButton.Caption = "";
            this.ExportHtmlButton.Glyph = GetHtmlIcon();
            this.ExportHtmlButton.Id = 15;
            this.ExportHtmlButton.Name = "btnExportHTML";
            this.ExportHtmlButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet5);
            // 
            // BugButton
            // 
            this.BugButton.Caption = "";
            this.BugButton.Description = "CTRL+B";
            this.BugButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.BugButton.Id = 18;
            this.BugButton.Name = "btnBug";
            this.BugButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowHelp);
            // 
            // CheckNetworkButton
            // 
            this.CheckNetworkButton.Caption = "";
            this.CheckNetworkButton.Id = 22;
            this.CheckNetworkButton.Name = "btnCheckNetWork";
            this.CheckNetworkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowVersionInfo);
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
            this.dockContainer.Controls.Add(this.resizerLink);
            this.dockContainer.Controls.Add(this.tip1Label);
            this.dockContainer.Controls.Add(this.tip2Label);
            this.dockContainer.Controls.Add(this.qqLink);
            this.dockContainer.Controls.Add(this.tip3Label);
            this.dockContainer.Controls.Add(this.tip4Label);
            this.dockContainer.Controls.Add(this.tip5Label);
            this.dockContainer.Location = new System.Drawing.Point(4, 23);
            this.dockContainer.Name = "dockPanel2_Container";
            this.dockContainer.Size = new System.Drawing.Size(249, 497);
            this.dockContainer.TabIndex = 0;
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
            this.resizerLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenImageResizer);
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
            this.qqLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenQqChat);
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
            this.tip5Label.Size = new System.Drawing.Size(231, 14);
            this.tip5Label.TabIndex = 5;
            this.tip5Label.Text = "5.系统负责人电话：000-0000 0000-0000";
            // 
            // SaveServerButton
            // 
            this.SaveServerButton.Caption = "";
            this.SaveServerButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.SaveServerButton.Id = 8;
            this.SaveServerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.SaveServerButton.Name = "btnSave1";
            // 
            // ExportButton
            // 
            this.ExportButton.Caption = "";
            this.ExportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.ExportButton.Id = 4;
            this.ExportButton.Name = "btnExport";
            // 
            // ImportButton
            // 
            this.ImportButton.Caption = "";
            this.ImportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.ImportButton.Id = 5;
            this.ImportButton.Name = "btnImport1";
            // 
            // ExportXlsxButton
            // 
            this.ExportXlsxButton.Caption = "";
            this.ExportXlsxButton.Glyph = GetExcel2013Icon01();
            this.ExportXlsxButton.Id = 14;
            this.ExportXlsxButton.Name = "btnExcelForxlsx";
            this.ExportXlsxButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportSheet4);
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
            this.menuDelete,
            this.menuSeparator,
            this.menuRefresh});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // menuDelete
            // 
            this.menuDelete.Image = GetShapeSquareDeleteIcon();
            this.menuDelete.Name = "tsmDelete";
            this.menuDelete.Size = new System.Drawing.Size(100, 22);
            this.menuDelete.Text = "删除";
            this.menuDelete.Click += new System.EventHandler(this.RaiseLoadClick);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "toolStripSeparator1";
            this.menuSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // menuRefresh
            // 
            this.menuRefresh.Image = GetArrowRefreshSmallIcon();
            this.menuRefresh.Name = "tsmRefresh";
            this.menuRefresh.Size = new System.Drawing.Size(100, 22);
            this.menuRefresh.Text = "刷新";
            this.menuRefresh.Click += new System.EventHandler(this.OnRefreshClick);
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
            this.colSelected,
            this.colBillCode,
            this.colCreateBy,
            this.colSendSite,
            this.colBillType,
            this.colBlStatus});
            this.BillGridView.GridControl = this.BillGrid;
            this.BillGridView.IndicatorWidth = 40;
            this.BillGridView.Name = "gridView2";
            this.BillGridView.OptionsView.ColumnAutoWidth = false;
            this.BillGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.BillGridView.OptionsView.EnableAppearanceOddRow = true;
            this.BillGridView.OptionsView.ShowGroupPanel = false;
            this.BillGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colBillType, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.BillGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            this.BillGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridBillStatusDisplayText);
            // 
            // colSelected
            // 
            this.colSelected.FieldName = "Selected";
            this.colSelected.Name = "colSelected";
            this.colSelected.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colSelected.Visible = true;
            this.colSelected.VisibleIndex = 0;
            this.colSelected.Width = 20;
            // 
            // colBillCode
            // 
            this.colBillCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colBillCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBillCode.Caption = "";
            this.colBillCode.FieldName = "BILL_CODE";
            this.colBillCode.Name = "colBILL_CODE";
            this.colBillCode.OptionsColumn.ReadOnly = true;
            this.colBillCode.Visible = true;
            this.colBillCode.VisibleIndex = 1;
            this.colBillCode.Width = 120;
            // 
            // colCreateBy
            // 
            this.colCreateBy.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreateBy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreateBy.Caption = "";
            this.colCreateBy.FieldName = "CREATE_BY";
            this.colCreateBy.Name = "colCREATE_BY";
            this.colCreateBy.OptionsColumn.ReadOnly = true;
            this.colCreateBy.Visible = true;
            this.colCreateBy.VisibleIndex = 2;
            this.colCreateBy.Width = 120;
            // 
            // colSendSite
            // 
            this.colSendSite.AppearanceHeader.Options.UseTextOptions = true;
            this.colSendSite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSendSite.Caption = "";
            this.colSendSite.FieldName = "SEND_SITE";
            this.colSendSite.Name = "colSEND_SITE";
            this.colSendSite.OptionsColumn.ReadOnly = true;
            this.colSendSite.Visible = true;
            this.colSendSite.VisibleIndex = 3;
            this.colSendSite.Width = 160;
            // 
            // colBillType
            // 
            this.colBillType.AppearanceHeader.Options.UseTextOptions = true;
            this.colBillType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBillType.Caption = "";
            this.colBillType.FieldName = "BILL_TYPE";
            this.colBillType.Name = "colBILL_TYPE";
            this.colBillType.OptionsColumn.ReadOnly = true;
            this.colBillType.Visible = true;
            this.colBillType.VisibleIndex = 4;
            this.colBillType.Width = 200;
            // 
            // colBlStatus
            // 
            this.colBlStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colBlStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBlStatus.Caption = "";
            this.colBlStatus.FieldName = "BL_STATUS";
            this.colBlStatus.Name = "colBL_STATUS";
            this.colBlStatus.OptionsColumn.ReadOnly = true;
            this.colBlStatus.Visible = true;
            this.colBlStatus.VisibleIndex = 5;
            this.colBlStatus.Width = 200;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.tif,*.tiff,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.ti" +
    "f;*.tiff;*.png";
            this.openFileDialog.Multiselect = true;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.lblCutType);
            this.panelMain.Controls.Add(this.btnLoadPicture);
            this.panelMain.Controls.Add(this.btnSetWorkFolder);
            this.panelMain.Controls.Add(this.WorkFolderEdit);
            this.panelMain.Controls.Add(this.lblWorkFolder);
            this.panelMain.Controls.Add(this.cboService);
            this.panelMain.Controls.Add(this.lblService);
            this.panelMain.Controls.Add(this.lblThreadHint);
            this.panelMain.Controls.Add(this.lblThreadCount);
            this.panelMain.Controls.Add(this.cmbThreadCount);
            this.panelMain.Controls.Add(this.lblUploadStatus);
            this.panelMain.Controls.Add(this.checkedComboBoxPicType);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Location = new System.Drawing.Point(0, 37);
            this.panelMain.Name = "panelSignInput";
            this.panelMain.Size = new System.Drawing.Size(1000, 79);
            this.panelMain.TabIndex = 15;
            // 
            // lblCutType
            // 
            this.lblCutType.Location = new System.Drawing.Point(233, 32);
            this.lblCutType.Name = "labelControl4";
            this.lblCutType.Size = new System.Drawing.Size(60, 14);
            this.lblCutType.TabIndex = 25;
            this.lblCutType.Text = "切图类型：";
            // 
            // btnLoadPicture
            // 
            this.btnLoadPicture.Location = new System.Drawing.Point(818, 26);
            this.btnLoadPicture.Name = "btnLoadPicture";
            this.btnLoadPicture.Size = new System.Drawing.Size(75, 23);
            this.btnLoadPicture.TabIndex = 24;
            this.btnLoadPicture.Text = "加载图片";
            this.btnLoadPicture.Click += new System.EventHandler(this.AddThirdBillPictures);
            // 
            // btnSetWorkFolder
            // 
            this.btnSetWorkFolder.Location = new System.Drawing.Point(737, 26);
            this.btnSetWorkFolder.Name = "btnSetWorkFloder";
            this.btnSetWorkFolder.Size = new System.Drawing.Size(75, 23);
            this.btnSetWorkFolder.TabIndex = 23;
            this.btnSetWorkFolder.Text = "选择文件夹";
            this.btnSetWorkFolder.Click += new System.EventHandler(this.InitWorkFolder);
            // 
            // WorkFolderEdit
            // 
            this.WorkFolderEdit.Enabled = false;
            this.WorkFolderEdit.Location = new System.Drawing.Point(509, 29);
            this.WorkFolderEdit.Name = "txtWorkFolder";
            this.WorkFolderEdit.Size = new System.Drawing.Size(222, 20);
            this.WorkFolderEdit.TabIndex = 21;
            // 
            // lblWorkFolder
            // 
            this.lblWorkFolder.Location = new System.Drawing.Point(443, 32);
            this.lblWorkFolder.Name = "lblWorkFolder";
            this.lblWorkFolder.Size = new System.Drawing.Size(60, 14);
            this.lblWorkFolder.TabIndex = 9;
            this.lblWorkFolder.Text = "工作目录：";
            // 
            // cboService
            // 
            this.cboService.EditValue = "";
            this.cboService.Location = new System.Drawing.Point(102, 29);
            this.cboService.MenuManager = this.barManager;
            this.cboService.Name = "cmbService";
            this.cboService.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboService.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboService.Size = new System.Drawing.Size(123, 20);
            this.cboService.TabIndex = 8;
            // 
            // lblService
            // 
            this.lblService.Location = new System.Drawing.Point(24, 32);
            this.lblService.Name = "labelControl3";
            this.lblService.Size = new System.Drawing.Size(72, 14);
            this.lblService.TabIndex = 7;
            this.lblService.Text = "选择服务商：";
            // 
            // lblThreadHint
            // 
            this.lblThreadHint.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblThreadHint.Location = new System.Drawing.Point(155, 9);
            this.lblThreadHint.Name = "labelControl2";
            this.lblThreadHint.Size = new System.Drawing.Size(324, 14);
            this.lblThreadHint.TabIndex = 6;
            this.lblThreadHint.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
            // 
            // lblThreadCount
            // 
            this.lblThreadCount.Location = new System.Drawing.Point(36, 6);
            this.lblThreadCount.Name = "labelControl1";
            this.lblThreadCount.Size = new System.Drawing.Size(60, 14);
            this.lblThreadCount.TabIndex = 5;
            this.lblThreadCount.Text = "线程数量：";
            // 
            // cmbThreadCount
            // 
            this.cmbThreadCount.EditValue = "1";
            this.cmbThreadCount.Location = new System.Drawing.Point(103, 6);
            this.cmbThreadCount.MenuManager = this.barManager;
            this.cmbThreadCount.Name = "cmbThreadNo";
            this.cmbThreadCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbThreadCount.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbThreadCount.Size = new System.Drawing.Size(46, 20);
            this.cmbThreadCount.TabIndex = 4;
            // 
            // lblUploadStatus
            // 
            this.lblUploadStatus.Location = new System.Drawing.Point(24, 59);
            this.lblUploadStatus.Name = "lblUploadStatus";
            this.lblUploadStatus.Size = new System.Drawing.Size(48, 14);
            this.lblUploadStatus.TabIndex = 1;
            this.lblUploadStatus.Text = "操作状态";
            // 
            // checkedComboBoxPicType
            // 
            this.checkedComboBoxPicType.EditValue = "1";
            this.checkedComboBoxPicType.Location = new System.Drawing.Point(309, 29);
            this.checkedComboBoxPicType.MenuManager = this.barManager;
            this.checkedComboBoxPicType.Name = "cmbPicType";
            this.checkedComboBoxPicType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxPicType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("0", "寄件人"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "收件人（推荐）", System.Windows.Forms.CheckState.Checked),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "增值服务（推荐有费用面单）")});
            this.checkedComboBoxPicType.Size = new System.Drawing.Size(123, 20);
            this.checkedComboBoxPicType.TabIndex = 26;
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
            ((System.ComponentModel.ISupportInitialize)(this.cboService.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbThreadCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxPicType.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraEditors.LabelControl lblUploadStatus;
    }
}
