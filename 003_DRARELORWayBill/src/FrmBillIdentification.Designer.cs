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
            this.subBillCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subSiteNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subCreateDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.trayMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.trayMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.headerBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendSiteColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sendManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendPhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadDepartureColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendRemarkColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.receiveManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receivePhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadDestinationColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveRemarkColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.otherBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.toPaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.goodsPaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.modifiedOnColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.selectedColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.selectAllCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rowCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.errorGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.btnLoadPictures = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnterImageBill = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnClearData = new DevExpress.XtraBars.BarButtonItem();
            this.btnCancel = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnSubmit = new DevExpress.XtraBars.BarButtonItem();
            this.exportDataMenu = new DevExpress.XtraBars.BarSubItem();
            this.btnExportWord = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportPdf = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportCsv = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportXls = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportHtml = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.btnBug = new DevExpress.XtraBars.BarButtonItem();
            this.btnCheckNetwork = new DevExpress.XtraBars.BarButtonItem();
            this.barDockTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockRight = new DevExpress.XtraBars.BarDockControl();
            this.snapDockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.components);
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.tip5Label = new System.Windows.Forms.Label();
            this.tip4Label = new System.Windows.Forms.Label();
            this.resizerLink = new System.Windows.Forms.LinkLabel();
            this.tip1Label = new System.Windows.Forms.Label();
            this.tip2Label = new System.Windows.Forms.Label();
            this.qqLink = new System.Windows.Forms.LinkLabel();
            this.tip3Label = new System.Windows.Forms.Label();
            this.tip6Label = new System.Windows.Forms.Label();
            this.btnSaveServer = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportXlsx = new DevExpress.XtraBars.BarButtonItem();
            this.reportDailyButton = new DevExpress.XtraBars.BarButtonItem();
            this.exitButton = new DevExpress.XtraBars.BarButtonItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.filterPanel = new DevExpress.XtraEditors.PanelControl();
            this.SumCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.sumCountTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.CompleteCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.countTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.completeCountTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.uploadStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.toLabel = new DevExpress.XtraEditors.LabelControl();
            this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.QueryButton = new DevExpress.XtraEditors.SimpleButton();
            this.resetTimeButton = new DevExpress.XtraEditors.SimpleButton();
            this.uploadTimeLabel = new DevExpress.XtraEditors.LabelControl();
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
            this.subBillCodeColumn,
            this.subCodeColumn,
            this.subSiteNameColumn,
            this.subCreateDateColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gvSubBill";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsBehavior.ReadOnly = true;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // subBillCodeColumn
            // 
            this.subBillCodeColumn.Caption = "运单号";
            this.subBillCodeColumn.FieldName = "BILL_CODE";
            this.subBillCodeColumn.Name = "gcBILL_CODE";
            this.subBillCodeColumn.Visible = true;
            this.subBillCodeColumn.VisibleIndex = 3;
            // 
            // subCodeColumn
            // 
            this.subCodeColumn.Caption = "SUB_CODE";
            this.subCodeColumn.FieldName = "SUB_CODE";
            this.subCodeColumn.Name = "gcSUB_CODE";
            this.subCodeColumn.Visible = true;
            this.subCodeColumn.VisibleIndex = 0;
            // 
            // subSiteNameColumn
            // 
            this.subSiteNameColumn.Caption = "网点";
            this.subSiteNameColumn.FieldName = "SITE_NAME";
            this.subSiteNameColumn.Name = "gcSITE_NAME";
            this.subSiteNameColumn.Visible = true;
            this.subSiteNameColumn.VisibleIndex = 1;
            // 
            // subCreateDateColumn
            // 
            this.subCreateDateColumn.Caption = "日期";
            this.subCreateDateColumn.FieldName = "CREATE_DATE";
            this.subCreateDateColumn.Name = "gcCREATE_DATE";
            this.subCreateDateColumn.Visible = true;
            this.subCreateDateColumn.VisibleIndex = 2;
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
            this.trayMenuDelete,
            this.trayMenuSeparator,
            this.trayMenuRefresh});
            this.trayContextMenu.Name = "contextMenuStrip1";
            this.trayContextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // trayMenuDelete
            // 
            this.trayMenuDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsmDelete.Image")));
            this.trayMenuDelete.Name = "tsmDelete";
            this.trayMenuDelete.Size = new System.Drawing.Size(100, 22);
            this.trayMenuDelete.Text = "删除";
            this.trayMenuDelete.Click += new System.EventHandler(this.BrowseItemClick);
            // 
            // trayMenuSeparator
            // 
            this.trayMenuSeparator.Name = "toolStripSeparator1";
            this.trayMenuSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // trayMenuRefresh
            // 
            this.trayMenuRefresh.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh.Image")));
            this.trayMenuRefresh.Name = "tsmRefresh";
            this.trayMenuRefresh.Size = new System.Drawing.Size(100, 22);
            this.trayMenuRefresh.Text = "刷新";
            this.trayMenuRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // bandedGridView
            // 
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.headerBand,
            this.senderBand,
            this.receiverBand,
            this.otherBand});
            this.bandedGridView.ChildGridLevelName = "子单列表";
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.selectedColumn,
            this.billCodeColumn,
            this.sendManColumn,
            this.sendSiteColumn,
            this.sendPhoneColumn,
            this.sendProvinceColumn,
            this.sendCityColumn,
            this.sendCountyColumn,
            this.loadDepartureColumn,
            this.sendRemarkColumn,
            this.receiveManColumn,
            this.receivePhoneColumn,
            this.receiveProvinceColumn,
            this.receiveCityColumn,
            this.receiveCountyColumn,
            this.loadDestinationColumn,
            this.toPaymentColumn,
            this.goodsPaymentColumn,
            this.receiveRemarkColumn,
            this.modifiedOnColumn});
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
            this.headerBand.Columns.Add(this.billCodeColumn);
            this.headerBand.Columns.Add(this.sendSiteColumn);
            this.headerBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.headerBand.MinWidth = 330;
            this.headerBand.Name = "gbMainInfo";
            this.headerBand.Width = 330;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.Caption = "运单号";
            this.billCodeColumn.FieldName = "BILL_CODE";
            this.billCodeColumn.Name = "dbBILL_CODE";
            this.billCodeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "合计：{0}")});
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.Width = 156;
            // 
            // sendSiteColumn
            // 
            this.sendSiteColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendSiteColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSiteColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendSiteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSiteColumn.Caption = "网点";
            this.sendSiteColumn.FieldName = "SEND_SITE";
            this.sendSiteColumn.Name = "dbSEND_SITE";
            this.sendSiteColumn.ToolTip = "";
            this.sendSiteColumn.Visible = true;
            this.sendSiteColumn.Width = 174;
            // 
            // senderBand
            // 
            this.senderBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderBand.Caption = "寄件人信息";
            this.senderBand.Columns.Add(this.sendManColumn);
            this.senderBand.Columns.Add(this.sendPhoneColumn);
            this.senderBand.Columns.Add(this.sendProvinceColumn);
            this.senderBand.Columns.Add(this.sendCityColumn);
            this.senderBand.Columns.Add(this.sendCountyColumn);
            this.senderBand.Columns.Add(this.loadDepartureColumn);
            this.senderBand.Columns.Add(this.sendRemarkColumn);
            this.senderBand.MinWidth = 520;
            this.senderBand.Name = "gridBand2";
            this.senderBand.Width = 520;
            // 
            // sendManColumn
            // 
            this.sendManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.Caption = "寄件人";
            this.sendManColumn.FieldName = "MODIFY_SEND_MAN";
            this.sendManColumn.Name = "dbSEND_MAN";
            this.sendManColumn.ToolTip = "";
            this.sendManColumn.Visible = true;
            this.sendManColumn.Width = 48;
            // 
            // sendPhoneColumn
            // 
            this.sendPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.Caption = "手机";
            this.sendPhoneColumn.FieldName = "MODIFY_SEND_PHONE";
            this.sendPhoneColumn.Name = "dbSEND_PHONE";
            this.sendPhoneColumn.ToolTip = "";
            this.sendPhoneColumn.Visible = true;
            this.sendPhoneColumn.Width = 104;
            // 
            // sendProvinceColumn
            // 
            this.sendProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendProvinceColumn.Caption = "省";
            this.sendProvinceColumn.FieldName = "MODIFY_SEND_PROVINCE";
            this.sendProvinceColumn.Name = "dbSEND_PROVINCE";
            this.sendProvinceColumn.ToolTip = "";
            this.sendProvinceColumn.Visible = true;
            this.sendProvinceColumn.Width = 47;
            // 
            // sendCityColumn
            // 
            this.sendCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCityColumn.Caption = "市";
            this.sendCityColumn.FieldName = "MODIFY_SEND_CITY";
            this.sendCityColumn.Name = "dbSEND_CITY";
            this.sendCityColumn.ToolTip = "";
            this.sendCityColumn.Visible = true;
            this.sendCityColumn.Width = 47;
            // 
            // sendCountyColumn
            // 
            this.sendCountyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCountyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCountyColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCountyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCountyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCountyColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCountyColumn.Caption = "区县";
            this.sendCountyColumn.FieldName = "MODIFY_SEND_COUNTY";
            this.sendCountyColumn.Name = "dbSEND_COUNTY";
            this.sendCountyColumn.ToolTip = "";
            this.sendCountyColumn.Visible = true;
            this.sendCountyColumn.Width = 47;
            // 
            // loadDepartureColumn
            // 
            this.loadDepartureColumn.AppearanceCell.Options.UseTextOptions = true;
            this.loadDepartureColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loadDepartureColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.loadDepartureColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.loadDepartureColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loadDepartureColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.loadDepartureColumn.Caption = "详细地址";
            this.loadDepartureColumn.FieldName = "MODIFY_LOAD_DEPARTURE";
            this.loadDepartureColumn.Name = "dbLOAD_DEPARTURE";
            this.loadDepartureColumn.ToolTip = "";
            this.loadDepartureColumn.Visible = true;
            this.loadDepartureColumn.Width = 160;
            // 
            // sendRemarkColumn
            // 
            this.sendRemarkColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendRemarkColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendRemarkColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendRemarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendRemarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendRemarkColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendRemarkColumn.Caption = "备注";
            this.sendRemarkColumn.FieldName = "MODIFY_SEND_REMARK";
            this.sendRemarkColumn.Name = "bandedGridColumn1";
            this.sendRemarkColumn.Width = 67;
            // 
            // receiverBand
            // 
            this.receiverBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverBand.Caption = "收件人信息";
            this.receiverBand.Columns.Add(this.receiveManColumn);
            this.receiverBand.Columns.Add(this.receivePhoneColumn);
            this.receiverBand.Columns.Add(this.receiveProvinceColumn);
            this.receiverBand.Columns.Add(this.receiveCityColumn);
            this.receiverBand.Columns.Add(this.receiveCountyColumn);
            this.receiverBand.Columns.Add(this.loadDestinationColumn);
            this.receiverBand.Columns.Add(this.receiveRemarkColumn);
            this.receiverBand.MinWidth = 520;
            this.receiverBand.Name = "gridBand3";
            this.receiverBand.Width = 520;
            // 
            // receiveManColumn
            // 
            this.receiveManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveManColumn.Caption = "收件人";
            this.receiveManColumn.FieldName = "MODIFY_RECEIVE_MAN";
            this.receiveManColumn.Name = "dbRECEIVE_MAN";
            this.receiveManColumn.ToolTip = "";
            this.receiveManColumn.Visible = true;
            this.receiveManColumn.Width = 52;
            // 
            // receivePhoneColumn
            // 
            this.receivePhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.Caption = "手机";
            this.receivePhoneColumn.FieldName = "MODIFY_RECEIVE_PHONE";
            this.receivePhoneColumn.Name = "dbRECEIVE_PHONE";
            this.receivePhoneColumn.ToolTip = "";
            this.receivePhoneColumn.Visible = true;
            this.receivePhoneColumn.Width = 100;
            // 
            // receiveProvinceColumn
            // 
            this.receiveProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.Caption = "省";
            this.receiveProvinceColumn.FieldName = "MODIFY_RECEIVE_PROVINCE";
            this.receiveProvinceColumn.Name = "dbRECEIVE_PROVINCE";
            this.receiveProvinceColumn.ToolTip = "";
            this.receiveProvinceColumn.Visible = true;
            this.receiveProvinceColumn.Width = 52;
            // 
            // receiveCityColumn
            // 
            this.receiveCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCityColumn.Caption = "市";
            this.receiveCityColumn.FieldName = "MODIFY_RECEIVE_CITY";
            this.receiveCityColumn.Name = "dbRECEIVE_CITY";
            this.receiveCityColumn.ToolTip = "";
            this.receiveCityColumn.Visible = true;
            this.receiveCityColumn.Width = 52;
            // 
            // receiveCountyColumn
            // 
            this.receiveCountyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveCountyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCountyColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCountyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveCountyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCountyColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCountyColumn.Caption = "区县";
            this.receiveCountyColumn.FieldName = "MODIFY_RECEIVE_COUNTY";
            this.receiveCountyColumn.Name = "dbRECEIVE_COUNTY";
            this.receiveCountyColumn.ToolTip = "";
            this.receiveCountyColumn.Visible = true;
            this.receiveCountyColumn.Width = 62;
            // 
            // loadDestinationColumn
            // 
            this.loadDestinationColumn.AppearanceCell.Options.UseTextOptions = true;
            this.loadDestinationColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loadDestinationColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.loadDestinationColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.loadDestinationColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loadDestinationColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.loadDestinationColumn.Caption = "区县";
            this.loadDestinationColumn.FieldName = "MODIFY_LOAD_DESTINATION";
            this.loadDestinationColumn.Name = "dbLOAD_DESTINATION";
            this.loadDestinationColumn.ToolTip = "";
            this.loadDestinationColumn.Visible = true;
            this.loadDestinationColumn.Width = 128;
            // 
            // receiveRemarkColumn
            // 
            this.receiveRemarkColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveRemarkColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveRemarkColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveRemarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveRemarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveRemarkColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveRemarkColumn.Caption = "备注";
            this.receiveRemarkColumn.FieldName = "MODIFY_RECEIVE_REMARK";
            this.receiveRemarkColumn.Name = "dbRemark";
            this.receiveRemarkColumn.ToolTip = "";
            this.receiveRemarkColumn.Width = 74;
            // 
            // otherBand
            // 
            this.otherBand.AppearanceHeader.Options.UseTextOptions = true;
            this.otherBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.otherBand.Caption = "其他";
            this.otherBand.Columns.Add(this.toPaymentColumn);
            this.otherBand.Columns.Add(this.goodsPaymentColumn);
            this.otherBand.Columns.Add(this.modifiedOnColumn);
            this.otherBand.MinWidth = 190;
            this.otherBand.Name = "gridBand4";
            this.otherBand.Width = 190;
            // 
            // toPaymentColumn
            // 
            this.toPaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.toPaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.toPaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.toPaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.toPaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.toPaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.toPaymentColumn.Caption = "付款类型";
            this.toPaymentColumn.FieldName = "TOPAYMENT";
            this.toPaymentColumn.Name = "dbTOPAYMENT";
            this.toPaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.toPaymentColumn.ToolTip = "";
            this.toPaymentColumn.Width = 60;
            // 
            // goodsPaymentColumn
            // 
            this.goodsPaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsPaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsPaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsPaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsPaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsPaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsPaymentColumn.Caption = "货款";
            this.goodsPaymentColumn.FieldName = "GOODS_PAYMENT";
            this.goodsPaymentColumn.Name = "dbGOODS_PAYMENT";
            this.goodsPaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.goodsPaymentColumn.ToolTip = "";
            this.goodsPaymentColumn.Width = 66;
            // 
            // modifiedOnColumn
            // 
            this.modifiedOnColumn.AppearanceCell.Options.UseTextOptions = true;
            this.modifiedOnColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.modifiedOnColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.modifiedOnColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.modifiedOnColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.modifiedOnColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.modifiedOnColumn.Caption = "下单时间";
            this.modifiedOnColumn.DisplayFormat.FormatString = "yyyy年MM月dd日  HH时mm分ss秒";
            this.modifiedOnColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.modifiedOnColumn.FieldName = "MODIFIEDON";
            this.modifiedOnColumn.Name = "dbMODIFIEDON";
            this.modifiedOnColumn.ToolTip = "";
            this.modifiedOnColumn.Visible = true;
            this.modifiedOnColumn.Width = 170;
            // 
            // selectedColumn
            // 
            this.selectedColumn.FieldName = "Selected";
            this.selectedColumn.Name = "colSelected";
            this.selectedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.selectedColumn.Visible = true;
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
            this.btnLoadPictures,
            this.btnEnterImageBill,
            this.btnDelete,
            this.btnRefresh,
            this.btnSaveServer,
            this.btnExport,
            this.btnImport,
            this.btnCancel,
            this.btnSubmit,
            this.btnExportWord,
            this.btnExportPdf,
            this.btnExportCsv,
            this.btnExportXls,
            this.btnExportXlsx,
            this.btnExportHtml,
            this.btnBug,
            this.exportDataMenu,
            this.reportDailyButton,
            this.btnCheckNetwork,
            this.btnClearData,
            this.exitButton,
            this.btnHelp});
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnLoadPictures, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnEnterImageBill, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnClearData, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCancel, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnRefresh, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSubmit, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.exportDataMenu, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnHelp, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnBug, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnCheckNetwork, "", true, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "工具";
            // 
            // btnLoadPictures
            // 
            this.btnLoadPictures.Caption = "加载图片(F3)";
            this.btnLoadPictures.ShortcutKeyDisplayString = "F3";
            this.btnLoadPictures.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.btnLoadPictures.Id = 0;
            this.btnLoadPictures.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.btnLoadPictures.Name = "btnAdd";
            this.btnLoadPictures.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnImageUpload_ItemClick);
            // 
            // btnEnterImageBill
            // 
            this.btnEnterImageBill.Caption = "看图录单(E)";
            this.btnEnterImageBill.ShortcutKeyDisplayString = "Ctrl+E";
            this.btnEnterImageBill.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.btnEnterImageBill.Id = 1;
            this.btnEnterImageBill.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.btnEnterImageBill.Name = "btnEdit";
            this.btnEnterImageBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UpdateBillImage);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "删除(Del)";
            this.btnDelete.ShortcutKeyDisplayString = "Delete";
            this.btnDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.btnDelete.Id = 2;
            this.btnDelete.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnDelete_ItemClick);
            // 
            // btnClearData
            // 
            this.btnClearData.Caption = "清空所有数据";
            this.btnClearData.Glyph = ((System.Drawing.Image)(resources.GetObject("btnClearData.Glyph")));
            this.btnClearData.Id = 23;
            this.btnClearData.Name = "btnClearData";
            this.btnClearData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearLocalData);
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "取消(Q)";
            this.btnCancel.ShortcutKeyDisplayString = "Ctrl+Q";
            this.btnCancel.Enabled = false;
            this.btnCancel.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCancel.Glyph")));
            this.btnCancel.Id = 10;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ApplyButtonStates);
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
            // exportDataMenu
            // 
            this.exportDataMenu.Caption = "导出";
            this.exportDataMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportData.Glyph")));
            this.exportDataMenu.Id = 20;
            this.exportDataMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportPdf),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportCsv),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportXls),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportHtml)});
            this.exportDataMenu.Name = "btnExportData";
            // 
            // btnExportWord
            // 
            this.btnExportWord.Caption = "Word";
            this.btnExportWord.Enabled = false;
            this.btnExportWord.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportWord.Glyph")));
            this.btnExportWord.Id = 10;
            this.btnExportWord.Name = "btnExportWord";
            this.btnExportWord.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExportWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToWord);
            // 
            // btnExportPdf
            // 
            this.btnExportPdf.Caption = "PDF";
            this.btnExportPdf.Enabled = false;
            this.btnExportPdf.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportPDF.Glyph")));
            this.btnExportPdf.Id = 11;
            this.btnExportPdf.Name = "btnExportPDF";
            this.btnExportPdf.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExportPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToExcel);
            // 
            // btnExportCsv
            // 
            this.btnExportCsv.Caption = "CSV";
            this.btnExportCsv.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportCSV.Glyph")));
            this.btnExportCsv.Id = 12;
            this.btnExportCsv.Name = "btnExportCSV";
            this.btnExportCsv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToCsv);
            // 
            // btnExportXls
            // 
            this.btnExportXls.Caption = "Excel(xls)";
            this.btnExportXls.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportExcelForxls.Glyph")));
            this.btnExportXls.Id = 13;
            this.btnExportXls.Name = "btnExportExcelForxls";
            this.btnExportXls.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToPdf);
            // 
            // btnExportHtml
            // 
            this.btnExportHtml.Caption = "HTML";
            this.btnExportHtml.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportHTML.Glyph")));
            this.btnExportHtml.Id = 15;
            this.btnExportHtml.Name = "btnExportHTML";
            this.btnExportHtml.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToText);
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "点击下载使用文档";
            this.btnHelp.Glyph = ((System.Drawing.Image)(GetHelpResourceImage()));
            this.btnHelp.Id = 26;
            this.btnHelp.LargeGlyph = ((System.Drawing.Image)(GetHelpResourceImage()));
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenPictureRecognition);
            // 
            // btnBug
            // 
            this.btnBug.Caption = "Bug反馈(B)";
            this.btnBug.ShortcutKeyDisplayString = "CTRL+B";
            this.btnBug.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.btnBug.Id = 18;
            this.btnBug.Name = "btnBug";
            this.btnBug.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenPictureQuery);
            // 
            // btnCheckNetwork
            // 
            this.btnCheckNetwork.Caption = "检查网络";
            this.btnCheckNetwork.Id = 22;
            this.btnCheckNetwork.Name = "btnCheckNetWork";
            this.btnCheckNetwork.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowAboutMessage);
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
            this.dockContainer.Controls.Add(this.tip5Label);
            this.dockContainer.Controls.Add(this.tip4Label);
            this.dockContainer.Controls.Add(this.resizerLink);
            this.dockContainer.Controls.Add(this.tip1Label);
            this.dockContainer.Controls.Add(this.tip2Label);
            this.dockContainer.Controls.Add(this.qqLink);
            this.dockContainer.Controls.Add(this.tip3Label);
            this.dockContainer.Controls.Add(this.tip6Label);
            this.dockContainer.Location = new System.Drawing.Point(4, 23);
            this.dockContainer.Name = "dockPanel2_Container";
            this.dockContainer.Size = new System.Drawing.Size(249, 497);
            this.dockContainer.TabIndex = 0;
            // 
            // tip5Label
            // 
            this.tip5Label.AutoSize = true;
            this.tip5Label.BackColor = System.Drawing.Color.White;
            this.tip5Label.ForeColor = System.Drawing.Color.Black;
            this.tip5Label.Location = new System.Drawing.Point(3, 127);
            this.tip5Label.Name = "label5";
            this.tip5Label.Size = new System.Drawing.Size(222, 14);
            this.tip5Label.TabIndex = 9;
            this.tip5Label.Text = "5.数据统计都是当前选择时段的数据信息";
            // 
            // tip4Label
            // 
            this.tip4Label.AutoSize = true;
            this.tip4Label.BackColor = System.Drawing.Color.White;
            this.tip4Label.ForeColor = System.Drawing.Color.Black;
            this.tip4Label.Location = new System.Drawing.Point(3, 99);
            this.tip4Label.Name = "label4";
            this.tip4Label.Size = new System.Drawing.Size(159, 14);
            this.tip4Label.TabIndex = 8;
            this.tip4Label.Text = "4.查询时最多出现100条数据";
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
            this.tip2Label.Location = new System.Drawing.Point(3, 41);
            this.tip2Label.Name = "label2";
            this.tip2Label.Size = new System.Drawing.Size(138, 14);
            this.tip2Label.TabIndex = 2;
            this.tip2Label.Text = "2.必须符合示例快递面单规则";
            // 
            // qqLink
            // 
            this.qqLink.AutoSize = true;
            this.qqLink.BackColor = System.Drawing.Color.White;
            this.qqLink.Location = new System.Drawing.Point(3, 185);
            this.qqLink.Name = "linkLabel1";
            this.qqLink.Size = new System.Drawing.Size(120, 14);
            this.qqLink.TabIndex = 6;
            this.qqLink.TabStop = true;
            this.qqLink.Text = "7.QQ联系系统负责人";
            this.qqLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenQqChatLink);
            // 
            // tip3Label
            // 
            this.tip3Label.AutoSize = true;
            this.tip3Label.BackColor = System.Drawing.Color.White;
            this.tip3Label.Location = new System.Drawing.Point(3, 71);
            this.tip3Label.Name = "label3";
            this.tip3Label.Size = new System.Drawing.Size(173, 14);
            this.tip3Label.TabIndex = 3;
            this.tip3Label.Text = "3.录单图片大小不可超过100KB";
            // 
            // tip6Label
            // 
            this.tip6Label.AutoSize = true;
            this.tip6Label.BackColor = System.Drawing.Color.White;
            this.tip6Label.ForeColor = System.Drawing.Color.Red;
            this.tip6Label.Location = new System.Drawing.Point(3, 157);
            this.tip6Label.Name = "label10";
            this.tip6Label.Size = new System.Drawing.Size(159, 14);
            this.tip6Label.TabIndex = 4;
            this.tip6Label.Text = "6.QQ讨论群号：123456789";
            // 
            // btnSaveServer
            // 
            this.btnSaveServer.Caption = "保存服务器";
            this.btnSaveServer.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.btnSaveServer.Id = 8;
            this.btnSaveServer.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.btnSaveServer.Name = "btnSave1";
            // 
            // btnExport
            // 
            this.btnExport.Caption = "导出";
            this.btnExport.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.btnExport.Id = 4;
            this.btnExport.Name = "btnExport";
            // 
            // btnImport
            // 
            this.btnImport.Caption = "导入";
            this.btnImport.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.btnImport.Id = 5;
            this.btnImport.Name = "btnImport1";
            // 
            // btnExportXlsx
            // 
            this.btnExportXlsx.Caption = "Excel(xlsx)";
            this.btnExportXlsx.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExcelForxlsx.Glyph")));
            this.btnExportXlsx.Id = 14;
            this.btnExportXlsx.Name = "btnExcelForxlsx";
            this.btnExportXlsx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportToHtml);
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
            this.filterPanel.Controls.Add(this.sumCountTitleLabel);
            this.filterPanel.Controls.Add(this.CompleteCountLabel);
            this.filterPanel.Controls.Add(this.countTitleLabel);
            this.filterPanel.Controls.Add(this.completeCountTitleLabel);
            this.filterPanel.Controls.Add(this.uploadStatusLabel);
            this.filterPanel.Controls.Add(this.endDateEdit);
            this.filterPanel.Controls.Add(this.toLabel);
            this.filterPanel.Controls.Add(this.startDateEdit);
            this.filterPanel.Controls.Add(this.QueryButton);
            this.filterPanel.Controls.Add(this.resetTimeButton);
            this.filterPanel.Controls.Add(this.uploadTimeLabel);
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
            // sumCountTitleLabel
            // 
            this.sumCountTitleLabel.Location = new System.Drawing.Point(91, 42);
            this.sumCountTitleLabel.Name = "labelControl5";
            this.sumCountTitleLabel.Size = new System.Drawing.Size(132, 14);
            this.sumCountTitleLabel.TabIndex = 77;
            this.sumCountTitleLabel.Text = "运单总量（当前时段）：";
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
            // countTitleLabel
            // 
            this.countTitleLabel.Location = new System.Drawing.Point(25, 42);
            this.countTitleLabel.Name = "labelControl6";
            this.countTitleLabel.Size = new System.Drawing.Size(60, 14);
            this.countTitleLabel.TabIndex = 75;
            this.countTitleLabel.Text = "数量统计：";
            // 
            // completeCountTitleLabel
            // 
            this.completeCountTitleLabel.Location = new System.Drawing.Point(300, 42);
            this.completeCountTitleLabel.Name = "labelControl4";
            this.completeCountTitleLabel.Size = new System.Drawing.Size(132, 14);
            this.completeCountTitleLabel.TabIndex = 74;
            this.completeCountTitleLabel.Text = "已录单量（当前账号）：";
            // 
            // uploadStatusLabel
            // 
            this.uploadStatusLabel.Location = new System.Drawing.Point(26, 42);
            this.uploadStatusLabel.Name = "lblUploadStatus";
            this.uploadStatusLabel.Size = new System.Drawing.Size(0, 14);
            this.uploadStatusLabel.TabIndex = 65;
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
            // toLabel
            // 
            this.toLabel.Location = new System.Drawing.Point(219, 15);
            this.toLabel.Name = "labelControl1";
            this.toLabel.Size = new System.Drawing.Size(12, 14);
            this.toLabel.TabIndex = 63;
            this.toLabel.Text = "至";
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
            // resetTimeButton
            // 
            this.resetTimeButton.Location = new System.Drawing.Point(370, 12);
            this.resetTimeButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.resetTimeButton.Name = "btnReset";
            this.resetTimeButton.Size = new System.Drawing.Size(58, 23);
            this.resetTimeButton.TabIndex = 60;
            this.resetTimeButton.Text = "重置时间";
            this.resetTimeButton.Click += new System.EventHandler(this.SetDefaultDates);
            // 
            // uploadTimeLabel
            // 
            this.uploadTimeLabel.Location = new System.Drawing.Point(25, 15);
            this.uploadTimeLabel.Name = "lblWorkFolder";
            this.uploadTimeLabel.Size = new System.Drawing.Size(60, 14);
            this.uploadTimeLabel.TabIndex = 59;
            this.uploadTimeLabel.Text = "上传时间：";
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
