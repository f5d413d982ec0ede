namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片上传录入
    /// </summary>
    public partial class FrmImageUpload : DotNet.WinForm.BaseForm
    {
        #region Designer Generated Code

        /// <summary>
        /// Designer needed Method, do not modify use code editor to change the contents of the method
        /// </summary>
        private void InitializeUploadForm()
        {
            this.Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImageUpload));
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DRARELOR.WayBill.SP_UploadImage), true, true);
            this.MainBarManager = new DevExpress.XtraBars.BarManager(this.Components);
            this.ToolBar = new DevExpress.XtraBars.Bar();
            this.AddButton = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.ClearDataButton = new DevExpress.XtraBars.BarButtonItem();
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
            this.TopDockControl = new DevExpress.XtraBars.BarDockControl();
            this.BottomDockControl = new DevExpress.XtraBars.BarDockControl();
            this.LeftDockControl = new DevExpress.XtraBars.BarDockControl();
            this.RightDockControl = new DevExpress.XtraBars.BarDockControl();
            this.DockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.Components);
            this.NoticeDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.NoticeDockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.Tip5Label = new System.Windows.Forms.Label();
            this.Tip1Label = new System.Windows.Forms.Label();
            this.Tip2Label = new System.Windows.Forms.Label();
            this.Tip3Label = new System.Windows.Forms.Label();
            this.Tip4Label = new System.Windows.Forms.Label();
            this.SaveServerButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportButton = new DevExpress.XtraBars.BarButtonItem();
            this.ImportButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportXlsxButton = new DevExpress.XtraBars.BarButtonItem();
            this.ManualButton = new DevExpress.XtraBars.BarButtonItem();
            this.GridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.RefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureGrid = new DevExpress.XtraGrid.GridControl();
            this.pictureGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SelectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BillCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RecordManColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RecordSiteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PicturePathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DataStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ProgressPanel = new DevExpress.XtraEditors.PanelControl();
            this.BillKindLabel = new DevExpress.XtraEditors.LabelControl();
            this.OcrCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.BillTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.AreaLabel = new DevExpress.XtraEditors.LabelControl();
            this.LoadPictureButton = new DevExpress.XtraEditors.SimpleButton();
            this.SetWorkFolderButton = new DevExpress.XtraEditors.SimpleButton();
            this.txtWorkFolder = new DevExpress.XtraEditors.TextEdit();
            this.WorkFolderLabel = new DevExpress.XtraEditors.LabelControl();
            this.UrlTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ServerLabel = new DevExpress.XtraEditors.LabelControl();
            this.ThreadHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.ThreadCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.ThreadCountCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DeleteUploadedFileCheck = new System.Windows.Forms.CheckBox();
            this.ThumbnailPictureCheck = new System.Windows.Forms.CheckBox();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.MainBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).BeginInit();
            this.NoticeDockPanel.SuspendLayout();
            this.NoticeDockContainer.SuspendLayout();
            this.GridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressPanel)).BeginInit();
            this.ProgressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OcrCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UrlTypeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThreadCountCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // MainBarManager
            // 
            this.MainBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.ToolBar});
            this.MainBarManager.DockControls.Add(this.TopDockControl);
            this.MainBarManager.DockControls.Add(this.BottomDockControl);
            this.MainBarManager.DockControls.Add(this.LeftDockControl);
            this.MainBarManager.DockControls.Add(this.RightDockControl);
            this.MainBarManager.DockManager = this.DockManager;
            this.MainBarManager.Form = this;
            this.MainBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.AddButton,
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
            this.ManualButton,
            this.CheckNetworkButton,
            this.ClearDataButton});
            this.MainBarManager.MaxItemId = 24;
            // 
            // ToolBar
            // 
            this.ToolBar.BarName = "工具";
            this.ToolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.ToolBar.DockCol = 0;
            this.ToolBar.DockRow = 0;
            this.ToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.ToolBar.FloatLocation = new System.Drawing.Point(700, 246);
            this.ToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.AddButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.DeleteButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ClearDataButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.CancelUploadButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.RefreshButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.UploadServerButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ExportDataMenu, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BugButton, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.CheckNetworkButton, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.ToolBar.OptionsBar.AllowQuickCustomization = false;
            this.ToolBar.OptionsBar.UseWholeRow = true;
            this.ToolBar.Text = "工具";
            // 
            // AddButton
            // 
            this.AddButton.Caption = "添加(F3)";
            this.AddButton.Description = "F3";
            this.AddButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.AddButton.Id = 0;
            this.AddButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.AddButton.Name = "btnAdd";
            this.AddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddPicturesClick);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Caption = "删除(Del)";
            this.DeleteButton.Description = "Delete";
            this.DeleteButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.DeleteButton.Id = 2;
            this.DeleteButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.DeleteButton.Name = "btnDelete";
            this.DeleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteSelectedPictures);
            // 
            // ClearDataButton
            // 
            this.ClearDataButton.Caption = "清空数据";
            this.ClearDataButton.Glyph = GetBrushResource();
            this.ClearDataButton.Id = 23;
            this.ClearDataButton.Name = "btnClearData";
            this.ClearDataButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearLocalData);
            // 
            // CancelUploadButton
            // 
            this.CancelUploadButton.Caption = "取消(Q)";
            this.CancelUploadButton.Description = "Ctrl+Q";
            this.CancelUploadButton.Enabled = false;
            this.CancelUploadButton.Glyph = GetPageCancelIcon();
            this.CancelUploadButton.Id = 10;
            this.CancelUploadButton.Name = "btnCancel";
            this.CancelUploadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.StartUpload);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Caption = "刷新(F5)";
            this.RefreshButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.RefreshButton.Id = 3;
            this.RefreshButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.RefreshButton.Name = "btnRefresh";
            this.RefreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadPictureRecords);
            // 
            // UploadServerButton
            // 
            this.UploadServerButton.Caption = "上传服务器(F2)";
            this.UploadServerButton.Description = "F2";
            this.UploadServerButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.UploadServerButton.Id = 3;
            this.UploadServerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeGlyph")));
            this.UploadServerButton.Name = "btnSave";
            this.UploadServerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadBillPictures);
            // 
            // ExportDataMenu
            // 
            this.ExportDataMenu.Caption = "导出";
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
            this.ExportWordButton.Caption = "Word";
            this.ExportWordButton.Enabled = false;
            this.ExportWordButton.Glyph = GetPageWhiteWordIcon();
            this.ExportWordButton.Id = 10;
            this.ExportWordButton.Name = "btnExportWord";
            this.ExportWordButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ExportWordButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportPictureList);
            // 
            // ExportPdfButton
            // 
            this.ExportPdfButton.Caption = "PDF";
            this.ExportPdfButton.Enabled = false;
            this.ExportPdfButton.Glyph = GetPdfIcon();
            this.ExportPdfButton.Id = 11;
            this.ExportPdfButton.Name = "btnExportPDF";
            this.ExportPdfButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ExportPdfButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat1);
            // 
            // ExportCsvButton
            // 
            this.ExportCsvButton.Caption = "CSV";
            this.ExportCsvButton.Glyph = GetCsvIcon();
            this.ExportCsvButton.Id = 12;
            this.ExportCsvButton.Name = "btnExportCSV";
            this.ExportCsvButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat2);
            // 
            // ExportXlsButton
            // 
            this.ExportXlsButton.Caption = "Excel(xls)";
            this.ExportXlsButton.Glyph = GetExcel2013Icon();
            this.ExportXlsButton.Id = 13;
            this.ExportXlsButton.Name = "btnExportExcelForxls";
            this.ExportXlsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat3);
            // 
            // ExportHtmlButton
            // 
            this.ExportHtmlButton.Caption = "HTML";
            this.ExportHtmlButton.Glyph = GetHtmlIcon();
            this.ExportHtmlButton.Id = 15;
            this.ExportHtmlButton.Name = "btnExportHTML";
            this.ExportHtmlButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat5);
            // 
            // BugButton
            // 
            this.BugButton.Caption = "Bug反馈(B)";
            this.BugButton.Description = "CTRL+B";
            this.BugButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.BugButton.Id = 18;
            this.BugButton.Name = "btnBug";
            this.BugButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSettingsItemClick);
            // 
            // CheckNetworkButton
            // 
            this.CheckNetworkButton.Caption = "检查网络";
            this.CheckNetworkButton.Id = 22;
            this.CheckNetworkButton.Name = "btnCheckNetWork";
            this.CheckNetworkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowStatusMessage);
            // 
            // TopDockControl
            // 
            this.TopDockControl.CausesValidation = false;
            this.TopDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopDockControl.Location = new System.Drawing.Point(0, 0);
            this.TopDockControl.Size = new System.Drawing.Size(1020, 37);
            // 
            // BottomDockControl
            // 
            this.BottomDockControl.CausesValidation = false;
            this.BottomDockControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomDockControl.Location = new System.Drawing.Point(0, 561);
            this.BottomDockControl.Size = new System.Drawing.Size(1020, 0);
            // 
            // LeftDockControl
            // 
            this.LeftDockControl.CausesValidation = false;
            this.LeftDockControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftDockControl.Location = new System.Drawing.Point(0, 37);
            this.LeftDockControl.Size = new System.Drawing.Size(0, 524);
            // 
            // RightDockControl
            // 
            this.RightDockControl.CausesValidation = false;
            this.RightDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightDockControl.Location = new System.Drawing.Point(1020, 37);
            this.RightDockControl.Size = new System.Drawing.Size(0, 524);
            // 
            // DockManager
            // 
            this.DockManager.Form = this;
            this.DockManager.MenuManager = this.MainBarManager;
            this.DockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.NoticeDockPanel});
            this.DockManager.SnapControl = null;
            this.DockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // NoticeDockPanel
            // 
            this.NoticeDockPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.NoticeDockPanel.Appearance.Options.UseBackColor = true;
            this.NoticeDockPanel.Controls.Add(this.NoticeDockContainer);
            this.NoticeDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.NoticeDockPanel.ID = new System.Guid("a242c38e-1d80-4fe6-b460-b7f05fabf586");
            this.NoticeDockPanel.Location = new System.Drawing.Point(763, 37);
            this.NoticeDockPanel.Name = "dockPanel2";
            this.NoticeDockPanel.OriginalSize = new System.Drawing.Size(257, 200);
            this.NoticeDockPanel.Size = new System.Drawing.Size(257, 524);
            this.NoticeDockPanel.Text = "录单图片注意事项";
            // 
            // NoticeDockContainer
            // 
            this.NoticeDockContainer.Controls.Add(this.Tip5Label);
            this.NoticeDockContainer.Controls.Add(this.Tip1Label);
            this.NoticeDockContainer.Controls.Add(this.Tip2Label);
            this.NoticeDockContainer.Controls.Add(this.Tip3Label);
            this.NoticeDockContainer.Controls.Add(this.Tip4Label);
            this.NoticeDockContainer.Location = new System.Drawing.Point(4, 23);
            this.NoticeDockContainer.Name = "dockPanel2_Container";
            this.NoticeDockContainer.Size = new System.Drawing.Size(249, 497);
            this.NoticeDockContainer.TabIndex = 0;
            // 
            // Tip5Label
            // 
            this.Tip5Label.AutoSize = true;
            this.Tip5Label.BackColor = System.Drawing.Color.White;
            this.Tip5Label.Location = new System.Drawing.Point(3, 129);
            this.Tip5Label.Name = "label4";
            this.Tip5Label.Size = new System.Drawing.Size(159, 14);
            this.Tip5Label.TabIndex = 8;
            this.Tip5Label.Text = "5.QQ讨论群号：100000001";
            // 
            // Tip1Label
            // 
            this.Tip1Label.AutoSize = true;
            this.Tip1Label.BackColor = System.Drawing.Color.White;
            this.Tip1Label.Location = new System.Drawing.Point(3, 13);
            this.Tip1Label.Name = "label1";
            this.Tip1Label.Size = new System.Drawing.Size(162, 14);
            this.Tip1Label.TabIndex = 1;
            this.Tip1Label.Text = "1.录单图片名称必须是运单号";
            // 
            // Tip2Label
            // 
            this.Tip2Label.AutoSize = true;
            this.Tip2Label.BackColor = System.Drawing.Color.White;
            this.Tip2Label.Location = new System.Drawing.Point(3, 41);
            this.Tip2Label.Name = "label2";
            this.Tip2Label.Size = new System.Drawing.Size(138, 14);
            this.Tip2Label.TabIndex = 2;
            this.Tip2Label.Text = "2.必须符合Northwind面单规则";
            // 
            // Tip3Label
            // 
            this.Tip3Label.AutoSize = true;
            this.Tip3Label.BackColor = System.Drawing.Color.White;
            this.Tip3Label.Location = new System.Drawing.Point(3, 72);
            this.Tip3Label.Name = "label3";
            this.Tip3Label.Size = new System.Drawing.Size(173, 14);
            this.Tip3Label.TabIndex = 3;
            this.Tip3Label.Text = "3.录单图片大小不可超过100KB";
            // 
            // Tip4Label
            // 
            this.Tip4Label.AutoSize = true;
            this.Tip4Label.BackColor = System.Drawing.Color.White;
            this.Tip4Label.Location = new System.Drawing.Point(3, 100);
            this.Tip4Label.Name = "label12";
            this.Tip4Label.Size = new System.Drawing.Size(178, 14);
            this.Tip4Label.TabIndex = 5;
            this.Tip4Label.Text = "4.系统负责人QQ：100000002";
            // 
            // SaveServerButton
            // 
            this.SaveServerButton.Caption = "保存服务器";
            this.SaveServerButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.SaveServerButton.Id = 8;
            this.SaveServerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.SaveServerButton.Name = "btnSave1";
            // 
            // ExportButton
            // 
            this.ExportButton.Caption = "导出";
            this.ExportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.ExportButton.Id = 4;
            this.ExportButton.Name = "btnExport";
            // 
            // ImportButton
            // 
            this.ImportButton.Caption = "导入";
            this.ImportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.ImportButton.Id = 5;
            this.ImportButton.Name = "btnImport1";
            // 
            // ExportXlsxButton
            // 
            this.ExportXlsxButton.Caption = "Excel(xlsx)";
            this.ExportXlsxButton.Glyph = GetExcel2013IconAlt();
            this.ExportXlsxButton.Id = 14;
            this.ExportXlsxButton.Name = "btnExcelForxlsx";
            this.ExportXlsxButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat4);
            // 
            // ManualButton
            // 
            this.ManualButton.Caption = "barButtonItem1";
            this.ManualButton.Id = 21;
            this.ManualButton.Name = "barButtonItem1";
            // 
            // GridContextMenu
            // 
            this.GridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteMenuItem,
            this.toolStripSeparator1,
            this.RefreshMenuItem});
            this.GridContextMenu.Name = "contextMenuStrip1";
            this.GridContextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Image = GetShapeSquareDeleteIcon();
            this.DeleteMenuItem.Name = "tsmDelete";
            this.DeleteMenuItem.Size = new System.Drawing.Size(100, 22);
            this.DeleteMenuItem.Text = "删除";
            this.DeleteMenuItem.Click += new System.EventHandler(this.TriggerDeleteItem);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // RefreshMenuItem
            // 
            this.RefreshMenuItem.Image = GetArrowRefreshSmallIcon();
            this.RefreshMenuItem.Name = "tsmRefresh";
            this.RefreshMenuItem.Size = new System.Drawing.Size(100, 22);
            this.RefreshMenuItem.Text = "刷新";
            this.RefreshMenuItem.Click += new System.EventHandler(this.RefreshPictureList);
            // 
            // pictureGrid
            // 
            this.pictureGrid.ContextMenuStrip = this.GridContextMenu;
            this.pictureGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureGrid.Location = new System.Drawing.Point(0, 125);
            this.pictureGrid.MainView = this.pictureGridView;
            this.pictureGrid.Name = "gridFile";
            this.pictureGrid.Size = new System.Drawing.Size(763, 436);
            this.pictureGrid.TabIndex = 8;
            this.pictureGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pictureGridView});
            // 
            // pictureGridView
            // 
            this.pictureGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SelectColumn,
            this.BillCodeColumn,
            this.RecordManColumn,
            this.RecordSiteColumn,
            this.PicturePathColumn,
            this.DataStateColumn});
            this.pictureGridView.GridControl = this.pictureGrid;
            this.pictureGridView.IndicatorWidth = 40;
            this.pictureGridView.Name = "gridView2";
            this.pictureGridView.OptionsView.ColumnAutoWidth = false;
            this.pictureGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.pictureGridView.OptionsView.EnableAppearanceOddRow = true;
            this.pictureGridView.OptionsView.ShowGroupPanel = false;
            this.pictureGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            // 
            // SelectColumn
            // 
            this.SelectColumn.FieldName = "Selected";
            this.SelectColumn.Name = "colSelected";
            this.SelectColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.SelectColumn.Visible = true;
            this.SelectColumn.VisibleIndex = 0;
            this.SelectColumn.Width = 20;
            // 
            // BillCodeColumn
            // 
            this.BillCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.BillCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.BillCodeColumn.Caption = "运单编号";
            this.BillCodeColumn.FieldName = "BILL_CODE";
            this.BillCodeColumn.Name = "colBILL_CODE";
            this.BillCodeColumn.OptionsColumn.ReadOnly = true;
            this.BillCodeColumn.Visible = true;
            this.BillCodeColumn.VisibleIndex = 1;
            this.BillCodeColumn.Width = 120;
            // 
            // RecordManColumn
            // 
            this.RecordManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.RecordManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RecordManColumn.Caption = "录入人";
            this.RecordManColumn.FieldName = "RECORD_MAN";
            this.RecordManColumn.Name = "colRECORD_MAN";
            this.RecordManColumn.OptionsColumn.ReadOnly = true;
            this.RecordManColumn.Visible = true;
            this.RecordManColumn.VisibleIndex = 2;
            this.RecordManColumn.Width = 120;
            // 
            // RecordSiteColumn
            // 
            this.RecordSiteColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.RecordSiteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.RecordSiteColumn.Caption = "录入网点";
            this.RecordSiteColumn.FieldName = "RECORD_SITE";
            this.RecordSiteColumn.Name = "colRECORD_SITE";
            this.RecordSiteColumn.OptionsColumn.ReadOnly = true;
            this.RecordSiteColumn.Visible = true;
            this.RecordSiteColumn.VisibleIndex = 3;
            this.RecordSiteColumn.Width = 160;
            // 
            // PicturePathColumn
            // 
            this.PicturePathColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.PicturePathColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PicturePathColumn.Caption = "文件路径";
            this.PicturePathColumn.FieldName = "PICTURE_PATH";
            this.PicturePathColumn.Name = "colPICTURE_PATH";
            this.PicturePathColumn.OptionsColumn.ReadOnly = true;
            this.PicturePathColumn.Visible = true;
            this.PicturePathColumn.VisibleIndex = 4;
            this.PicturePathColumn.Width = 200;
            // 
            // DataStateColumn
            // 
            this.DataStateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.DataStateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DataStateColumn.Caption = "状态";
            this.DataStateColumn.FieldName = "DATA_STATE";
            this.DataStateColumn.Name = "colDATA_STATE";
            this.DataStateColumn.OptionsColumn.ReadOnly = true;
            this.DataStateColumn.Visible = true;
            this.DataStateColumn.VisibleIndex = 5;
            this.DataStateColumn.Width = 200;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.tif,*.tiff,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff;*.png";
            this.openFileDialog.Multiselect = true;
            // 
            // ProgressPanel
            // 
            this.ProgressPanel.Controls.Add(this.BillKindLabel);
            this.ProgressPanel.Controls.Add(this.OcrCombo);
            this.ProgressPanel.Controls.Add(this.BillTypeLabel);
            this.ProgressPanel.Controls.Add(this.AreaLabel);
            this.ProgressPanel.Controls.Add(this.LoadPictureButton);
            this.ProgressPanel.Controls.Add(this.SetWorkFolderButton);
            this.ProgressPanel.Controls.Add(this.txtWorkFolder);
            this.ProgressPanel.Controls.Add(this.WorkFolderLabel);
            this.ProgressPanel.Controls.Add(this.UrlTypeCombo);
            this.ProgressPanel.Controls.Add(this.ServerLabel);
            this.ProgressPanel.Controls.Add(this.ThreadHintLabel);
            this.ProgressPanel.Controls.Add(this.ThreadCountLabel);
            this.ProgressPanel.Controls.Add(this.ThreadCountCombo);
            this.ProgressPanel.Controls.Add(this.DeleteUploadedFileCheck);
            this.ProgressPanel.Controls.Add(this.ThumbnailPictureCheck);
            this.ProgressPanel.Controls.Add(this.statusLabel);
            this.ProgressPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ProgressPanel.Location = new System.Drawing.Point(0, 37);
            this.ProgressPanel.Name = "panelSignInput";
            this.ProgressPanel.Size = new System.Drawing.Size(763, 88);
            this.ProgressPanel.TabIndex = 15;
            // 
            // BillKindLabel
            // 
            this.BillKindLabel.Location = new System.Drawing.Point(117, 36);
            this.BillKindLabel.Name = "labelControl6";
            this.BillKindLabel.Size = new System.Drawing.Size(48, 14);
            this.BillKindLabel.TabIndex = 41;
            this.BillKindLabel.Text = "机打面单";
            // 
            // OcrCombo
            // 
            this.OcrCombo.EditValue = "机打";
            this.OcrCombo.Location = new System.Drawing.Point(193, 122);
            this.OcrCombo.MenuManager = this.MainBarManager;
            this.OcrCombo.Name = "OCR";
            this.OcrCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OcrCombo.Properties.Items.AddRange(new object[] {
            "机打",
            "手写"});
            this.OcrCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.OcrCombo.Size = new System.Drawing.Size(47, 20);
            this.OcrCombo.TabIndex = 40;
            // 
            // BillTypeLabel
            // 
            this.BillTypeLabel.Location = new System.Drawing.Point(56, 36);
            this.BillTypeLabel.Name = "labelControl5";
            this.BillTypeLabel.Size = new System.Drawing.Size(60, 14);
            this.BillTypeLabel.TabIndex = 39;
            this.BillTypeLabel.Text = "面单类型：";
            // 
            // AreaLabel
            // 
            this.AreaLabel.Location = new System.Drawing.Point(141, 183);
            this.AreaLabel.Name = "labelControl4";
            this.AreaLabel.Size = new System.Drawing.Size(24, 14);
            this.AreaLabel.TabIndex = 38;
            this.AreaLabel.Text = "上海";
            // 
            // LoadPictureButton
            // 
            this.LoadPictureButton.Location = new System.Drawing.Point(552, 31);
            this.LoadPictureButton.Name = "btnLoadPicture";
            this.LoadPictureButton.Size = new System.Drawing.Size(75, 23);
            this.LoadPictureButton.TabIndex = 37;
            this.LoadPictureButton.Text = "加载图片";
            this.LoadPictureButton.Click += new System.EventHandler(this.UploadPictures);
            // 
            // SetWorkFolderButton
            // 
            this.SetWorkFolderButton.Location = new System.Drawing.Point(471, 31);
            this.SetWorkFolderButton.Name = "btnSetWorkFloder";
            this.SetWorkFolderButton.Size = new System.Drawing.Size(75, 23);
            this.SetWorkFolderButton.TabIndex = 36;
            this.SetWorkFolderButton.Text = "选择文件夹";
            this.SetWorkFolderButton.Click += new System.EventHandler(this.SelectWorkFolder);
            // 
            // txtWorkFolder
            // 
            this.txtWorkFolder.Enabled = false;
            this.txtWorkFolder.Location = new System.Drawing.Point(243, 33);
            this.txtWorkFolder.Name = "txtWorkFolder";
            this.txtWorkFolder.Size = new System.Drawing.Size(222, 20);
            this.txtWorkFolder.TabIndex = 35;
            // 
            // WorkFolderLabel
            // 
            this.WorkFolderLabel.Location = new System.Drawing.Point(180, 36);
            this.WorkFolderLabel.Name = "lblWorkFolder";
            this.WorkFolderLabel.Size = new System.Drawing.Size(60, 14);
            this.WorkFolderLabel.TabIndex = 34;
            this.WorkFolderLabel.Text = "工作目录：";
            // 
            // UrlTypeCombo
            // 
            this.UrlTypeCombo.EditValue = "上海";
            this.UrlTypeCombo.Enabled = false;
            this.UrlTypeCombo.Location = new System.Drawing.Point(67, 151);
            this.UrlTypeCombo.MenuManager = this.MainBarManager;
            this.UrlTypeCombo.Name = "cmbUrlType";
            this.UrlTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.UrlTypeCombo.Properties.Items.AddRange(new object[] {
            "上海",
            "湖州"});
            this.UrlTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.UrlTypeCombo.Size = new System.Drawing.Size(123, 20);
            this.UrlTypeCombo.TabIndex = 33;
            this.UrlTypeCombo.Visible = false;
            // 
            // ServerLabel
            // 
            this.ServerLabel.Location = new System.Drawing.Point(67, 183);
            this.ServerLabel.Name = "labelControl3";
            this.ServerLabel.Size = new System.Drawing.Size(72, 14);
            this.ServerLabel.TabIndex = 32;
            this.ServerLabel.Text = "当前服务器：";
            // 
            // ThreadHintLabel
            // 
            this.ThreadHintLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ThreadHintLabel.Location = new System.Drawing.Point(174, 9);
            this.ThreadHintLabel.Name = "labelControl2";
            this.ThreadHintLabel.Size = new System.Drawing.Size(324, 14);
            this.ThreadHintLabel.TabIndex = 31;
            this.ThreadHintLabel.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
            // 
            // ThreadCountLabel
            // 
            this.ThreadCountLabel.Location = new System.Drawing.Point(56, 9);
            this.ThreadCountLabel.Name = "labelControl1";
            this.ThreadCountLabel.Size = new System.Drawing.Size(60, 14);
            this.ThreadCountLabel.TabIndex = 30;
            this.ThreadCountLabel.Text = "线程数量：";
            // 
            // ThreadCountCombo
            // 
            this.ThreadCountCombo.EditValue = "1";
            this.ThreadCountCombo.Location = new System.Drawing.Point(117, 6);
            this.ThreadCountCombo.MenuManager = this.MainBarManager;
            this.ThreadCountCombo.Name = "cmbThreadNo";
            this.ThreadCountCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ThreadCountCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ThreadCountCombo.Size = new System.Drawing.Size(46, 20);
            this.ThreadCountCombo.TabIndex = 29;
            // 
            // DeleteUploadedFileCheck
            // 
            this.DeleteUploadedFileCheck.AutoSize = true;
            this.DeleteUploadedFileCheck.Location = new System.Drawing.Point(504, 8);
            this.DeleteUploadedFileCheck.Name = "chbDeleteOrgFile";
            this.DeleteUploadedFileCheck.Size = new System.Drawing.Size(158, 18);
            this.DeleteUploadedFileCheck.TabIndex = 28;
            this.DeleteUploadedFileCheck.Text = "删除成功上传的图片文件";
            this.DeleteUploadedFileCheck.UseVisualStyleBackColor = true;
            this.DeleteUploadedFileCheck.Visible = false;
            // 
            // ThumbnailPictureCheck
            // 
            this.ThumbnailPictureCheck.AutoSize = true;
            this.ThumbnailPictureCheck.Location = new System.Drawing.Point(67, 124);
            this.ThumbnailPictureCheck.Name = "chbThumbnailPicture";
            this.ThumbnailPictureCheck.Size = new System.Drawing.Size(98, 18);
            this.ThumbnailPictureCheck.TabIndex = 27;
            this.ThumbnailPictureCheck.Text = "图片自动压缩";
            this.ThumbnailPictureCheck.UseVisualStyleBackColor = true;
            this.ThumbnailPictureCheck.Visible = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(56, 62);
            this.statusLabel.Name = "lblUploadStatus";
            this.statusLabel.Size = new System.Drawing.Size(48, 14);
            this.statusLabel.TabIndex = 26;
            this.statusLabel.Text = "操作状态";
            // 
            // FrmImageUpload
            // 
            this.ClientSize = new System.Drawing.Size(1020, 561);
            this.Controls.Add(this.pictureGrid);
            this.Controls.Add(this.ProgressPanel);
            this.Controls.Add(this.NoticeDockPanel);
            this.Controls.Add(this.LeftDockControl);
            this.Controls.Add(this.RightDockControl);
            this.Controls.Add(this.BottomDockControl);
            this.Controls.Add(this.TopDockControl);
            this.Name = "FrmImageUpload";
            this.Text = "图片上传   当前上传服务器：上海";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleShortcutKeys);
            ((System.ComponentModel.ISupportInitialize)(this.MainBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).EndInit();
            this.NoticeDockPanel.ResumeLayout(false);
            this.NoticeDockContainer.ResumeLayout(false);
            this.NoticeDockContainer.PerformLayout();
            this.GridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressPanel)).EndInit();
            this.ProgressPanel.ResumeLayout(false);
            this.ProgressPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OcrCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UrlTypeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ThreadCountCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
