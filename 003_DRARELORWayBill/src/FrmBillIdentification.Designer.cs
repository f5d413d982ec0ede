namespace DRARELOR.WayBill
{
    partial class FrmBillIdentification
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBillIdentification));
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.billNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.trayMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.trayMenuClose = new System.Windows.Forms.ToolStripMenuItem();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.headerBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedCheckColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedSiteColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.summaryBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedStatusColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedCountColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedWeightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedSenderColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedReceiverColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.errorMessageColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.detailBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedAddressColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedPhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedRemarkColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedOperatorColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.footerBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedFlagColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedImageColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.errorCheckColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.errorBillNoColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.selectAllCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rowCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.errorGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.btnUploadPictures = new DevExpress.XtraBars.BarButtonItem();
            this.btnUploadLog = new DevExpress.XtraBars.BarButtonItem();
            this.browseItem = new DevExpress.XtraBars.BarButtonItem();
            this.reportExportButton = new DevExpress.XtraBars.BarButtonItem();
            this.cancelItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnSubmit = new DevExpress.XtraBars.BarButtonItem();
            this.reportSubMenu = new DevExpress.XtraBars.BarSubItem();
            this.uploadButton = new DevExpress.XtraBars.BarButtonItem();
            this.clearButton = new DevExpress.XtraBars.BarButtonItem();
            this.settingsButton = new DevExpress.XtraBars.BarButtonItem();
            this.helpButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveButton = new DevExpress.XtraBars.BarButtonItem();
            this.aboutButton = new DevExpress.XtraBars.BarButtonItem();
            this.printPreviewButton = new DevExpress.XtraBars.BarButtonItem();
            this.reportMonthlyButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockRight = new DevExpress.XtraBars.BarDockControl();
            this.snapDockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.components);
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.Label();
            this.resizerLink = new System.Windows.Forms.LinkLabel();
            this.countLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.totalCountLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.searchItem = new DevExpress.XtraBars.BarButtonItem();
            this.trayExitButton = new DevExpress.XtraBars.BarButtonItem();
            this.trayRestoreButton = new DevExpress.XtraBars.BarButtonItem();
            this.closeButton = new DevExpress.XtraBars.BarButtonItem();
            this.reportDailyButton = new DevExpress.XtraBars.BarButtonItem();
            this.exitButton = new DevExpress.XtraBars.BarButtonItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.filterPanel = new DevExpress.XtraEditors.PanelControl();
            this.SumCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.elapsedLabel = new DevExpress.XtraEditors.LabelControl();
            this.CompleteCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.successCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.fileCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.statusLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.startDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.QueryButton = new DevExpress.XtraEditors.SimpleButton();
            this.searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.endDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            this.trayContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapDockManager)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.dockContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
            this.filterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.checkColumn,
            this.billNoColumn,
            this.statusColumn,
            this.dateColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gvSubBill";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // checkColumn
            // 
            this.checkColumn.Caption = "运单号";
            this.checkColumn.FieldName = "BILL_CODE";
            this.checkColumn.Name = "gcBILL_CODE";
            this.checkColumn.Visible = true;
            this.checkColumn.VisibleIndex = 3;
            // 
            // billNoColumn
            // 
            this.billNoColumn.Caption = "SUB_CODE";
            this.billNoColumn.FieldName = "SUB_CODE";
            this.billNoColumn.Name = "gcSUB_CODE";
            this.billNoColumn.Visible = true;
            this.billNoColumn.VisibleIndex = 0;
            // 
            // statusColumn
            // 
            this.statusColumn.Caption = "网点";
            this.statusColumn.FieldName = "SITE_NAME";
            this.statusColumn.Name = "gcSITE_NAME";
            this.statusColumn.Visible = true;
            this.statusColumn.VisibleIndex = 1;
            // 
            // dateColumn
            // 
            this.dateColumn.Caption = "日期";
            this.dateColumn.FieldName = "CREATE_DATE";
            this.dateColumn.Name = "gcCREATE_DATE";
            this.dateColumn.Visible = true;
            this.dateColumn.VisibleIndex = 2;
            // 
            // gridControl
            // 
            this.gridControl.ContextMenuStrip = this.trayContextMenu;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridView;
            gridLevelNode1.RelationName = "子单列表";
            this.gridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl.Location = new System.Drawing.Point(0, 101);
            this.gridControl.MainView = this.bandedGridView;
            this.gridControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.gridControl.Name = "dgvContainer";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.selectAllCheckEdit,
            this.rowCheckEdit});
            this.gridControl.Size = new System.Drawing.Size(859, 460);
            this.gridControl.TabIndex = 21;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView,
            this.errorGridView,
            this.gridView});
            // 
            // trayContextMenu
            // 
            this.trayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trayMenuOpen,
            this.trayMenuSeparator,
            this.trayMenuClose});
            this.trayContextMenu.Name = "contextMenuStrip1";
            this.trayContextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // trayMenuOpen
            // 
            this.trayMenuOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsmDelete.Image")));
            this.trayMenuOpen.Name = "tsmDelete";
            this.trayMenuOpen.Size = new System.Drawing.Size(100, 22);
            this.trayMenuOpen.Text = "删除";
            this.trayMenuOpen.Click += new System.EventHandler(this.BrowseItemClick);
            // 
            // trayMenuSeparator
            // 
            this.trayMenuSeparator.Name = "toolStripSeparator1";
            this.trayMenuSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // trayMenuClose
            // 
            this.trayMenuClose.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh.Image")));
            this.trayMenuClose.Name = "tsmRefresh";
            this.trayMenuClose.Size = new System.Drawing.Size(100, 22);
            this.trayMenuClose.Text = "刷新";
            this.trayMenuClose.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // bandedGridView
            // 
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.headerBand,
            this.summaryBand,
            this.detailBand,
            this.footerBand});
            this.bandedGridView.ChildGridLevelName = "子单列表";
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.errorBillNoColumn,
            this.bandedCheckColumn,
            this.bandedStatusColumn,
            this.bandedSiteColumn,
            this.bandedDateColumn,
            this.bandedCountColumn,
            this.bandedWeightColumn,
            this.bandedSenderColumn,
            this.bandedReceiverColumn,
            this.errorMessageColumn,
            this.bandedAddressColumn,
            this.bandedPhoneColumn,
            this.bandedRemarkColumn,
            this.bandedTypeColumn,
            this.bandedCodeColumn,
            this.bandedNameColumn,
            this.bandedFlagColumn,
            this.bandedImageColumn,
            this.bandedOperatorColumn,
            this.errorCheckColumn});
            this.bandedGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.bandedGridView.GridControl = this.gridControl;
            this.bandedGridView.IndicatorWidth = 45;
            this.bandedGridView.Name = "bandedGridView1";
            this.bandedGridView.OptionsBehavior.Editable = false;
            this.bandedGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.bandedGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bandedGridView.OptionsSelection.MultiSelect = true;
            this.bandedGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.bandedGridView.OptionsView.ShowFooter = true;
            this.bandedGridView.OptionsView.ShowGroupPanel = false;
            this.bandedGridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.OnColumnHeaderCustomDraw);
            this.bandedGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator2);
            this.bandedGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.bandedGridView_CustomColumnDisplayText);
            this.bandedGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseDown);
            this.bandedGridView.DoubleClick += new System.EventHandler(this.OnEventPlaceholder);
            // 
            // headerBand
            // 
            this.headerBand.AppearanceHeader.Options.UseTextOptions = true;
            this.headerBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.headerBand.Caption = "基本信息";
            this.headerBand.Columns.Add(this.bandedCheckColumn);
            this.headerBand.Columns.Add(this.bandedSiteColumn);
            this.headerBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.headerBand.MinWidth = 330;
            this.headerBand.Name = "gbMainInfo";
            this.headerBand.Width = 330;
            // 
            // bandedCheckColumn
            // 
            this.bandedCheckColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedCheckColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedCheckColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedCheckColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedCheckColumn.Caption = "运单号";
            this.bandedCheckColumn.FieldName = "BILL_CODE";
            this.bandedCheckColumn.Name = "dbBILL_CODE";
            this.bandedCheckColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "合计：{0}")});
            this.bandedCheckColumn.Visible = true;
            this.bandedCheckColumn.Width = 156;
            // 
            // bandedSiteColumn
            // 
            this.bandedSiteColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedSiteColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedSiteColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedSiteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedSiteColumn.Caption = "网点";
            this.bandedSiteColumn.FieldName = "SEND_SITE";
            this.bandedSiteColumn.Name = "dbSEND_SITE";
            this.bandedSiteColumn.ToolTip = "";
            this.bandedSiteColumn.Visible = true;
            this.bandedSiteColumn.Width = 174;
            // 
            // summaryBand
            // 
            this.summaryBand.AppearanceHeader.Options.UseTextOptions = true;
            this.summaryBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.summaryBand.Caption = "寄件人信息";
            this.summaryBand.Columns.Add(this.bandedStatusColumn);
            this.summaryBand.Columns.Add(this.bandedDateColumn);
            this.summaryBand.Columns.Add(this.bandedCountColumn);
            this.summaryBand.Columns.Add(this.bandedWeightColumn);
            this.summaryBand.Columns.Add(this.bandedSenderColumn);
            this.summaryBand.Columns.Add(this.bandedReceiverColumn);
            this.summaryBand.Columns.Add(this.errorMessageColumn);
            this.summaryBand.MinWidth = 520;
            this.summaryBand.Name = "gridBand2";
            this.summaryBand.Width = 520;
            // 
            // bandedStatusColumn
            // 
            this.bandedStatusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedStatusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedStatusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedStatusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedStatusColumn.Caption = "寄件人";
            this.bandedStatusColumn.FieldName = "MODIFY_SEND_MAN";
            this.bandedStatusColumn.Name = "dbSEND_MAN";
            this.bandedStatusColumn.ToolTip = "";
            this.bandedStatusColumn.Visible = true;
            this.bandedStatusColumn.Width = 48;
            // 
            // bandedDateColumn
            // 
            this.bandedDateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedDateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedDateColumn.Caption = "手机";
            this.bandedDateColumn.FieldName = "MODIFY_SEND_PHONE";
            this.bandedDateColumn.Name = "dbSEND_PHONE";
            this.bandedDateColumn.ToolTip = "";
            this.bandedDateColumn.Visible = true;
            this.bandedDateColumn.Width = 104;
            // 
            // bandedCountColumn
            // 
            this.bandedCountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedCountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedCountColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedCountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedCountColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedCountColumn.Caption = "省";
            this.bandedCountColumn.FieldName = "MODIFY_SEND_PROVINCE";
            this.bandedCountColumn.Name = "dbSEND_PROVINCE";
            this.bandedCountColumn.ToolTip = "";
            this.bandedCountColumn.Visible = true;
            this.bandedCountColumn.Width = 47;
            // 
            // bandedWeightColumn
            // 
            this.bandedWeightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedWeightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedWeightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedWeightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedWeightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedWeightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedWeightColumn.Caption = "市";
            this.bandedWeightColumn.FieldName = "MODIFY_SEND_CITY";
            this.bandedWeightColumn.Name = "dbSEND_CITY";
            this.bandedWeightColumn.ToolTip = "";
            this.bandedWeightColumn.Visible = true;
            this.bandedWeightColumn.Width = 47;
            // 
            // bandedSenderColumn
            // 
            this.bandedSenderColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedSenderColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedSenderColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedSenderColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedSenderColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedSenderColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedSenderColumn.Caption = "区县";
            this.bandedSenderColumn.FieldName = "MODIFY_SEND_COUNTY";
            this.bandedSenderColumn.Name = "dbSEND_COUNTY";
            this.bandedSenderColumn.ToolTip = "";
            this.bandedSenderColumn.Visible = true;
            this.bandedSenderColumn.Width = 47;
            // 
            // bandedReceiverColumn
            // 
            this.bandedReceiverColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedReceiverColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedReceiverColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedReceiverColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedReceiverColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedReceiverColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedReceiverColumn.Caption = "详细地址";
            this.bandedReceiverColumn.FieldName = "MODIFY_LOAD_DEPARTURE";
            this.bandedReceiverColumn.Name = "dbLOAD_DEPARTURE";
            this.bandedReceiverColumn.ToolTip = "";
            this.bandedReceiverColumn.Visible = true;
            this.bandedReceiverColumn.Width = 160;
            // 
            // errorMessageColumn
            // 
            this.errorMessageColumn.AppearanceCell.Options.UseTextOptions = true;
            this.errorMessageColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.errorMessageColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.errorMessageColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.errorMessageColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.errorMessageColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.errorMessageColumn.Caption = "备注";
            this.errorMessageColumn.FieldName = "MODIFY_SEND_REMARK";
            this.errorMessageColumn.Name = "bandedGridColumn1";
            this.errorMessageColumn.Width = 67;
            // 
            // detailBand
            // 
            this.detailBand.AppearanceHeader.Options.UseTextOptions = true;
            this.detailBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.detailBand.Caption = "收件人信息";
            this.detailBand.Columns.Add(this.bandedAddressColumn);
            this.detailBand.Columns.Add(this.bandedPhoneColumn);
            this.detailBand.Columns.Add(this.bandedRemarkColumn);
            this.detailBand.Columns.Add(this.bandedTypeColumn);
            this.detailBand.Columns.Add(this.bandedCodeColumn);
            this.detailBand.Columns.Add(this.bandedNameColumn);
            this.detailBand.Columns.Add(this.bandedOperatorColumn);
            this.detailBand.MinWidth = 520;
            this.detailBand.Name = "gridBand3";
            this.detailBand.Width = 520;
            // 
            // bandedAddressColumn
            // 
            this.bandedAddressColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedAddressColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedAddressColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedAddressColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedAddressColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedAddressColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedAddressColumn.Caption = "收件人";
            this.bandedAddressColumn.FieldName = "MODIFY_RECEIVE_MAN";
            this.bandedAddressColumn.Name = "dbRECEIVE_MAN";
            this.bandedAddressColumn.ToolTip = "";
            this.bandedAddressColumn.Visible = true;
            this.bandedAddressColumn.Width = 52;
            // 
            // bandedPhoneColumn
            // 
            this.bandedPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedPhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedPhoneColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedPhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedPhoneColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedPhoneColumn.Caption = "手机";
            this.bandedPhoneColumn.FieldName = "MODIFY_RECEIVE_PHONE";
            this.bandedPhoneColumn.Name = "dbRECEIVE_PHONE";
            this.bandedPhoneColumn.ToolTip = "";
            this.bandedPhoneColumn.Visible = true;
            this.bandedPhoneColumn.Width = 100;
            // 
            // bandedRemarkColumn
            // 
            this.bandedRemarkColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedRemarkColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedRemarkColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedRemarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedRemarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedRemarkColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedRemarkColumn.Caption = "省";
            this.bandedRemarkColumn.FieldName = "MODIFY_RECEIVE_PROVINCE";
            this.bandedRemarkColumn.Name = "dbRECEIVE_PROVINCE";
            this.bandedRemarkColumn.ToolTip = "";
            this.bandedRemarkColumn.Visible = true;
            this.bandedRemarkColumn.Width = 52;
            // 
            // bandedTypeColumn
            // 
            this.bandedTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedTypeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedTypeColumn.Caption = "市";
            this.bandedTypeColumn.FieldName = "MODIFY_RECEIVE_CITY";
            this.bandedTypeColumn.Name = "dbRECEIVE_CITY";
            this.bandedTypeColumn.ToolTip = "";
            this.bandedTypeColumn.Visible = true;
            this.bandedTypeColumn.Width = 52;
            // 
            // bandedCodeColumn
            // 
            this.bandedCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedCodeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedCodeColumn.Caption = "区县";
            this.bandedCodeColumn.FieldName = "MODIFY_RECEIVE_COUNTY";
            this.bandedCodeColumn.Name = "dbRECEIVE_COUNTY";
            this.bandedCodeColumn.ToolTip = "";
            this.bandedCodeColumn.Visible = true;
            this.bandedCodeColumn.Width = 62;
            // 
            // bandedNameColumn
            // 
            this.bandedNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedNameColumn.Caption = "区县";
            this.bandedNameColumn.FieldName = "MODIFY_LOAD_DESTINATION";
            this.bandedNameColumn.Name = "dbLOAD_DESTINATION";
            this.bandedNameColumn.ToolTip = "";
            this.bandedNameColumn.Visible = true;
            this.bandedNameColumn.Width = 128;
            // 
            // bandedOperatorColumn
            // 
            this.bandedOperatorColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedOperatorColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedOperatorColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedOperatorColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedOperatorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedOperatorColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedOperatorColumn.Caption = "备注";
            this.bandedOperatorColumn.FieldName = "MODIFY_RECEIVE_REMARK";
            this.bandedOperatorColumn.Name = "dbRemark";
            this.bandedOperatorColumn.ToolTip = "";
            this.bandedOperatorColumn.Width = 74;
            // 
            // footerBand
            // 
            this.footerBand.AppearanceHeader.Options.UseTextOptions = true;
            this.footerBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.footerBand.Caption = "其他";
            this.footerBand.Columns.Add(this.bandedFlagColumn);
            this.footerBand.Columns.Add(this.bandedImageColumn);
            this.footerBand.Columns.Add(this.errorCheckColumn);
            this.footerBand.MinWidth = 190;
            this.footerBand.Name = "gridBand4";
            this.footerBand.Width = 190;
            // 
            // bandedFlagColumn
            // 
            this.bandedFlagColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedFlagColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedFlagColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedFlagColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedFlagColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedFlagColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedFlagColumn.Caption = "付款类型";
            this.bandedFlagColumn.FieldName = "TOPAYMENT";
            this.bandedFlagColumn.Name = "dbTOPAYMENT";
            this.bandedFlagColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.bandedFlagColumn.ToolTip = "";
            this.bandedFlagColumn.Width = 60;
            // 
            // bandedImageColumn
            // 
            this.bandedImageColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bandedImageColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedImageColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedImageColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedImageColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedImageColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedImageColumn.Caption = "货款";
            this.bandedImageColumn.FieldName = "GOODS_PAYMENT";
            this.bandedImageColumn.Name = "dbGOODS_PAYMENT";
            this.bandedImageColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.bandedImageColumn.ToolTip = "";
            this.bandedImageColumn.Width = 66;
            // 
            // errorCheckColumn
            // 
            this.errorCheckColumn.AppearanceCell.Options.UseTextOptions = true;
            this.errorCheckColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.errorCheckColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.errorCheckColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.errorCheckColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.errorCheckColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.errorCheckColumn.Caption = "下单时间";
            this.errorCheckColumn.DisplayFormat.FormatString = "yyyy年MM月dd日  HH时mm分ss秒";
            this.errorCheckColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.errorCheckColumn.FieldName = "MODIFIEDON";
            this.errorCheckColumn.Name = "dbMODIFIEDON";
            this.errorCheckColumn.ToolTip = "";
            this.errorCheckColumn.Visible = true;
            this.errorCheckColumn.Width = 170;
            // 
            // errorBillNoColumn
            // 
            this.errorBillNoColumn.FieldName = "Selected";
            this.errorBillNoColumn.Name = "colSelected";
            this.errorBillNoColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.errorBillNoColumn.Visible = true;
            // 
            // selectAllCheckEdit
            // 
            this.selectAllCheckEdit.AutoHeight = false;
            this.selectAllCheckEdit.Name = "repositoryItemCheckEdit1";
            this.selectAllCheckEdit.ReadOnly = true;
            this.selectAllCheckEdit.ValueChecked = "1";
            this.selectAllCheckEdit.ValueUnchecked = "0";
            // 
            // rowCheckEdit
            // 
            this.rowCheckEdit.AutoHeight = false;
            this.rowCheckEdit.Name = "repositoryItemCheckEdit2";
            // 
            // errorGridView
            // 
            this.errorGridView.GridControl = this.gridControl;
            this.errorGridView.Name = "gridView1";
            this.errorGridView.OptionsView.ShowGroupPanel = false;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar});
            this.barManager.DockControls.Add(this.barDockTop);
            this.barManager.DockControls.Add(this.barDockBottom);
            this.barManager.DockControls.Add(this.barDockLeft);
            this.barManager.DockControls.Add(this.barDockRight);
            this.barManager.DockManager = this.snapDockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnUploadPictures,
            this.btnUploadLog,
            this.browseItem,
            this.btnRefresh,
            this.searchItem,
            this.trayExitButton,
            this.trayRestoreButton,
            this.cancelItem,
            this.btnSubmit,
            this.uploadButton,
            this.clearButton,
            this.settingsButton,
            this.helpButton,
            this.closeButton,
            this.saveButton,
            this.printPreviewButton,
            this.reportSubMenu,
            this.reportDailyButton,
            this.reportMonthlyButton,
            this.reportExportButton,
            this.exitButton,
            this.aboutButton});
            this.barManager.MaxItemId = 27;
            // 
            // mainBar
            // 
            this.mainBar.BarName = "工具";
            this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.FloatLocation = new System.Drawing.Point(700, 246);
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUploadPictures, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUploadLog, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.browseItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.reportExportButton, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.cancelItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRefresh, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSubmit, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.reportSubMenu, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.aboutButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.printPreviewButton, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.reportMonthlyButton, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "工具";
            // 
            // btnUploadPictures
            // 
            this.btnUploadPictures.Caption = "加载图片(F3)";
            this.btnUploadPictures.ShortcutKeyDisplayString = "F3";
            this.btnUploadPictures.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.btnUploadPictures.Id = 0;
            this.btnUploadPictures.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.btnUploadPictures.Name = "btnAdd";
            this.btnUploadPictures.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnImageUpload_ItemClick);
            // 
            // btnUploadLog
            // 
            this.btnUploadLog.Caption = "看图录单(E)";
            this.btnUploadLog.ShortcutKeyDisplayString = "Ctrl+E";
            this.btnUploadLog.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.btnUploadLog.Id = 1;
            this.btnUploadLog.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.btnUploadLog.Name = "btnEdit";
            this.btnUploadLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UpdateBillImage);
            // 
            // browseItem
            // 
            this.browseItem.Caption = "删除(Del)";
            this.browseItem.ShortcutKeyDisplayString = "Delete";
            this.browseItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.browseItem.Id = 2;
            this.browseItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.browseItem.Name = "btnDelete";
            this.browseItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnDelete_ItemClick);
            // 
            // reportExportButton
            // 
            this.reportExportButton.Caption = "清空所有数据";
            this.reportExportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnClearData.Glyph")));
            this.reportExportButton.Id = 23;
            this.reportExportButton.Name = "btnClearData";
            this.reportExportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearLocalData);
            // 
            // cancelItem
            // 
            this.cancelItem.Caption = "取消(Q)";
            this.cancelItem.ShortcutKeyDisplayString = "Ctrl+Q";
            this.cancelItem.Enabled = false;
            this.cancelItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCancel.Glyph")));
            this.cancelItem.Id = 10;
            this.cancelItem.Name = "btnCancel";
            this.cancelItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ApplyButtonStates);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "刷新(F5)";
            this.btnRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.btnRefresh.Id = 3;
            this.btnRefresh.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Caption = "上传服务器(F2)";
            this.btnSubmit.ShortcutKeyDisplayString = "F2";
            this.btnSubmit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave.Glyph")));
            this.btnSubmit.Id = 3;
            this.btnSubmit.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave.LargeGlyph")));
            this.btnSubmit.Name = "btnSave";
            this.btnSubmit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadPictures);
            // 
            // reportSubMenu
            // 
            this.reportSubMenu.Caption = "导出";
            this.reportSubMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportData.Glyph")));
            this.reportSubMenu.Id = 20;
            this.reportSubMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.uploadButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.settingsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveButton)});
            this.reportSubMenu.Name = "btnExportData";
            // 
            // uploadButton
            // 
            this.uploadButton.Caption = "Word";
            this.uploadButton.Enabled = false;
            this.uploadButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportWord.Glyph")));
            this.uploadButton.Id = 10;
            this.uploadButton.Name = "btnExportWord";
            this.uploadButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.uploadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToWord);
            // 
            // clearButton
            // 
            this.clearButton.Caption = "PDF";
            this.clearButton.Enabled = false;
            this.clearButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportPDF.Glyph")));
            this.clearButton.Id = 11;
            this.clearButton.Name = "btnExportPDF";
            this.clearButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.clearButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcel);
            // 
            // settingsButton
            // 
            this.settingsButton.Caption = "CSV";
            this.settingsButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportCSV.Glyph")));
            this.settingsButton.Id = 12;
            this.settingsButton.Name = "btnExportCSV";
            this.settingsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToCsv);
            // 
            // helpButton
            // 
            this.helpButton.Caption = "Excel(xls)";
            this.helpButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportExcelForxls.Glyph")));
            this.helpButton.Id = 13;
            this.helpButton.Name = "btnExportExcelForxls";
            this.helpButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToPdf);
            // 
            // saveButton
            // 
            this.saveButton.Caption = "HTML";
            this.saveButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportHTML.Glyph")));
            this.saveButton.Id = 15;
            this.saveButton.Name = "btnExportHTML";
            this.saveButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToText);
            // 
            // aboutButton
            // 
            this.aboutButton.Caption = "点击下载使用文档";
            this.aboutButton.Glyph = ((System.Drawing.Image)(GetHelpResourceImage()));
            this.aboutButton.Id = 26;
            this.aboutButton.LargeGlyph = ((System.Drawing.Image)(GetHelpResourceImage()));
            this.aboutButton.Name = "btnHelp";
            this.aboutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenPictureRecognition);
            // 
            // printPreviewButton
            // 
            this.printPreviewButton.Caption = "Bug反馈(B)";
            this.printPreviewButton.ShortcutKeyDisplayString = "CTRL+B";
            this.printPreviewButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.printPreviewButton.Id = 18;
            this.printPreviewButton.Name = "btnBug";
            this.printPreviewButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenPictureQuery);
            // 
            // reportMonthlyButton
            // 
            this.reportMonthlyButton.Caption = "检查网络";
            this.reportMonthlyButton.Id = 22;
            this.reportMonthlyButton.Name = "btnCheckNetWork";
            this.reportMonthlyButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowAboutMessage);
            // 
            // barDockTop
            // 
            this.barDockTop.CausesValidation = false;
            this.barDockTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockTop.Location = new System.Drawing.Point(0, 0);
            this.barDockTop.Size = new System.Drawing.Size(1116, 37);
            // 
            // barDockBottom
            // 
            this.barDockBottom.CausesValidation = false;
            this.barDockBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockBottom.Location = new System.Drawing.Point(0, 561);
            this.barDockBottom.Size = new System.Drawing.Size(1116, 0);
            // 
            // barDockLeft
            // 
            this.barDockLeft.CausesValidation = false;
            this.barDockLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockLeft.Location = new System.Drawing.Point(0, 37);
            this.barDockLeft.Size = new System.Drawing.Size(0, 524);
            // 
            // barDockRight
            // 
            this.barDockRight.CausesValidation = false;
            this.barDockRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockRight.Location = new System.Drawing.Point(1116, 37);
            this.barDockRight.Size = new System.Drawing.Size(0, 524);
            // 
            // snapDockManager
            // 
            this.snapDockManager.Form = this;
            this.snapDockManager.MenuManager = this.barManager;
            this.snapDockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel});
            this.snapDockManager.SnapControl = null;
            this.snapDockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel
            // 
            this.dockPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.dockPanel.Appearance.Options.UseBackColor = true;
            this.dockPanel.Controls.Add(this.dockContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel.ID = new System.Guid("a242c38e-1d80-4fe6-b460-b7f05fabf586");
            this.dockPanel.Location = new System.Drawing.Point(859, 37);
            this.dockPanel.Name = "dockPanel2";
            this.dockPanel.OriginalSize = new System.Drawing.Size(257, 200);
            this.dockPanel.Size = new System.Drawing.Size(257, 524);
            this.dockPanel.Text = "图像识别注意事项";
            // 
            // dockContainer
            // 
            this.dockContainer.Controls.Add(this.copyrightLabel);
            this.dockContainer.Controls.Add(this.messageLabel);
            this.dockContainer.Controls.Add(this.resizerLink);
            this.dockContainer.Controls.Add(this.countLabel);
            this.dockContainer.Controls.Add(this.statusLabel);
            this.dockContainer.Controls.Add(this.helpLink);
            this.dockContainer.Controls.Add(this.totalCountLabel);
            this.dockContainer.Controls.Add(this.dateLabel);
            this.dockContainer.Location = new System.Drawing.Point(4, 23);
            this.dockContainer.Name = "dockPanel2_Container";
            this.dockContainer.Size = new System.Drawing.Size(249, 497);
            this.dockContainer.TabIndex = 0;
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.AutoSize = true;
            this.copyrightLabel.BackColor = System.Drawing.Color.White;
            this.copyrightLabel.ForeColor = System.Drawing.Color.Black;
            this.copyrightLabel.Location = new System.Drawing.Point(3, 127);
            this.copyrightLabel.Name = "label5";
            this.copyrightLabel.Size = new System.Drawing.Size(222, 14);
            this.copyrightLabel.TabIndex = 9;
            this.copyrightLabel.Text = "5.数据统计都是当前选择时段的数据信息";
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.BackColor = System.Drawing.Color.White;
            this.messageLabel.ForeColor = System.Drawing.Color.Black;
            this.messageLabel.Location = new System.Drawing.Point(3, 99);
            this.messageLabel.Name = "label4";
            this.messageLabel.Size = new System.Drawing.Size(159, 14);
            this.messageLabel.TabIndex = 8;
            this.messageLabel.Text = "4.查询时最多出现100条数据";
            // 
            // resizerLink
            // 
            this.resizerLink.AutoSize = true;
            this.resizerLink.BackColor = System.Drawing.Color.White;
            this.resizerLink.Location = new System.Drawing.Point(3, 213);
            this.resizerLink.Name = "linkLabel2";
            this.resizerLink.Size = new System.Drawing.Size(174, 14);
            this.resizerLink.TabIndex = 7;
            this.resizerLink.TabStop = true;
            this.resizerLink.Text = "8.安装及使用图片批量处理工具";
            this.resizerLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenResizerLink);
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.BackColor = System.Drawing.Color.White;
            this.countLabel.Location = new System.Drawing.Point(3, 13);
            this.countLabel.Name = "label1";
            this.countLabel.Size = new System.Drawing.Size(162, 14);
            this.countLabel.TabIndex = 1;
            this.countLabel.Text = "1.录单图片名称必须是运单号";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.BackColor = System.Drawing.Color.White;
            this.statusLabel.Location = new System.Drawing.Point(3, 41);
            this.statusLabel.Name = "label2";
            this.statusLabel.Size = new System.Drawing.Size(138, 14);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "2.必须符合示例快递面单规则";
            // 
            // helpLink
            // 
            this.helpLink.AutoSize = true;
            this.helpLink.BackColor = System.Drawing.Color.White;
            this.helpLink.Location = new System.Drawing.Point(3, 185);
            this.helpLink.Name = "linkLabel1";
            this.helpLink.Size = new System.Drawing.Size(120, 14);
            this.helpLink.TabIndex = 6;
            this.helpLink.TabStop = true;
            this.helpLink.Text = "7.QQ联系系统负责人";
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenQqChatLink);
            // 
            // totalCountLabel
            // 
            this.totalCountLabel.AutoSize = true;
            this.totalCountLabel.BackColor = System.Drawing.Color.White;
            this.totalCountLabel.Location = new System.Drawing.Point(3, 71);
            this.totalCountLabel.Name = "label3";
            this.totalCountLabel.Size = new System.Drawing.Size(173, 14);
            this.totalCountLabel.TabIndex = 3;
            this.totalCountLabel.Text = "3.录单图片大小不可超过100KB";
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.BackColor = System.Drawing.Color.White;
            this.dateLabel.ForeColor = System.Drawing.Color.Red;
            this.dateLabel.Location = new System.Drawing.Point(3, 157);
            this.dateLabel.Name = "label10";
            this.dateLabel.Size = new System.Drawing.Size(159, 14);
            this.dateLabel.TabIndex = 4;
            this.dateLabel.Text = "6.QQ讨论群号：123456789";
            // 
            // searchItem
            // 
            this.searchItem.Caption = "保存服务器";
            this.searchItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.searchItem.Id = 8;
            this.searchItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.searchItem.Name = "btnSave1";
            // 
            // trayExitButton
            // 
            this.trayExitButton.Caption = "导出";
            this.trayExitButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.trayExitButton.Id = 4;
            this.trayExitButton.Name = "btnExport";
            // 
            // trayRestoreButton
            // 
            this.trayRestoreButton.Caption = "导入";
            this.trayRestoreButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.trayRestoreButton.Id = 5;
            this.trayRestoreButton.Name = "btnImport1";
            // 
            // closeButton
            // 
            this.closeButton.Caption = "Excel(xlsx)";
            this.closeButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExcelForxlsx.Glyph")));
            this.closeButton.Id = 14;
            this.closeButton.Name = "btnExcelForxlsx";
            this.closeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToHtml);
            // 
            // reportDailyButton
            // 
            this.reportDailyButton.Caption = "barButtonItem1";
            this.reportDailyButton.Id = 21;
            this.reportDailyButton.Name = "barButtonItem1";
            // 
            // exitButton
            // 
            this.exitButton.Id = 25;
            this.exitButton.Name = "btnFiltErrorBill";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.tif,*.tiff,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff;*.png";
            this.openFileDialog.Multiselect = true;
            // 
            // filterPanel
            // 
            this.filterPanel.Controls.Add(this.SumCountLabel);
            this.filterPanel.Controls.Add(this.elapsedLabel);
            this.filterPanel.Controls.Add(this.CompleteCountLabel);
            this.filterPanel.Controls.Add(this.successCountLabel);
            this.filterPanel.Controls.Add(this.fileCountLabel);
            this.filterPanel.Controls.Add(this.statusLabel2);
            this.filterPanel.Controls.Add(this.endDateEdit);
            this.filterPanel.Controls.Add(this.startDateLabel);
            this.filterPanel.Controls.Add(this.startDateEdit);
            this.filterPanel.Controls.Add(this.QueryButton);
            this.filterPanel.Controls.Add(this.searchButton);
            this.filterPanel.Controls.Add(this.endDateLabel);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterPanel.Location = new System.Drawing.Point(0, 37);
            this.filterPanel.Name = "panelSignInput";
            this.filterPanel.Size = new System.Drawing.Size(859, 64);
            this.filterPanel.TabIndex = 15;
            // 
            // SumCountLabel
            // 
            this.SumCountLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.SumCountLabel.Location = new System.Drawing.Point(229, 42);
            this.SumCountLabel.Name = "lbSums";
            this.SumCountLabel.Size = new System.Drawing.Size(36, 14);
            this.SumCountLabel.TabIndex = 78;
            this.SumCountLabel.Text = "待查询";
            // 
            // elapsedLabel
            // 
            this.elapsedLabel.Location = new System.Drawing.Point(91, 42);
            this.elapsedLabel.Name = "labelControl5";
            this.elapsedLabel.Size = new System.Drawing.Size(132, 14);
            this.elapsedLabel.TabIndex = 77;
            this.elapsedLabel.Text = "运单总量（当前时段）：";
            // 
            // CompleteCountLabel
            // 
            this.CompleteCountLabel.Appearance.ForeColor = System.Drawing.Color.LimeGreen;
            this.CompleteCountLabel.Location = new System.Drawing.Point(438, 42);
            this.CompleteCountLabel.Name = "lbComplete";
            this.CompleteCountLabel.Size = new System.Drawing.Size(36, 14);
            this.CompleteCountLabel.TabIndex = 76;
            this.CompleteCountLabel.Text = "待查询";
            // 
            // successCountLabel
            // 
            this.successCountLabel.Location = new System.Drawing.Point(25, 42);
            this.successCountLabel.Name = "labelControl6";
            this.successCountLabel.Size = new System.Drawing.Size(60, 14);
            this.successCountLabel.TabIndex = 75;
            this.successCountLabel.Text = "数量统计：";
            // 
            // fileCountLabel
            // 
            this.fileCountLabel.Location = new System.Drawing.Point(300, 42);
            this.fileCountLabel.Name = "labelControl4";
            this.fileCountLabel.Size = new System.Drawing.Size(132, 14);
            this.fileCountLabel.TabIndex = 74;
            this.fileCountLabel.Text = "已录单量（当前账号）：";
            // 
            // statusLabel2
            // 
            this.statusLabel2.Location = new System.Drawing.Point(26, 42);
            this.statusLabel2.Name = "lblUploadStatus";
            this.statusLabel2.Size = new System.Drawing.Size(0, 14);
            this.statusLabel2.TabIndex = 65;
            // 
            // endDateEdit
            // 
            this.endDateEdit.EditValue = null;
            this.endDateEdit.Location = new System.Drawing.Point(237, 13);
            this.endDateEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.endDateEdit.Name = "dateEditEndTime";
            this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endDateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.endDateEdit.Size = new System.Drawing.Size(122, 20);
            this.endDateEdit.TabIndex = 64;
            // 
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(219, 15);
            this.startDateLabel.Name = "labelControl1";
            this.startDateLabel.Size = new System.Drawing.Size(12, 14);
            this.startDateLabel.TabIndex = 63;
            this.startDateLabel.Text = "至";
            // 
            // startDateEdit
            // 
            this.startDateEdit.EditValue = null;
            this.startDateEdit.Location = new System.Drawing.Point(91, 13);
            this.startDateEdit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.startDateEdit.Name = "dateEditStartTime";
            this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startDateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startDateEdit.Size = new System.Drawing.Size(122, 20);
            this.startDateEdit.TabIndex = 62;
            this.startDateEdit.EditValueChanged += new System.EventHandler(this.SetDefaultEndDate);
            // 
            // QueryButton
            // 
            this.QueryButton.Location = new System.Drawing.Point(439, 8);
            this.QueryButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.QueryButton.Name = "btnSearchByMultiple";
            this.QueryButton.Size = new System.Drawing.Size(95, 30);
            this.QueryButton.TabIndex = 61;
            this.QueryButton.Text = "查询";
            this.QueryButton.Click += new System.EventHandler(this.SearchPictures);
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(370, 12);
            this.searchButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.searchButton.Name = "btnReset";
            this.searchButton.Size = new System.Drawing.Size(58, 23);
            this.searchButton.TabIndex = 60;
            this.searchButton.Text = "重置时间";
            this.searchButton.Click += new System.EventHandler(this.SetDefaultDates);
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(25, 15);
            this.endDateLabel.Name = "lblWorkFolder";
            this.endDateLabel.Size = new System.Drawing.Size(60, 14);
            this.endDateLabel.TabIndex = 59;
            this.endDateLabel.Text = "上传时间：";
            // 
            // trayIcon
            // 
            this.trayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("ntfIcon.Icon")));
            // 
            // FrmBillIdentification
            // 
            this.ClientSize = new System.Drawing.Size(1116, 561);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.filterPanel);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.barDockLeft);
            this.Controls.Add(this.barDockRight);
            this.Controls.Add(this.barDockBottom);
            this.Controls.Add(this.barDockTop);
            this.Name = "FrmBillIdentification";
            this.Text = "图像识别";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            this.trayContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.snapDockManager)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.dockContainer.ResumeLayout(false);
            this.dockContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
