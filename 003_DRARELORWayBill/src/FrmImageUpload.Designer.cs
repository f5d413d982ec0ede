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
            this.StartButton = new DevExpress.XtraBars.BarButtonItem();
            this.OpenButton = new DevExpress.XtraBars.BarButtonItem();
            this.HelpButton = new DevExpress.XtraBars.BarButtonItem();
            this.ClearButton = new DevExpress.XtraBars.BarButtonItem();
            this.refreshItem = new DevExpress.XtraBars.BarButtonItem();
            this.RetryButton = new DevExpress.XtraBars.BarButtonItem();
            this.ImportMenu = new DevExpress.XtraBars.BarSubItem();
            this.SaveButton = new DevExpress.XtraBars.BarButtonItem();
            this.ViewButton = new DevExpress.XtraBars.BarButtonItem();
            this.RefreshButton = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.UploadButton = new DevExpress.XtraBars.BarButtonItem();
            this.UploadAllButton = new DevExpress.XtraBars.BarButtonItem();
            this.ShowLogButton = new DevExpress.XtraBars.BarButtonItem();
            this.TopDockControl = new DevExpress.XtraBars.BarDockControl();
            this.BottomDockControl = new DevExpress.XtraBars.BarDockControl();
            this.LeftDockControl = new DevExpress.XtraBars.BarDockControl();
            this.RightDockControl = new DevExpress.XtraBars.BarDockControl();
            this.DockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.Components);
            this.ProgressDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.ProgressContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.HintLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.PathLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.CountLabel = new System.Windows.Forms.Label();
            this.PauseButton = new DevExpress.XtraBars.BarButtonItem();
            this.StopButton = new DevExpress.XtraBars.BarButtonItem();
            this.ReportButton = new DevExpress.XtraBars.BarButtonItem();
            this.SettingsButton = new DevExpress.XtraBars.BarButtonItem();
            this.ManualButton = new DevExpress.XtraBars.BarButtonItem();
            this.GridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureGrid = new DevExpress.XtraGrid.GridControl();
            this.pictureGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FileNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SizeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ErrorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ProgressPanel = new DevExpress.XtraEditors.PanelControl();
            this.TimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.FilterComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DateLabel = new DevExpress.XtraEditors.LabelControl();
            this.FilterLabel = new DevExpress.XtraEditors.LabelControl();
            this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
            this.BrowseButton = new DevExpress.XtraEditors.SimpleButton();
            this.txtWorkFolder = new DevExpress.XtraEditors.TextEdit();
            this.NetworkLabel = new DevExpress.XtraEditors.LabelControl();
            this.UserComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.UserLabel = new DevExpress.XtraEditors.LabelControl();
            this.ShopLabel = new DevExpress.XtraEditors.LabelControl();
            this.NoteLabel = new DevExpress.XtraEditors.LabelControl();
            this.ShopComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.OverwriteCheckBox = new System.Windows.Forms.CheckBox();
            this.RenameCheckBox = new System.Windows.Forms.CheckBox();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.MainBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).BeginInit();
            this.ProgressDockPanel.SuspendLayout();
            this.ProgressContainer.SuspendLayout();
            this.GridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressPanel)).BeginInit();
            this.ProgressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FilterComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShopComboBox.Properties)).BeginInit();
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
            this.StartButton,
            this.OpenButton,
            this.refreshItem,
            this.PauseButton,
            this.StopButton,
            this.ReportButton,
            this.ClearButton,
            this.RetryButton,
            this.SaveButton,
            this.ViewButton,
            this.RefreshButton,
            this.DeleteButton,
            this.SettingsButton,
            this.UploadButton,
            this.UploadAllButton,
            this.ImportMenu,
            this.ManualButton,
            this.ShowLogButton,
            this.HelpButton});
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.StartButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.OpenButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.HelpButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ClearButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.refreshItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.RetryButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ImportMenu, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.UploadAllButton, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ShowLogButton, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.ToolBar.OptionsBar.AllowQuickCustomization = false;
            this.ToolBar.OptionsBar.UseWholeRow = true;
            this.ToolBar.Text = "工具";
            // 
            // StartButton
            // 
            this.StartButton.Caption = "添加(F3)";
            this.StartButton.Description = "F3";
            this.StartButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.StartButton.Id = 0;
            this.StartButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.StartButton.Name = "btnAdd";
            this.StartButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddPicturesClick);
            // 
            // OpenButton
            // 
            this.OpenButton.Caption = "删除(Del)";
            this.OpenButton.Description = "Delete";
            this.OpenButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.OpenButton.Id = 2;
            this.OpenButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.OpenButton.Name = "btnDelete";
            this.OpenButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteSelectedPictures);
            // 
            // HelpButton
            // 
            this.HelpButton.Caption = "清空数据";
            this.HelpButton.Glyph = GetBrushResource();
            this.HelpButton.Id = 23;
            this.HelpButton.Name = "btnClearData";
            this.HelpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearLocalData);
            // 
            // ClearButton
            // 
            this.ClearButton.Caption = "取消(Q)";
            this.ClearButton.Description = "Ctrl+Q";
            this.ClearButton.Enabled = false;
            this.ClearButton.Glyph = GetPageCancelIcon();
            this.ClearButton.Id = 10;
            this.ClearButton.Name = "btnCancel";
            this.ClearButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.StartUpload);
            // 
            // refreshItem
            // 
            this.refreshItem.Caption = "刷新(F5)";
            this.refreshItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.refreshItem.Id = 3;
            this.refreshItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.refreshItem.Name = "btnRefresh";
            this.refreshItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadPictureRecords);
            // 
            // RetryButton
            // 
            this.RetryButton.Caption = "上传服务器(F2)";
            this.RetryButton.Description = "F2";
            this.RetryButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.RetryButton.Id = 3;
            this.RetryButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeGlyph")));
            this.RetryButton.Name = "btnSave";
            this.RetryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadBillPictures);
            // 
            // ImportMenu
            // 
            this.ImportMenu.Caption = "导出";
            this.ImportMenu.Glyph = GetExportIcon();
            this.ImportMenu.Id = 20;
            this.ImportMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.SaveButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ViewButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.RefreshButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.DeleteButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.UploadButton)});
            this.ImportMenu.Name = "btnExportData";
            // 
            // SaveButton
            // 
            this.SaveButton.Caption = "Word";
            this.SaveButton.Enabled = false;
            this.SaveButton.Glyph = GetPageWhiteWordIcon();
            this.SaveButton.Id = 10;
            this.SaveButton.Name = "btnExportWord";
            this.SaveButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.SaveButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportPictureList);
            // 
            // ViewButton
            // 
            this.ViewButton.Caption = "PDF";
            this.ViewButton.Enabled = false;
            this.ViewButton.Glyph = GetPdfIcon();
            this.ViewButton.Id = 11;
            this.ViewButton.Name = "btnExportPDF";
            this.ViewButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ViewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat1);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Caption = "CSV";
            this.RefreshButton.Glyph = GetCsvIcon();
            this.RefreshButton.Id = 12;
            this.RefreshButton.Name = "btnExportCSV";
            this.RefreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat2);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Caption = "Excel(xls)";
            this.DeleteButton.Glyph = GetExcel2013Icon();
            this.DeleteButton.Id = 13;
            this.DeleteButton.Name = "btnExportExcelForxls";
            this.DeleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat3);
            // 
            // UploadButton
            // 
            this.UploadButton.Caption = "HTML";
            this.UploadButton.Glyph = GetHtmlIcon();
            this.UploadButton.Id = 15;
            this.UploadButton.Name = "btnExportHTML";
            this.UploadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat5);
            // 
            // UploadAllButton
            // 
            this.UploadAllButton.Caption = "Bug反馈(B)";
            this.UploadAllButton.Description = "CTRL+B";
            this.UploadAllButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.UploadAllButton.Id = 18;
            this.UploadAllButton.Name = "btnBug";
            this.UploadAllButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSettingsItemClick);
            // 
            // ShowLogButton
            // 
            this.ShowLogButton.Caption = "检查网络";
            this.ShowLogButton.Id = 22;
            this.ShowLogButton.Name = "btnCheckNetWork";
            this.ShowLogButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowStatusMessage);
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
            this.ProgressDockPanel});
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
            // ProgressDockPanel
            // 
            this.ProgressDockPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.ProgressDockPanel.Appearance.Options.UseBackColor = true;
            this.ProgressDockPanel.Controls.Add(this.ProgressContainer);
            this.ProgressDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.ProgressDockPanel.ID = new System.Guid("a242c38e-1d80-4fe6-b460-b7f05fabf586");
            this.ProgressDockPanel.Location = new System.Drawing.Point(763, 37);
            this.ProgressDockPanel.Name = "dockPanel2";
            this.ProgressDockPanel.OriginalSize = new System.Drawing.Size(257, 200);
            this.ProgressDockPanel.Size = new System.Drawing.Size(257, 524);
            this.ProgressDockPanel.Text = "录单图片注意事项";
            // 
            // ProgressContainer
            // 
            this.ProgressContainer.Controls.Add(this.HintLabel);
            this.ProgressContainer.Controls.Add(this.StatusLabel);
            this.ProgressContainer.Controls.Add(this.PathLabel);
            this.ProgressContainer.Controls.Add(this.TitleLabel);
            this.ProgressContainer.Controls.Add(this.CountLabel);
            this.ProgressContainer.Location = new System.Drawing.Point(4, 23);
            this.ProgressContainer.Name = "dockPanel2_Container";
            this.ProgressContainer.Size = new System.Drawing.Size(249, 497);
            this.ProgressContainer.TabIndex = 0;
            // 
            // HintLabel
            // 
            this.HintLabel.AutoSize = true;
            this.HintLabel.BackColor = System.Drawing.Color.White;
            this.HintLabel.Location = new System.Drawing.Point(3, 129);
            this.HintLabel.Name = "label4";
            this.HintLabel.Size = new System.Drawing.Size(159, 14);
            this.HintLabel.TabIndex = 8;
            this.HintLabel.Text = "5.QQ讨论群号：100000001";
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.BackColor = System.Drawing.Color.White;
            this.StatusLabel.Location = new System.Drawing.Point(3, 13);
            this.StatusLabel.Name = "label1";
            this.StatusLabel.Size = new System.Drawing.Size(162, 14);
            this.StatusLabel.TabIndex = 1;
            this.StatusLabel.Text = "1.录单图片名称必须是运单号";
            // 
            // PathLabel
            // 
            this.PathLabel.AutoSize = true;
            this.PathLabel.BackColor = System.Drawing.Color.White;
            this.PathLabel.Location = new System.Drawing.Point(3, 41);
            this.PathLabel.Name = "label2";
            this.PathLabel.Size = new System.Drawing.Size(138, 14);
            this.PathLabel.TabIndex = 2;
            this.PathLabel.Text = "2.必须符合Northwind面单规则";
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.BackColor = System.Drawing.Color.White;
            this.TitleLabel.Location = new System.Drawing.Point(3, 72);
            this.TitleLabel.Name = "label3";
            this.TitleLabel.Size = new System.Drawing.Size(173, 14);
            this.TitleLabel.TabIndex = 3;
            this.TitleLabel.Text = "3.录单图片大小不可超过100KB";
            // 
            // CountLabel
            // 
            this.CountLabel.AutoSize = true;
            this.CountLabel.BackColor = System.Drawing.Color.White;
            this.CountLabel.Location = new System.Drawing.Point(3, 100);
            this.CountLabel.Name = "label12";
            this.CountLabel.Size = new System.Drawing.Size(178, 14);
            this.CountLabel.TabIndex = 5;
            this.CountLabel.Text = "4.系统负责人QQ：100000002";
            // 
            // PauseButton
            // 
            this.PauseButton.Caption = "保存服务器";
            this.PauseButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.PauseButton.Id = 8;
            this.PauseButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.PauseButton.Name = "btnSave1";
            // 
            // StopButton
            // 
            this.StopButton.Caption = "导出";
            this.StopButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.StopButton.Id = 4;
            this.StopButton.Name = "btnExport";
            // 
            // ReportButton
            // 
            this.ReportButton.Caption = "导入";
            this.ReportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.ReportButton.Id = 5;
            this.ReportButton.Name = "btnImport1";
            // 
            // SettingsButton
            // 
            this.SettingsButton.Caption = "Excel(xlsx)";
            this.SettingsButton.Glyph = GetExcel2013IconAlt();
            this.SettingsButton.Id = 14;
            this.SettingsButton.Name = "btnExcelForxlsx";
            this.SettingsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportListFormat4);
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
            this.CopyMenuItem});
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
            // CopyMenuItem
            // 
            this.CopyMenuItem.Image = GetArrowRefreshSmallIcon();
            this.CopyMenuItem.Name = "tsmRefresh";
            this.CopyMenuItem.Size = new System.Drawing.Size(100, 22);
            this.CopyMenuItem.Text = "刷新";
            this.CopyMenuItem.Click += new System.EventHandler(this.RefreshPictureList);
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
            this.FileNameColumn,
            this.StatusColumn,
            this.PathColumn,
            this.TimeColumn,
            this.SizeColumn,
            this.ErrorColumn});
            this.pictureGridView.GridControl = this.pictureGrid;
            this.pictureGridView.IndicatorWidth = 40;
            this.pictureGridView.Name = "gridView2";
            this.pictureGridView.OptionsView.ColumnAutoWidth = false;
            this.pictureGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.pictureGridView.OptionsView.EnableAppearanceOddRow = true;
            this.pictureGridView.OptionsView.ShowGroupPanel = false;
            this.pictureGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            // 
            // FileNameColumn
            // 
            this.FileNameColumn.FieldName = "Selected";
            this.FileNameColumn.Name = "colSelected";
            this.FileNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.FileNameColumn.Visible = true;
            this.FileNameColumn.VisibleIndex = 0;
            this.FileNameColumn.Width = 20;
            // 
            // StatusColumn
            // 
            this.StatusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.StatusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.StatusColumn.Caption = "运单编号";
            this.StatusColumn.FieldName = "BILL_CODE";
            this.StatusColumn.Name = "colBILL_CODE";
            this.StatusColumn.OptionsColumn.ReadOnly = true;
            this.StatusColumn.Visible = true;
            this.StatusColumn.VisibleIndex = 1;
            this.StatusColumn.Width = 120;
            // 
            // PathColumn
            // 
            this.PathColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.PathColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.PathColumn.Caption = "录入人";
            this.PathColumn.FieldName = "RECORD_MAN";
            this.PathColumn.Name = "colRECORD_MAN";
            this.PathColumn.OptionsColumn.ReadOnly = true;
            this.PathColumn.Visible = true;
            this.PathColumn.VisibleIndex = 2;
            this.PathColumn.Width = 120;
            // 
            // TimeColumn
            // 
            this.TimeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.TimeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TimeColumn.Caption = "录入网点";
            this.TimeColumn.FieldName = "RECORD_SITE";
            this.TimeColumn.Name = "colRECORD_SITE";
            this.TimeColumn.OptionsColumn.ReadOnly = true;
            this.TimeColumn.Visible = true;
            this.TimeColumn.VisibleIndex = 3;
            this.TimeColumn.Width = 160;
            // 
            // SizeColumn
            // 
            this.SizeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.SizeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.SizeColumn.Caption = "文件路径";
            this.SizeColumn.FieldName = "PICTURE_PATH";
            this.SizeColumn.Name = "colPICTURE_PATH";
            this.SizeColumn.OptionsColumn.ReadOnly = true;
            this.SizeColumn.Visible = true;
            this.SizeColumn.VisibleIndex = 4;
            this.SizeColumn.Width = 200;
            // 
            // ErrorColumn
            // 
            this.ErrorColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.ErrorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ErrorColumn.Caption = "状态";
            this.ErrorColumn.FieldName = "DATA_STATE";
            this.ErrorColumn.Name = "colDATA_STATE";
            this.ErrorColumn.OptionsColumn.ReadOnly = true;
            this.ErrorColumn.Visible = true;
            this.ErrorColumn.VisibleIndex = 5;
            this.ErrorColumn.Width = 200;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.tif,*.tiff,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff;*.png";
            this.openFileDialog.Multiselect = true;
            // 
            // ProgressPanel
            // 
            this.ProgressPanel.Controls.Add(this.TimeLabel);
            this.ProgressPanel.Controls.Add(this.FilterComboBox);
            this.ProgressPanel.Controls.Add(this.DateLabel);
            this.ProgressPanel.Controls.Add(this.FilterLabel);
            this.ProgressPanel.Controls.Add(this.CloseButton);
            this.ProgressPanel.Controls.Add(this.BrowseButton);
            this.ProgressPanel.Controls.Add(this.txtWorkFolder);
            this.ProgressPanel.Controls.Add(this.NetworkLabel);
            this.ProgressPanel.Controls.Add(this.UserComboBox);
            this.ProgressPanel.Controls.Add(this.UserLabel);
            this.ProgressPanel.Controls.Add(this.ShopLabel);
            this.ProgressPanel.Controls.Add(this.NoteLabel);
            this.ProgressPanel.Controls.Add(this.ShopComboBox);
            this.ProgressPanel.Controls.Add(this.OverwriteCheckBox);
            this.ProgressPanel.Controls.Add(this.RenameCheckBox);
            this.ProgressPanel.Controls.Add(this.statusLabel);
            this.ProgressPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ProgressPanel.Location = new System.Drawing.Point(0, 37);
            this.ProgressPanel.Name = "panelSignInput";
            this.ProgressPanel.Size = new System.Drawing.Size(763, 88);
            this.ProgressPanel.TabIndex = 15;
            // 
            // TimeLabel
            // 
            this.TimeLabel.Location = new System.Drawing.Point(117, 36);
            this.TimeLabel.Name = "labelControl6";
            this.TimeLabel.Size = new System.Drawing.Size(48, 14);
            this.TimeLabel.TabIndex = 41;
            this.TimeLabel.Text = "机打面单";
            // 
            // FilterComboBox
            // 
            this.FilterComboBox.EditValue = "机打";
            this.FilterComboBox.Location = new System.Drawing.Point(193, 122);
            this.FilterComboBox.MenuManager = this.MainBarManager;
            this.FilterComboBox.Name = "OCR";
            this.FilterComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FilterComboBox.Properties.Items.AddRange(new object[] {
            "机打",
            "手写"});
            this.FilterComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.FilterComboBox.Size = new System.Drawing.Size(47, 20);
            this.FilterComboBox.TabIndex = 40;
            // 
            // DateLabel
            // 
            this.DateLabel.Location = new System.Drawing.Point(56, 36);
            this.DateLabel.Name = "labelControl5";
            this.DateLabel.Size = new System.Drawing.Size(60, 14);
            this.DateLabel.TabIndex = 39;
            this.DateLabel.Text = "面单类型：";
            // 
            // FilterLabel
            // 
            this.FilterLabel.Location = new System.Drawing.Point(141, 183);
            this.FilterLabel.Name = "labelControl4";
            this.FilterLabel.Size = new System.Drawing.Size(24, 14);
            this.FilterLabel.TabIndex = 38;
            this.FilterLabel.Text = "上海";
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(552, 31);
            this.CloseButton.Name = "btnLoadPicture";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 37;
            this.CloseButton.Text = "加载图片";
            this.CloseButton.Click += new System.EventHandler(this.UploadPictures);
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(471, 31);
            this.BrowseButton.Name = "btnSetWorkFloder";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 36;
            this.BrowseButton.Text = "选择文件夹";
            this.BrowseButton.Click += new System.EventHandler(this.SelectWorkFolder);
            // 
            // txtWorkFolder
            // 
            this.txtWorkFolder.Enabled = false;
            this.txtWorkFolder.Location = new System.Drawing.Point(243, 33);
            this.txtWorkFolder.Name = "txtWorkFolder";
            this.txtWorkFolder.Size = new System.Drawing.Size(222, 20);
            this.txtWorkFolder.TabIndex = 35;
            // 
            // NetworkLabel
            // 
            this.NetworkLabel.Location = new System.Drawing.Point(180, 36);
            this.NetworkLabel.Name = "lblWorkFolder";
            this.NetworkLabel.Size = new System.Drawing.Size(60, 14);
            this.NetworkLabel.TabIndex = 34;
            this.NetworkLabel.Text = "工作目录：";
            // 
            // UserComboBox
            // 
            this.UserComboBox.EditValue = "上海";
            this.UserComboBox.Enabled = false;
            this.UserComboBox.Location = new System.Drawing.Point(67, 151);
            this.UserComboBox.MenuManager = this.MainBarManager;
            this.UserComboBox.Name = "cmbUrlType";
            this.UserComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.UserComboBox.Properties.Items.AddRange(new object[] {
            "上海",
            "湖州"});
            this.UserComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.UserComboBox.Size = new System.Drawing.Size(123, 20);
            this.UserComboBox.TabIndex = 33;
            this.UserComboBox.Visible = false;
            // 
            // UserLabel
            // 
            this.UserLabel.Location = new System.Drawing.Point(67, 183);
            this.UserLabel.Name = "labelControl3";
            this.UserLabel.Size = new System.Drawing.Size(72, 14);
            this.UserLabel.TabIndex = 32;
            this.UserLabel.Text = "当前服务器：";
            // 
            // ShopLabel
            // 
            this.ShopLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.ShopLabel.Location = new System.Drawing.Point(174, 9);
            this.ShopLabel.Name = "labelControl2";
            this.ShopLabel.Size = new System.Drawing.Size(324, 14);
            this.ShopLabel.TabIndex = 31;
            this.ShopLabel.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
            // 
            // NoteLabel
            // 
            this.NoteLabel.Location = new System.Drawing.Point(56, 9);
            this.NoteLabel.Name = "labelControl1";
            this.NoteLabel.Size = new System.Drawing.Size(60, 14);
            this.NoteLabel.TabIndex = 30;
            this.NoteLabel.Text = "线程数量：";
            // 
            // ShopComboBox
            // 
            this.ShopComboBox.EditValue = "1";
            this.ShopComboBox.Location = new System.Drawing.Point(117, 6);
            this.ShopComboBox.MenuManager = this.MainBarManager;
            this.ShopComboBox.Name = "cmbThreadNo";
            this.ShopComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ShopComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ShopComboBox.Size = new System.Drawing.Size(46, 20);
            this.ShopComboBox.TabIndex = 29;
            // 
            // OverwriteCheckBox
            // 
            this.OverwriteCheckBox.AutoSize = true;
            this.OverwriteCheckBox.Location = new System.Drawing.Point(504, 8);
            this.OverwriteCheckBox.Name = "chbDeleteOrgFile";
            this.OverwriteCheckBox.Size = new System.Drawing.Size(158, 18);
            this.OverwriteCheckBox.TabIndex = 28;
            this.OverwriteCheckBox.Text = "删除成功上传的图片文件";
            this.OverwriteCheckBox.UseVisualStyleBackColor = true;
            this.OverwriteCheckBox.Visible = false;
            // 
            // RenameCheckBox
            // 
            this.RenameCheckBox.AutoSize = true;
            this.RenameCheckBox.Location = new System.Drawing.Point(67, 124);
            this.RenameCheckBox.Name = "chbThumbnailPicture";
            this.RenameCheckBox.Size = new System.Drawing.Size(98, 18);
            this.RenameCheckBox.TabIndex = 27;
            this.RenameCheckBox.Text = "图片自动压缩";
            this.RenameCheckBox.UseVisualStyleBackColor = true;
            this.RenameCheckBox.Visible = false;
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
            this.Controls.Add(this.ProgressDockPanel);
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
            this.ProgressDockPanel.ResumeLayout(false);
            this.ProgressContainer.ResumeLayout(false);
            this.ProgressContainer.PerformLayout();
            this.GridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressPanel)).EndInit();
            this.ProgressPanel.ResumeLayout(false);
            this.ProgressPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FilterComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShopComboBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
