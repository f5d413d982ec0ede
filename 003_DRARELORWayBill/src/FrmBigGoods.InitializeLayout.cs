/*
 * Builds the whole big-goods waybill entry window in code: it creates every grid, editor, label,
 * bar item and container, sets captions, masks, bindings and geometry, and nests them into a top
 * entry area above a result grid. InitializeLayout has to run once, before the form is shown and
 * before other code touches these fields, because each field it assigns starts out null. All
 * configuration happens between the BeginInit/SuspendLayout block and the matching
 * EndInit/ResumeLayout block, so properties that depend on each other are resolved together at the
 * end. The behaviour lives in the handler methods wired here; this method only routes events to
 * them.
 */
namespace DRARELOR.WayBill
{
    public partial class FrmBigGoods : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 初始化界面布局
        /// </summary>
        private void InitializeLayout()
        {
            // The component container is created before anything else because the BarManager
            // constructed further down takes it as its owner and registers itself in it. Any
            // component that should be released together with the form's other components has to
            // be created with this container.
            this.components = new System.ComponentModel.Container();
            // Local level node that links the master banded view to the sub-bill detail view. It
            // is not kept in a field, so later code can reach it only through
            // BigGoodsGrid.LevelTree.
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            // Resource manager over the form's own embedded resources, keyed by the FrmBigGoods
            // type. It supplies the toolbar glyphs loaded with GetObject further down, and those
            // lookups use keys such as "btnAdd.Glyph" that follow the controls' Name strings
            // rather than the C# field names, so renaming a field does not change which image is
            // loaded.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBigGoods));
            // These three tooltip objects are locals used only to build the SuperTip of the upload
            // button; after they are attached to that button, nothing else in this method refers
            // to them.
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            // Every field is constructed here before any property is set, because the
            // configuration below cross-references them: the grid needs its views, the bands need
            // their columns, the split containers need their panels and group boxes. Setting a
            // property on a field whose constructor has not run yet would throw a
            // NullReferenceException.
            this.subBillGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.subBillCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subSubCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subSiteNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subCreateDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            // BigGoodsGrid is the single grid control in the window; it owns the banded main view,
            // the plain summaryGridView and the sub-bill detail view that appears under master
            // rows.
            this.BigGoodsGrid = new DevExpress.XtraGrid.GridControl();
            this.BigGoodsBandedView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.detailBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.idColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.infoBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.provinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.cityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.countyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadAddrColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.summaryBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.goodsNumColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.weightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.weightFeeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bigGoodsFeeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.lengthColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.breadthColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.heightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.remarkColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            // Two check-box repository items are created for the grid. They are registered in
            // BigGoodsGrid's repository further down, but this method assigns neither of them to a
            // column, so any column that uses them is set up at run time.
            this.checkEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.checkEditRepository2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.summaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            // splitContainer is the outermost layout element: its first panel holds the entry area
            // and its second panel holds the result grid.
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.detailSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.CodeSegmentEdit = new DevExpress.XtraEditors.TextEdit();
            // The bar manager owns every toolbar item below and the four dock controls around the
            // form's edges. Passing the components container makes the manager part of that
            // container.
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.AddButton = new DevExpress.XtraBars.BarButtonItem();
            this.EditButton = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteButton = new DevExpress.XtraBars.BarButtonItem();
            this.CancelEditButton = new DevExpress.XtraBars.BarButtonItem();
            this.RefreshButton = new DevExpress.XtraBars.BarButtonItem();
            this.UploadButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportDataMenu = new DevExpress.XtraBars.BarSubItem();
            this.ExportWordButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportCsvButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportXlsButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportXlsxButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportHtmlButton = new DevExpress.XtraBars.BarButtonItem();
            this.ImportButton = new DevExpress.XtraBars.BarButtonItem();
            this.BugButton = new DevExpress.XtraBars.BarButtonItem();
            this.CheckSiteIsOpenButton = new DevExpress.XtraBars.BarButtonItem();
            this.TestFeeInterfaceButton = new DevExpress.XtraBars.BarButtonItem();
            // The four dock controls mark the edges where bars can dock; only the top one gets a
            // non-zero size below, and that size is the height the toolbar occupies.
            this.topDockControl = new DevExpress.XtraBars.BarDockControl();
            this.bottomDockControl = new DevExpress.XtraBars.BarDockControl();
            this.leftDockControl = new DevExpress.XtraBars.BarDockControl();
            this.rightDockControl = new DevExpress.XtraBars.BarDockControl();
            this.SaveServerButton = new DevExpress.XtraBars.BarButtonItem();
            this.ExportButton = new DevExpress.XtraBars.BarButtonItem();
            this.ImportItemButton = new DevExpress.XtraBars.BarButtonItem();
            // SaveButton is an ordinary button inside the entry panel, separate from the bar items
            // on the toolbar; its click goes to the local save, not to the upload item.
            this.SaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.remarkLabel = new DevExpress.XtraEditors.LabelControl();
            this.RemarkEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.cmLabel = new DevExpress.XtraEditors.LabelControl();
            this.heightLabel = new DevExpress.XtraEditors.LabelControl();
            this.HeightEdit = new DevExpress.XtraEditors.TextEdit();
            this.breadthLabel = new DevExpress.XtraEditors.LabelControl();
            this.BreadthEdit = new DevExpress.XtraEditors.TextEdit();
            this.lengthLabel = new DevExpress.XtraEditors.LabelControl();
            this.LengthEdit = new DevExpress.XtraEditors.TextEdit();
            this.LoadAddressEdit = new DevExpress.XtraEditors.TextEdit();
            this.addressLabel = new DevExpress.XtraEditors.LabelControl();
            // AreaLookUpEdit is a grid-style lookup whose drop-down is rendered by
            // companyLookUpView; the two are created together here and linked when the editor's
            // properties are set.
            this.AreaLookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.companyLookUpView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.areaFullNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.areaSimpleSpellingColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dispAreaLabel = new DevExpress.XtraEditors.LabelControl();
            this.weightHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.kgLabel = new DevExpress.XtraEditors.LabelControl();
            this.goodsNumLabel = new DevExpress.XtraEditors.LabelControl();
            this.GoodsNumEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.requiredMarkLabel = new DevExpress.XtraEditors.LabelControl();
            this.BillDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.BillNoEdit = new DevExpress.XtraEditors.TextEdit();
            this.billCodeLabel = new DevExpress.XtraEditors.LabelControl();
            this.sendDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.weightLabel = new DevExpress.XtraEditors.LabelControl();
            this.WeightEdit = new DevExpress.XtraEditors.TextEdit();
            // openAccountGroup and subBillGroup are the two group boxes placed side by side in the
            // right-hand panel of the entry area; the first shows account figures, the second
            // holds the sub-bill memo.
            this.openAccountGroup = new DevExpress.XtraEditors.GroupControl();
            this.availableBalanceValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.availableBalanceLabel = new DevExpress.XtraEditors.LabelControl();
            this.siteValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.siteLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblBalance = new DevExpress.XtraEditors.LabelControl();
            this.lblWatchMoney = new DevExpress.XtraEditors.LabelControl();
            this.lblOpened = new DevExpress.XtraEditors.LabelControl();
            this.openLabel = new DevExpress.XtraEditors.LabelControl();
            this.watchMoneyLabel = new DevExpress.XtraEditors.LabelControl();
            this.balanceMoneyLabel = new DevExpress.XtraEditors.LabelControl();
            this.subBillGroup = new DevExpress.XtraEditors.GroupControl();
            this.SubBillMemo = new DevExpress.XtraEditors.MemoEdit();
            this.mainBar = new DevExpress.XtraBars.Bar();
            // Splash screen manager created with this form as its parent and WaitForm1 as the form
            // it shows; the two boolean arguments are its fade-in and fade-out flags. Unlike the
            // bar manager it is not handed the components container.
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DRARELOR.WayBill.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.subBillGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BigGoodsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BigGoodsBandedView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            // BeginInit on each grid, view, repository item and editor Properties object defers
            // their internal updates until EndInit, and SuspendLayout stops containers from
            // re-laying out after every child change. Each call here must be paired with the
            // matching EndInit or ResumeLayout at the end of the method, otherwise the object
            // stays in its initialisation state.
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitContainer)).BeginInit();
            this.detailSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CodeSegmentEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BreadthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LengthEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadAddressEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLookUpView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GoodsNumEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillNoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeightEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.openAccountGroup)).BeginInit();
            this.openAccountGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subBillGroup)).BeginInit();
            this.subBillGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubBillMemo.Properties)).BeginInit();
            // The form's own layout is suspended last and resumed last, so docking of the split
            // container and the bar dock controls is computed once, after every child already has
            // its final size.
            this.SuspendLayout();
            // 
            // subBillGridView
            // 
            this.subBillGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.subBillCodeColumn,
            this.subSubCodeColumn,
            this.subSiteNameColumn,
            this.subCreateDateColumn});
            // The detail view belongs to BigGoodsGrid just like the main view; it is added to the
            // grid's ViewCollection further down and used as the template for the sub-bill level.
            this.subBillGridView.GridControl = this.BigGoodsGrid;
            // The row indicator is widened to 40 pixels to give room for what DrawSubRowNumber
            // paints there; content wider than the indicator would be clipped.
            this.subBillGridView.IndicatorWidth = 40;
            this.subBillGridView.Name = "gvSubBill";
            // Detail rows are read-only and the group panel is hidden, so users can view and
            // select sub-bills but cannot edit or regroup them in place.
            this.subBillGridView.OptionsBehavior.Editable = false;
            this.subBillGridView.OptionsView.ShowGroupPanel = false;
            this.subBillGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawSubRowNumber);
            // 
            // subBillCodeColumn
            // 
            this.subBillCodeColumn.Caption = "运单编号";
            // Detail columns bind by FieldName to the child data, so child rows need BILL_CODE,
            // SUB_CODE, SITE_NAME and CREATE_DATE; the Name strings such as "gcBILL_CODE" play no
            // part in binding.
            this.subBillCodeColumn.FieldName = "BILL_CODE";
            this.subBillCodeColumn.Name = "gcBILL_CODE";
            this.subBillCodeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            this.subBillCodeColumn.Visible = true;
            // VisibleIndex fixes the left-to-right order of the detail columns from 0 to 3: bill
            // code, sub code, site name, create date.
            this.subBillCodeColumn.VisibleIndex = 0;
            // 
            // subSubCodeColumn
            // 
            this.subSubCodeColumn.Caption = "子单号";
            this.subSubCodeColumn.FieldName = "SUB_CODE";
            this.subSubCodeColumn.Name = "gcSUB_CODE";
            this.subSubCodeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            this.subSubCodeColumn.Visible = true;
            this.subSubCodeColumn.VisibleIndex = 1;
            // 
            // subSiteNameColumn
            // 
            this.subSiteNameColumn.Caption = "网点名称";
            this.subSiteNameColumn.FieldName = "SITE_NAME";
            this.subSiteNameColumn.Name = "gcSITE_NAME";
            this.subSiteNameColumn.Visible = true;
            this.subSiteNameColumn.VisibleIndex = 2;
            // 
            // subCreateDateColumn
            // 
            this.subCreateDateColumn.Caption = "创建日期";
            this.subCreateDateColumn.FieldName = "CREATE_DATE";
            this.subCreateDateColumn.Name = "gcCREATE_DATE";
            this.subCreateDateColumn.Visible = true;
            // No DisplayFormat is set on CREATE_DATE, so the value is shown with the default
            // formatting for its type, unlike SEND_DATE in the main view which is cut to a date.
            this.subCreateDateColumn.VisibleIndex = 3;
            // 
            // BigGoodsGrid
            // 
            this.BigGoodsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            // The level node ties subBillGridView to the relation named "子单列表". The grid shows
            // this detail view under a master row only when the bound data source exposes a
            // relation with exactly that name, so renaming the relation in the data layer without
            // updating this string hides the whole sub-bill level.
            gridLevelNode1.LevelTemplate = this.subBillGridView;
            gridLevelNode1.RelationName = "子单列表";
            this.BigGoodsGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.BigGoodsGrid.Location = new System.Drawing.Point(0, 0);
            // MainView is the view shown at the top level of the grid; the banded view is also
            // listed first in ViewCollection below.
            this.BigGoodsGrid.MainView = this.BigGoodsBandedView;
            this.BigGoodsGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            // The Name strings given to controls ("dgvContainer" here) differ from the field
            // names; anything that finds controls or stores layouts by Name works with these
            // strings, not with the C# fields.
            this.BigGoodsGrid.Name = "dgvContainer";
            // Registering the two check repositories with the grid makes them available as
            // in-place editors for its columns at run time.
            this.BigGoodsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkEditRepository,
            this.checkEditRepository2});
            // The grid's size follows from the outer splitter: 692 pixels of container height
            // minus the 165-pixel top panel leaves 527, and 522 of those go to the grid, the other
            // 5 to the splitter. Dock is Fill, so layout recomputes this size whenever the window
            // changes.
            this.BigGoodsGrid.Size = new System.Drawing.Size(1008, 522);
            this.BigGoodsGrid.TabIndex = 26;
            this.BigGoodsGrid.TabStop = false;
            // ViewCollection holds every view the grid owns: the banded main view, the plain
            // summaryGridView and the detail template used by the level node.
            this.BigGoodsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BigGoodsBandedView,
            this.summaryGridView,
            this.subBillGridView});
            // 
            // BigGoodsBandedView
            // 
            this.BigGoodsBandedView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.detailBand,
            this.infoBand,
            this.summaryBand});
            this.BigGoodsBandedView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.idColumn,
            this.billCodeColumn,
            this.sendDateColumn,
            this.provinceColumn,
            this.cityColumn,
            this.countyColumn,
            this.loadAddrColumn,
            this.goodsNumColumn,
            this.weightColumn,
            this.weightFeeColumn,
            this.bigGoodsFeeColumn,
            this.lengthColumn,
            this.breadthColumn,
            this.heightColumn,
            this.remarkColumn});
            // CustomizationFormBounds only positions the column chooser window when it is opened;
            // it does not affect the grid's own layout.
            this.BigGoodsBandedView.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.BigGoodsBandedView.GridControl = this.BigGoodsGrid;
            this.BigGoodsBandedView.Name = "bgvGoods";
            // The main view is not editable, so cell values change only through code;
            // EditorShowMode Click would matter only if Editable were switched on at run time.
            this.BigGoodsBandedView.OptionsBehavior.Editable = false;
            this.BigGoodsBandedView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            // Multi-selection works on cells rather than whole rows, so code that reads the
            // selection deals with cells (row handle plus column) and can meet the same row
            // several times when several of its cells are selected.
            this.BigGoodsBandedView.OptionsSelection.MultiSelect = true;
            this.BigGoodsBandedView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            // The footer is shown so the count and sum summaries defined on the visible columns
            // below appear under the grid.
            this.BigGoodsBandedView.OptionsView.ShowFooter = true;
            this.BigGoodsBandedView.OptionsView.ShowGroupPanel = false;
            // Event wiring: RowCellClick goes to OnCellClick, header painting to DrawCheckHeader,
            // indicator painting to DrawRowNumber, clicks on the view to OnBandedViewClick, and
            // every replacement of the data source to InitCheckColumn. Because InitCheckColumn
            // hangs on DataSourceChanged, it runs again each time the grid is rebound, not only
            // once at startup.
            this.BigGoodsBandedView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnCellClick);
            this.BigGoodsBandedView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.DrawCheckHeader);
            this.BigGoodsBandedView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowNumber);
            this.BigGoodsBandedView.Click += new System.EventHandler(this.OnBandedViewClick);
            this.BigGoodsBandedView.DataSourceChanged += new System.EventHandler(this.InitCheckColumn);
            // 
            // detailBand
            // 
            this.detailBand.AppearanceHeader.Options.UseTextOptions = true;
            // The alignment applies only because UseTextOptions is switched on just above; without
            // that flag the header keeps the view's default alignment. The same pairing recurs for
            // every column and band below.
            this.detailBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.detailBand.Caption = "基本信息";
            // Adding a column to a band places it under that band's header. The band width matches
            // its visible columns: billCodeColumn (150) plus sendDateColumn (100) gives 150 + 100
            // = 250.
            this.detailBand.Columns.Add(this.idColumn);
            this.detailBand.Columns.Add(this.billCodeColumn);
            this.detailBand.Columns.Add(this.sendDateColumn);
            // Fixed Left pins this band while the others scroll horizontally. The three bands are
            // 250 + 400 + 650 = 1300 pixels wide, more than the 1008-pixel grid, so horizontal
            // scrolling occurs at the initial size and the bill code and send date stay in view.
            this.detailBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // MinWidth equal to Width keeps the band from being squeezed below 250 pixels when the
            // view redistributes widths.
            this.detailBand.MinWidth = 250;
            this.detailBand.Name = "gbMainInfo";
            this.detailBand.Width = 250;
            // 
            // idColumn
            // 
            this.idColumn.AppearanceCell.Options.UseTextOptions = true;
            this.idColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.idColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.idColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // idColumn binds ID and is read-only; its Visible flag is never set here, so it stays
            // hidden until run-time code or the column chooser shows it.
            this.idColumn.Caption = "序号";
            this.idColumn.FieldName = "ID";
            this.idColumn.Name = "dbID";
            this.idColumn.OptionsColumn.ReadOnly = true;
            this.idColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ID", "总计:{0}条")});
            this.idColumn.Width = 20;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.Caption = "运单编号";
            // This main-view column and the detail view's bill-code column both read BILL_CODE,
            // one from master rows and one from child rows; the count summary here counts master
            // rows.
            this.billCodeColumn.FieldName = "BILL_CODE";
            this.billCodeColumn.Name = "dbBILL_CODE";
            this.billCodeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.Width = 150;
            // 
            // sendDateColumn
            // 
            this.sendDateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.Caption = "寄件日期";
            // DisplayFormat affects only how the value is shown: with FormatType DateTime and
            // "yyyy-MM-dd", the time part of SEND_DATE is hidden on screen but remains in the
            // underlying value.
            this.sendDateColumn.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.sendDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.sendDateColumn.FieldName = "SEND_DATE";
            this.sendDateColumn.Name = "dbSEND_DATE";
            this.sendDateColumn.ToolTip = "寄件时间";
            this.sendDateColumn.Visible = true;
            this.sendDateColumn.Width = 100;
            // 
            // infoBand
            // 
            this.infoBand.AppearanceHeader.Options.UseTextOptions = true;
            this.infoBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // infoBand's 400-pixel width is the sum of its four visible columns: 71 + 71 + 85 +
            // 173 = 400.
            this.infoBand.Caption = "派件信息";
            this.infoBand.Columns.Add(this.provinceColumn);
            this.infoBand.Columns.Add(this.cityColumn);
            this.infoBand.Columns.Add(this.countyColumn);
            this.infoBand.Columns.Add(this.loadAddrColumn);
            this.infoBand.MinWidth = 400;
            this.infoBand.Name = "gridBand3";
            this.infoBand.Width = 400;
            // 
            // provinceColumn
            // 
            this.provinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.provinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.provinceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.provinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.provinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.provinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.provinceColumn.Caption = "省份";
            // Captions are short ("省份", "城市", "区县") while the tooltips name the receiving
            // province, city and county; the bound fields are DISP_PROV, DISP_CITY and DISP_COUN,
            // whatever the Name strings say.
            this.provinceColumn.FieldName = "DISP_PROV";
            this.provinceColumn.Name = "dbRECEIVE_PROVINCE";
            this.provinceColumn.ToolTip = "收件省份";
            this.provinceColumn.Visible = true;
            this.provinceColumn.Width = 71;
            // 
            // cityColumn
            // 
            this.cityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.cityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.cityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.cityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.cityColumn.Caption = "城市";
            this.cityColumn.FieldName = "DISP_CITY";
            this.cityColumn.Name = "dbRECEIVE_CITY";
            this.cityColumn.ToolTip = "收件城市";
            this.cityColumn.Visible = true;
            this.cityColumn.Width = 71;
            // 
            // countyColumn
            // 
            this.countyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.countyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.countyColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.countyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.countyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.countyColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.countyColumn.Caption = "区县";
            this.countyColumn.FieldName = "DISP_COUN";
            this.countyColumn.Name = "dbRECEIVE_COUNTY";
            this.countyColumn.ToolTip = "收件区县";
            this.countyColumn.Visible = true;
            this.countyColumn.Width = 85;
            // 
            // loadAddrColumn
            // 
            this.loadAddrColumn.Caption = "详细地址";
            // Unlike the neighbouring columns, the detailed-address column sets no cell or header
            // alignment, so both use the view's default alignment.
            this.loadAddrColumn.FieldName = "LOAD_ADDR";
            this.loadAddrColumn.Name = "dbLOAD_DESTINATION";
            this.loadAddrColumn.ToolTip = "收件详细地址";
            this.loadAddrColumn.Visible = true;
            this.loadAddrColumn.Width = 173;
            // 
            // summaryBand
            // 
            this.summaryBand.AppearanceHeader.Options.UseTextOptions = true;
            this.summaryBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.summaryBand.Caption = "其他";
            // The "其他" band gathers the piece count, both weights, the big-goods fee, the three
            // dimensions and the remark, in that left-to-right order.
            this.summaryBand.Columns.Add(this.goodsNumColumn);
            this.summaryBand.Columns.Add(this.weightColumn);
            this.summaryBand.Columns.Add(this.weightFeeColumn);
            this.summaryBand.Columns.Add(this.bigGoodsFeeColumn);
            this.summaryBand.Columns.Add(this.lengthColumn);
            this.summaryBand.Columns.Add(this.breadthColumn);
            this.summaryBand.Columns.Add(this.heightColumn);
            this.summaryBand.Columns.Add(this.remarkColumn);
            this.summaryBand.MinWidth = 650;
            this.summaryBand.Name = "gridBand4";
            this.summaryBand.Width = 650;
            // 
            // goodsNumColumn
            // 
            this.goodsNumColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsNumColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNumColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNumColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsNumColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNumColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNumColumn.Caption = "件数";
            this.goodsNumColumn.FieldName = "GOODS_NUM";
            this.goodsNumColumn.Name = "dbINER_NUM";
            // Sum summaries on GOODS_NUM, WEIGHT, WEIGHT_FEE and CENTE_FEE are totalled over the
            // rows in the view and shown in the footer under each column.
            this.goodsNumColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.goodsNumColumn.Visible = true;
            this.goodsNumColumn.Width = 60;
            // 
            // weightColumn
            // 
            this.weightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.weightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.weightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightColumn.Caption = "实际重量";
            // WEIGHT is captioned "实际重量" (actual weight) and WEIGHT_FEE "计费重量" (charged weight);
            // each has its own sum in the footer.
            this.weightColumn.FieldName = "WEIGHT";
            this.weightColumn.Name = "dbFEE_WEIGHT";
            this.weightColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.weightColumn.ToolTip = "重量";
            this.weightColumn.Visible = true;
            this.weightColumn.Width = 60;
            // 
            // weightFeeColumn
            // 
            this.weightFeeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.weightFeeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightFeeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightFeeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.weightFeeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightFeeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightFeeColumn.Caption = "计费重量";
            this.weightFeeColumn.FieldName = "WEIGHT_FEE";
            this.weightFeeColumn.Name = "dbWEIGHT_FEE";
            this.weightFeeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.weightFeeColumn.Visible = true;
            this.weightFeeColumn.Width = 60;
            // 
            // bigGoodsFeeColumn
            // 
            this.bigGoodsFeeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.bigGoodsFeeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bigGoodsFeeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bigGoodsFeeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.bigGoodsFeeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bigGoodsFeeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bigGoodsFeeColumn.Caption = "大货费";
            this.bigGoodsFeeColumn.FieldName = "CENTE_FEE";
            this.bigGoodsFeeColumn.Name = "dbCENTE_FEE";
            this.bigGoodsFeeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.bigGoodsFeeColumn.Visible = true;
            this.bigGoodsFeeColumn.Width = 50;
            // 
            // lengthColumn
            // 
            this.lengthColumn.AppearanceCell.Options.UseTextOptions = true;
            this.lengthColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lengthColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lengthColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.lengthColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lengthColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lengthColumn.Caption = "长";
            // The length, breadth and height columns carry no summary, unlike the count, weight
            // and fee columns before them.
            this.lengthColumn.FieldName = "LENGTH";
            this.lengthColumn.Name = "dbLENGTH";
            this.lengthColumn.Visible = true;
            this.lengthColumn.Width = 50;
            // 
            // breadthColumn
            // 
            this.breadthColumn.AppearanceCell.Options.UseTextOptions = true;
            this.breadthColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.breadthColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.breadthColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.breadthColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.breadthColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.breadthColumn.Caption = "宽";
            this.breadthColumn.FieldName = "BREADTH";
            this.breadthColumn.Name = "dbBREADTH";
            this.breadthColumn.Visible = true;
            this.breadthColumn.Width = 50;
            // 
            // heightColumn
            // 
            this.heightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.heightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.heightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.heightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.heightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.heightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.heightColumn.Caption = "高";
            this.heightColumn.FieldName = "HEIGHT";
            this.heightColumn.Name = "dbHEIGHT";
            this.heightColumn.Visible = true;
            this.heightColumn.Width = 50;
            // 
            // remarkColumn
            // 
            this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remarkColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.remarkColumn.Caption = "备注";
            // The remark column is 260 pixels wide, the widest in the view; only its header is
            // centred, so its cells keep default alignment.
            this.remarkColumn.FieldName = "REMARK";
            this.remarkColumn.Name = "dbRemark";
            this.remarkColumn.ToolTip = "备注";
            this.remarkColumn.Visible = true;
            this.remarkColumn.Width = 260;
            // 
            // checkEditRepository
            // 
            this.checkEditRepository.AutoHeight = false;
            this.checkEditRepository.Name = "repositoryItemCheckEdit1";
            this.checkEditRepository.ReadOnly = true;
            this.checkEditRepository.ValueChecked = "1";
            this.checkEditRepository.ValueUnchecked = "0";
            // 
            // checkEditRepository2
            // 
            this.checkEditRepository2.AutoHeight = false;
            // checkEditRepository2 keeps CheckEdit's default checked and unchecked values and is
            // not read-only.
            this.checkEditRepository2.Name = "repositoryItemCheckEdit2";
            // 
            // summaryGridView
            // 
            this.summaryGridView.GridControl = this.BigGoodsGrid;
            this.summaryGridView.Name = "gridView1";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            // Horizontal = false stacks the two panels vertically, Panel1 above Panel2;
            // SplitterPosition 165 is the height of Panel1, which holds the entry area, and the
            // grid gets everything below.
            this.splitContainer.Horizontal = false;
            // Location (0, 37) and size 1008 × 692 follow from the form: the top dock takes 37
            // pixels of the 729-pixel client height, and 37 + 692 = 729. Dock is Fill, so layout
            // recomputes both.
            this.splitContainer.Location = new System.Drawing.Point(0, 37);
            this.splitContainer.Name = "splitMain";
            this.splitContainer.Panel1.Controls.Add(this.bottomPanel);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.BigGoodsGrid);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(1008, 692);
            this.splitContainer.SplitterPosition = 165;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.detailSplitContainer);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomPanel.Name = "plTop";
            this.bottomPanel.Size = new System.Drawing.Size(1008, 165);
            this.bottomPanel.TabIndex = 104;
            // 
            // detailSplitContainer
            // 
            this.detailSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailSplitContainer.Location = new System.Drawing.Point(2, 2);
            this.detailSplitContainer.Name = "splitContainerControl1";
            // None of Panel1's controls is docked, so the order of these Add calls affects only
            // z-order; every position comes from an explicit Location.
            this.detailSplitContainer.Panel1.Controls.Add(this.CodeSegmentEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.SaveButton);
            this.detailSplitContainer.Panel1.Controls.Add(this.saveHintLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.remarkLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.RemarkEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.cmLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.heightLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.HeightEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.breadthLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.BreadthEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.lengthLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.LengthEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.LoadAddressEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.addressLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.AreaLookUpEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.dispAreaLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.weightHintLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.kgLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.goodsNumLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.GoodsNumEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.requiredMarkLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.BillDateEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.BillNoEdit);
            this.detailSplitContainer.Panel1.Controls.Add(this.billCodeLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.sendDateLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.weightLabel);
            this.detailSplitContainer.Panel1.Controls.Add(this.WeightEdit);
            this.detailSplitContainer.Panel1.Text = "Panel1";
            // In Panel2, openAccountGroup is added before subBillGroup. WinForms docks in reverse
            // order of the Controls collection, so subBillGroup (Dock Left, 287 wide) is placed
            // first and openAccountGroup (Dock Fill) takes what remains; swapping the two Add
            // calls would change which group claims the space first.
            this.detailSplitContainer.Panel2.Controls.Add(this.openAccountGroup);
            this.detailSplitContainer.Panel2.Controls.Add(this.subBillGroup);
            this.detailSplitContainer.Panel2.Text = "Panel2";
            this.detailSplitContainer.Size = new System.Drawing.Size(1004, 161);
            // The right panel gets what remains of 1004 pixels after the 526-pixel Panel1; the
            // groups' initial widths, 287 + 186 = 473, show that 1004 − 526 − 473 = 5 pixels go to
            // the splitter.
            this.detailSplitContainer.SplitterPosition = 526;
            this.detailSplitContainer.TabIndex = 0;
            this.detailSplitContainer.Text = "";
            // 
            // CodeSegmentEdit
            // 
            this.CodeSegmentEdit.EditValue = "";
            this.CodeSegmentEdit.Enabled = false;
            this.CodeSegmentEdit.Location = new System.Drawing.Point(11, 50);
            // MenuManager makes the bar manager supply this editor's context menu.
            this.CodeSegmentEdit.MenuManager = this.barManager;
            this.CodeSegmentEdit.Name = "txtBillLayer";
            this.CodeSegmentEdit.Properties.AllowFocused = false;
            // AllowNullInput False stops the user from setting the value to null with the editor's
            // clear-value keys such as Ctrl+Delete.
            this.CodeSegmentEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.CodeSegmentEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.CodeSegmentEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.CodeSegmentEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(249, 114, 48);
            this.CodeSegmentEdit.Properties.Appearance.Options.UseBackColor = true;
            this.CodeSegmentEdit.Properties.Appearance.Options.UseFont = true;
            this.CodeSegmentEdit.Properties.Appearance.Options.UseForeColor = true;
            this.CodeSegmentEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.CodeSegmentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CodeSegmentEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CodeSegmentEdit.Properties.ReadOnly = true;
            this.CodeSegmentEdit.ShowToolTips = false;
            this.CodeSegmentEdit.Size = new System.Drawing.Size(174, 30);
            this.CodeSegmentEdit.TabIndex = 858;
            this.CodeSegmentEdit.TabStop = false;
            this.CodeSegmentEdit.Visible = false;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar});
            this.barManager.DockControls.Add(this.topDockControl);
            this.barManager.DockControls.Add(this.bottomDockControl);
            this.barManager.DockControls.Add(this.leftDockControl);
            this.barManager.DockControls.Add(this.rightDockControl);
            // Setting Form binds the manager to this window; the four dock controls are also added
            // to the form's Controls at the end so they occupy its edges.
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.AddButton,
            this.EditButton,
            this.DeleteButton,
            this.RefreshButton,
            this.SaveServerButton,
            this.ExportButton,
            this.ImportItemButton,
            this.CancelEditButton,
            this.BugButton,
            this.ImportButton,
            this.UploadButton,
            this.ExportDataMenu,
            this.ExportWordButton,
            this.exportButton,
            this.ExportCsvButton,
            this.ExportXlsButton,
            this.ExportXlsxButton,
            this.ExportHtmlButton,
            this.CheckSiteIsOpenButton,
            this.TestFeeInterfaceButton});
            // MaxItemId is one above the highest Id in use (TestFeeInterfaceButton has Id 20), so
            // the next item the manager creates gets 21.
            this.barManager.MaxItemId = 21;
            // 
            // statusBar
            // 
            this.statusBar.BarName = "工具";
            // The bar can dock only at the top, and UseWholeRow makes it span the full row;
            // AllowQuickCustomization false removes the end-of-bar button that lets users add or
            // remove items.
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.statusBar.FloatLocation = new System.Drawing.Point(700, 246);
            // LinksPersistInfo sets the order of buttons on the toolbar: add, edit, delete,
            // cancel, refresh, upload, export menu, import, bug, check-site, test-fee. Each link
            // uses CaptionGlyph so caption and image both show; the longer overload also starts a
            // new group, drawing a separator before upload, the export menu, bug, check-site and
            // test-fee.
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.AddButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.EditButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.DeleteButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.CancelEditButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.RefreshButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.UploadButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ExportDataMenu, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ImportButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.BugButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.CheckSiteIsOpenButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.TestFeeInterfaceButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "工具";
            // 
            // AddButton
            // 
            this.AddButton.Caption = "添加(F3)";
            this.AddButton.Description = "";
            // Glyphs are loaded by resource key; ResourceManager.GetObject returns null for a key
            // that is not present, so a renamed key gives a button without an image rather than an
            // exception.
            this.AddButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.AddButton.Id = 0;
            this.AddButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.AddButton.Name = "btnAdd";
            // Clicking AddButton runs OnAddButtonClick; the item's Id 0 is the identifier the bar
            // manager uses for it.
            this.AddButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddButtonClick);
            // 
            // EditButton
            // 
            this.EditButton.Caption = "编辑(E)";
            this.EditButton.Description = "";
            this.EditButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.EditButton.Id = 1;
            this.EditButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.EditButton.Name = "btnEdit";
            // EditButton, DeleteButton and RefreshButton go to LoadGoodsDetails,
            // DeleteSelectedBills and LoadBills; the handler, not the caption, decides what each
            // click does.
            this.EditButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadGoodsDetails);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Caption = "删除(D)";
            this.DeleteButton.Description = "";
            this.DeleteButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.DeleteButton.Id = 2;
            this.DeleteButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.DeleteButton.Name = "btnDelete";
            this.DeleteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteSelectedBills);
            // 
            // CancelEditButton
            // 
            this.CancelEditButton.Caption = "取消(Q)";
            this.CancelEditButton.Description = "";
            // CancelEditButton starts disabled, so cancelling is possible only after run-time code
            // enables it.
            this.CancelEditButton.Enabled = false;
            // Some glyphs come from the typed Properties.Resources class instead of the resx
            // lookup; those are generated properties, so a removed image there breaks the build
            // instead of silently leaving the button blank.
            this.CancelEditButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.page_cancel;
            this.CancelEditButton.Id = 10;
            this.CancelEditButton.Name = "btnCancel";
            this.CancelEditButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCancelButtonClick);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Caption = "刷新(F5)";
            this.RefreshButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.RefreshButton.Id = 3;
            this.RefreshButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.RefreshButton.Name = "btnRefresh";
            this.RefreshButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LoadBills);
            // 
            // UploadButton
            // 
            this.UploadButton.Caption = "上传服务器(F2)";
            this.UploadButton.Description = "";
            this.UploadButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnUpload.Glyph")));
            this.UploadButton.Id = 3;
            this.UploadButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnUpload.LargeGlyph")));
            this.UploadButton.Name = "btnUpload";
            // The upload button's SuperTip has a title ("系统提示") and one item with the bullet_error
            // image and text advising at most 100 records per upload; the tooltip itself only
            // informs and enforces no limit.
            toolTipTitleItem1.Text = "系统提示";
            toolTipItem1.Appearance.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = global::DRARELOR.WayBill.Properties.Resources.bullet_error;
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "建议每次上传不超过100条";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.UploadButton.SuperTip = superToolTip1;
            // Clicking UploadButton runs UploadClick.
            this.UploadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadClick);
            // 
            // ExportDataMenu
            // 
            this.ExportDataMenu.Caption = "导出";
            this.ExportDataMenu.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportData.Glyph")));
            this.ExportDataMenu.Id = 9;
            // The export menu holds six export items; Word and PDF are disabled and set to
            // Visibility Never below, so at startup the menu shows only CSV, xls, xlsx and HTML.
            this.ExportDataMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportWordButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportCsvButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportXlsButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportXlsxButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.ExportHtmlButton)});
            this.ExportDataMenu.Name = "btnExportData";
            // 
            // ExportWordButton
            // 
            this.ExportWordButton.Caption = "Word";
            this.ExportWordButton.Enabled = false;
            this.ExportWordButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.page_white_word;
            this.ExportWordButton.Id = 10;
            this.ExportWordButton.Name = "btnExportWord";
            this.ExportWordButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ExportWordButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportWord);
            // 
            // exportButton
            // 
            this.exportButton.Caption = "PDF";
            this.exportButton.Enabled = false;
            this.exportButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.icon_pdf;
            this.exportButton.Id = 11;
            this.exportButton.Name = "btnExportPDF";
            this.exportButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.exportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportExcel);
            // 
            // ExportCsvButton
            // 
            this.ExportCsvButton.Caption = "CSV";
            this.ExportCsvButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.csv;
            this.ExportCsvButton.Id = 12;
            this.ExportCsvButton.Name = "btnExportCSV";
            this.ExportCsvButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportCsv);
            // 
            // ExportXlsButton
            // 
            this.ExportXlsButton.Caption = "Excel(xls)";
            this.ExportXlsButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.excel_2013_021;
            this.ExportXlsButton.Id = 13;
            this.ExportXlsButton.Name = "btnExportExcelForxls";
            this.ExportXlsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportPdf);
            // 
            // ExportXlsxButton
            // 
            this.ExportXlsxButton.Caption = "Excel(xlsx)";
            this.ExportXlsxButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.excel_2013_01;
            this.ExportXlsxButton.Id = 14;
            this.ExportXlsxButton.Name = "btnExcelForxlsx";
            this.ExportXlsxButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportHtml);
            // 
            // ExportHtmlButton
            // 
            this.ExportHtmlButton.Caption = "HTML";
            this.ExportHtmlButton.Glyph = global::DRARELOR.WayBill.Properties.Resources.html;
            this.ExportHtmlButton.Id = 15;
            this.ExportHtmlButton.Name = "btnExportHTML";
            this.ExportHtmlButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportText);
            // 
            // ImportButton
            // 
            this.ImportButton.Caption = "导入(I)";
            this.ImportButton.Description = "";
            this.ImportButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport.Glyph")));
            this.ImportButton.Id = 2;
            this.ImportButton.Name = "btnImport";
            // ImportButton is linked on the toolbar, but its Visibility is Never, so it stays
            // hidden until run-time code changes that.
            this.ImportButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ImportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImportButtonClick);
            // 
            // BugButton
            // 
            this.BugButton.Caption = "Bug反馈(B)";
            this.BugButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.BugButton.Id = 6;
            this.BugButton.Name = "btnBug";
            // Clicking BugButton runs OnFeedBackButtonClick.
            this.BugButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFeedBackButtonClick);
            // 
            // CheckSiteIsOpenButton
            // 
            this.CheckSiteIsOpenButton.Caption = "检查网点开户";
            // CheckSiteIsOpenButton and TestFeeInterfaceButton have no glyph, so with the
            // CaptionGlyph paint style they show only their captions.
            this.CheckSiteIsOpenButton.Id = 19;
            this.CheckSiteIsOpenButton.Name = "btnCheckSiteIsOpen";
            this.CheckSiteIsOpenButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnToggleSendButton);
            // 
            // TestFeeInterfaceButton
            // 
            this.TestFeeInterfaceButton.Caption = "测试开户接口";
            this.TestFeeInterfaceButton.Id = 20;
            this.TestFeeInterfaceButton.Name = "btnTestFeeInterface";
            this.TestFeeInterfaceButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBarItemClick);
            // 
            // topDockControl
            // 
            this.topDockControl.CausesValidation = false;
            // The top dock control is 37 pixels high, the height of the single top toolbar; the
            // split container's Location (0, 37) starts directly under it.
            this.topDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topDockControl.Location = new System.Drawing.Point(0, 0);
            this.topDockControl.Size = new System.Drawing.Size(1008, 37);
            // 
            // bottomDockControl
            // 
            this.bottomDockControl.CausesValidation = false;
            this.bottomDockControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            // The bottom, left and right dock controls have zero thickness because no bar is
            // docked there; they sit on the edges of the 1008 × 729 client area, bottom at y = 729
            // and right at x = 1008.
            this.bottomDockControl.Location = new System.Drawing.Point(0, 729);
            this.bottomDockControl.Size = new System.Drawing.Size(1008, 0);
            // 
            // leftDockControl
            // 
            this.leftDockControl.CausesValidation = false;
            this.leftDockControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftDockControl.Location = new System.Drawing.Point(0, 37);
            this.leftDockControl.Size = new System.Drawing.Size(0, 692);
            // 
            // rightDockControl
            // 
            this.rightDockControl.CausesValidation = false;
            this.rightDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightDockControl.Location = new System.Drawing.Point(1008, 37);
            this.rightDockControl.Size = new System.Drawing.Size(0, 692);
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
            // ImportItemButton
            // 
            this.ImportItemButton.Caption = "导入";
            this.ImportItemButton.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.ImportItemButton.Id = 5;
            this.ImportItemButton.Name = "btnImport1";
            // 
            // SaveButton
            // 
            this.SaveButton.Image = global::DRARELOR.WayBill.Properties.Resources.save;
            // The save button sits on the bottom line of the entry panel at x = 314, just right of
            // the remark box, which spans x = 65 to 65 + 243 = 308; the Ctrl+S hint label follows
            // at x = 409.
            this.SaveButton.Location = new System.Drawing.Point(314, 133);
            this.SaveButton.Name = "btnSave";
            this.SaveButton.Size = new System.Drawing.Size(94, 22);
            this.SaveButton.TabIndex = 857;
            this.SaveButton.TabStop = false;
            this.SaveButton.Text = "保存本地(&S)";
            // The & in "保存本地(&S)" gives the button the Alt+S mnemonic; the Ctrl+S shown by the
            // hint label is not bound on the button itself. Clicking runs SaveBigGoods.
            this.SaveButton.Click += new System.EventHandler(this.SaveBigGoods);
            // 
            // saveHintLabel
            // 
            this.saveHintLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.saveHintLabel.Location = new System.Drawing.Point(409, 138);
            this.saveHintLabel.Name = "lblSaveInfo";
            this.saveHintLabel.Size = new System.Drawing.Size(117, 14);
            this.saveHintLabel.TabIndex = 856;
            this.saveHintLabel.Text = "Ctrl + S 快速保存本地";
            // 
            // remarkLabel
            // 
            this.remarkLabel.Location = new System.Drawing.Point(31, 137);
            this.remarkLabel.Name = "lblRemark";
            this.remarkLabel.Size = new System.Drawing.Size(28, 14);
            this.remarkLabel.TabIndex = 853;
            this.remarkLabel.Text = "备注:";
            // 
            // RemarkEdit
            // 
            this.RemarkEdit.EnterMoveNextControl = true;
            // RemarkEdit accepts at most 50 characters; its KeyUp goes to FocusOnEnterMemo.
            this.RemarkEdit.Location = new System.Drawing.Point(65, 134);
            this.RemarkEdit.Name = "txtRemark";
            this.RemarkEdit.Properties.MaxLength = 50;
            this.RemarkEdit.Size = new System.Drawing.Size(243, 20);
            this.RemarkEdit.TabIndex = 854;
            this.RemarkEdit.TabStop = false;
            this.RemarkEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FocusOnEnterMemo);
            // 
            // cmLabel
            // 
            this.cmLabel.Location = new System.Drawing.Point(287, 112);
            this.cmLabel.Name = "lblCM";
            this.cmLabel.Size = new System.Drawing.Size(16, 14);
            this.cmLabel.TabIndex = 852;
            this.cmLabel.Text = "CM";
            // 
            // heightLabel
            // 
            this.heightLabel.Location = new System.Drawing.Point(213, 111);
            this.heightLabel.Name = "lblHeight";
            this.heightLabel.Size = new System.Drawing.Size(16, 14);
            this.heightLabel.TabIndex = 850;
            this.heightLabel.Text = "高:";
            // 
            // HeightEdit
            // 
            this.HeightEdit.EditValue = "";
            this.HeightEdit.EnterMoveNextControl = true;
            this.HeightEdit.Location = new System.Drawing.Point(232, 109);
            this.HeightEdit.Name = "txtHeight";
            this.HeightEdit.Properties.Mask.BeepOnError = true;
            // The three dimension editors use the RegEx mask [0-9]* with MaxLength 4: only digits,
            // at most four of them, so the largest value is 9999 and an empty field also satisfies
            // the mask. BeepOnError makes each refused keystroke beep, and the CM label after the
            // height field gives the unit.
            this.HeightEdit.Properties.Mask.EditMask = "[0-9]*";
            this.HeightEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.HeightEdit.Properties.MaxLength = 4;
            this.HeightEdit.Size = new System.Drawing.Size(52, 20);
            this.HeightEdit.TabIndex = 851;
            this.HeightEdit.TabStop = false;
            // Each dimension editor has its own KeyUp handler: height goes to FocusOnEnterFourth,
            // breadth to FocusOnEnterThird, length to FocusOnEnterSecond. With
            // EnterMoveNextControl these carry keyboard entry from field to field, while TabStop
            // false keeps all of these fields out of the Tab order.
            this.HeightEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FocusOnEnterFourth);
            // 
            // breadthLabel
            // 
            this.breadthLabel.Location = new System.Drawing.Point(127, 111);
            this.breadthLabel.Name = "lblBreadth";
            this.breadthLabel.Size = new System.Drawing.Size(16, 14);
            this.breadthLabel.TabIndex = 848;
            this.breadthLabel.Text = "宽:";
            // 
            // BreadthEdit
            // 
            this.BreadthEdit.EditValue = "";
            this.BreadthEdit.EnterMoveNextControl = true;
            this.BreadthEdit.Location = new System.Drawing.Point(152, 109);
            this.BreadthEdit.Name = "txtBreadth";
            this.BreadthEdit.Properties.Mask.BeepOnError = true;
            this.BreadthEdit.Properties.Mask.EditMask = "[0-9]*";
            this.BreadthEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.BreadthEdit.Properties.MaxLength = 4;
            this.BreadthEdit.Size = new System.Drawing.Size(52, 20);
            this.BreadthEdit.TabIndex = 849;
            this.BreadthEdit.TabStop = false;
            this.BreadthEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FocusOnEnterThird);
            // 
            // lengthLabel
            // 
            this.lengthLabel.Location = new System.Drawing.Point(43, 110);
            this.lengthLabel.Name = "lblLength";
            this.lengthLabel.Size = new System.Drawing.Size(16, 14);
            this.lengthLabel.TabIndex = 846;
            this.lengthLabel.Text = "长:";
            // 
            // LengthEdit
            // 
            this.LengthEdit.EditValue = "";
            this.LengthEdit.EnterMoveNextControl = true;
            this.LengthEdit.Location = new System.Drawing.Point(65, 108);
            this.LengthEdit.Name = "txtLength";
            this.LengthEdit.Properties.Mask.BeepOnError = true;
            this.LengthEdit.Properties.Mask.EditMask = "[0-9]*";
            this.LengthEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.LengthEdit.Properties.MaxLength = 4;
            this.LengthEdit.Size = new System.Drawing.Size(52, 20);
            this.LengthEdit.TabIndex = 847;
            this.LengthEdit.TabStop = false;
            this.LengthEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FocusOnEnterSecond);
            // 
            // LoadAddressEdit
            // 
            this.LoadAddressEdit.EnterMoveNextControl = true;
            this.LoadAddressEdit.Location = new System.Drawing.Point(65, 83);
            this.LoadAddressEdit.Name = "txtDispLoadAddr";
            // The LemonChiffon background is shared by the send date, bill code, weight, piece
            // count, area and address fields; the dimension and remark fields keep the default
            // colour.
            this.LoadAddressEdit.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.LoadAddressEdit.Properties.Appearance.Options.UseBackColor = true;
            this.LoadAddressEdit.Properties.MaxLength = 50;
            this.LoadAddressEdit.Size = new System.Drawing.Size(390, 20);
            this.LoadAddressEdit.TabIndex = 845;
            this.LoadAddressEdit.TabStop = false;
            // The address editor holds at most 50 characters and its KeyUp is wired to
            // OnWeightKeyDown.
            this.LoadAddressEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnWeightKeyDown);
            // 
            // addressLabel
            // 
            this.addressLabel.Location = new System.Drawing.Point(7, 84);
            this.addressLabel.Name = "lblLoadAddr";
            this.addressLabel.Size = new System.Drawing.Size(52, 14);
            this.addressLabel.TabIndex = 844;
            this.addressLabel.Text = "派件地址:";
            // 
            // AreaLookUpEdit
            // 
            this.AreaLookUpEdit.EnterMoveNextControl = true;
            this.AreaLookUpEdit.Location = new System.Drawing.Point(65, 57);
            this.AreaLookUpEdit.Name = "dgvDispArea";
            this.AreaLookUpEdit.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.AreaLookUpEdit.Properties.Appearance.Options.UseBackColor = true;
            this.AreaLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AreaLookUpEdit.Properties.MaxLength = 50;
            // NullText "" leaves the box blank when no area is chosen, and the NullValuePrompt
            // then shows the expected province-city-district format as a hint; the drop-down lists
            // rows through the FullName and SimpleSpelling columns of companyLookUpView.
            this.AreaLookUpEdit.Properties.NullText = "";
            this.AreaLookUpEdit.Properties.NullValuePrompt = "格式：江苏省-苏州市-吴中区";
            // The popup is as wide as the editor itself, 390 pixels.
            this.AreaLookUpEdit.Properties.PopupFormSize = new System.Drawing.Size(390, 0);
            this.AreaLookUpEdit.Properties.View = this.companyLookUpView;
            this.AreaLookUpEdit.Size = new System.Drawing.Size(390, 20);
            this.AreaLookUpEdit.TabIndex = 843;
            this.AreaLookUpEdit.TabStop = false;
            // The tooltip states that the area list comes from system data and that a missing
            // entry means the system has no record for that province, city and district.
            this.AreaLookUpEdit.ToolTip = "派件区域来自系统数据，如无数据表示该省市区在系统无记录";
            // KeyUp on the area editor goes to HandleBillCodeKey.
            this.AreaLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HandleBillCodeKey);
            // 
            // companyLookUpView
            // 
            this.companyLookUpView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.areaFullNameColumn,
            this.areaSimpleSpellingColumn});
            // Focus is drawn on the whole row and focused-cell highlighting is off, so the popup
            // behaves like a list of rows rather than a cell grid.
            this.companyLookUpView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.companyLookUpView.Name = "gridLookUpEdit1View";
            this.companyLookUpView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.companyLookUpView.OptionsView.ShowGroupPanel = false;
            // 
            // areaFullNameColumn
            // 
            this.areaFullNameColumn.Caption = "区域名称";
            // The popup columns bind FullName (260 wide) and SimpleSpelling (124 wide); 260 + 124
            // = 384, just inside the 390-pixel popup.
            this.areaFullNameColumn.FieldName = "FullName";
            this.areaFullNameColumn.Name = "dbFullName";
            this.areaFullNameColumn.Visible = true;
            this.areaFullNameColumn.VisibleIndex = 0;
            this.areaFullNameColumn.Width = 260;
            // 
            // areaSimpleSpellingColumn
            // 
            this.areaSimpleSpellingColumn.Caption = "区县简拼";
            this.areaSimpleSpellingColumn.FieldName = "SimpleSpelling";
            this.areaSimpleSpellingColumn.Name = "dbSimpleSpelling";
            this.areaSimpleSpellingColumn.Visible = true;
            this.areaSimpleSpellingColumn.VisibleIndex = 1;
            this.areaSimpleSpellingColumn.Width = 124;
            // 
            // dispAreaLabel
            // 
            this.dispAreaLabel.Location = new System.Drawing.Point(7, 59);
            // The four-character caption labels in the left column start at x = 7 and are 52 wide,
            // ending at 59, so their editors all start at x = 65.
            this.dispAreaLabel.Name = "lblDispArea";
            this.dispAreaLabel.Size = new System.Drawing.Size(52, 14);
            this.dispAreaLabel.TabIndex = 842;
            this.dispAreaLabel.Text = "派件区域:";
            // 
            // weightHintLabel
            // 
            this.weightHintLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            // weightHintLabel is red text at the very top of the entry panel, to the right of the
            // send date box, which spans x = 65 to 185; "注意信息" is only its starting text.
            this.weightHintLabel.Location = new System.Drawing.Point(190, 1);
            this.weightHintLabel.Name = "lblCaution";
            this.weightHintLabel.Size = new System.Drawing.Size(48, 14);
            this.weightHintLabel.TabIndex = 841;
            this.weightHintLabel.Text = "注意信息";
            // 
            // kgLabel
            // 
            this.kgLabel.Location = new System.Drawing.Point(322, 32);
            this.kgLabel.Name = "lblKG";
            this.kgLabel.Size = new System.Drawing.Size(15, 14);
            this.kgLabel.TabIndex = 840;
            this.kgLabel.Text = "KG";
            // 
            // goodsNumLabel
            // 
            this.goodsNumLabel.Location = new System.Drawing.Point(365, 33);
            this.goodsNumLabel.Name = "lblGoodsNum";
            this.goodsNumLabel.Size = new System.Drawing.Size(28, 14);
            this.goodsNumLabel.TabIndex = 836;
            this.goodsNumLabel.Text = "件数:";
            // 
            // GoodsNumEdit
            // 
            this.GoodsNumEdit.EditValue = "1";
            this.GoodsNumEdit.Enabled = false;
            this.GoodsNumEdit.EnterMoveNextControl = true;
            // GoodsNumEdit spans x = 400 to 455, so its right edge lines up with the area and
            // address editors, which also end at 65 + 390 = 455.
            this.GoodsNumEdit.Location = new System.Drawing.Point(400, 30);
            this.GoodsNumEdit.Name = "txtGoodsNum";
            this.GoodsNumEdit.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.GoodsNumEdit.Properties.Appearance.Options.UseBackColor = true;
            this.GoodsNumEdit.Properties.Mask.BeepOnError = true;
            this.GoodsNumEdit.Properties.Mask.EditMask = "[0-9]*";
            this.GoodsNumEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.GoodsNumEdit.Properties.MaxLength = 10;
            this.GoodsNumEdit.Size = new System.Drawing.Size(55, 20);
            this.GoodsNumEdit.TabIndex = 4;
            this.GoodsNumEdit.TabStop = false;
            // 
            // requiredMarkLabel
            // 
            this.requiredMarkLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            // The red asterisk at x = 187 sits just right of BillNoEdit, which spans x = 65 to
            // 185, marking the bill code field.
            this.requiredMarkLabel.Location = new System.Drawing.Point(187, 35);
            this.requiredMarkLabel.Name = "labelControl28";
            this.requiredMarkLabel.Size = new System.Drawing.Size(7, 14);
            this.requiredMarkLabel.TabIndex = 833;
            this.requiredMarkLabel.Text = "*";
            // 
            // BillDateEdit
            // 
            this.BillDateEdit.EditValue = null;
            this.BillDateEdit.Location = new System.Drawing.Point(65, 5);
            this.BillDateEdit.Name = "txtSentDate";
            this.BillDateEdit.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.BillDateEdit.Properties.Appearance.Options.UseBackColor = true;
            this.BillDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.BillDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.BillDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.BillDateEdit.Properties.MaxLength = 10;
            // VistaTimeProperties get their own BeginInit/EndInit pair at the start and end of the
            // method because they are a separate initialisable object inside the date editor's
            // properties.
            this.BillDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.BillDateEdit.Size = new System.Drawing.Size(120, 20);
            this.BillDateEdit.TabIndex = 1;
            this.BillDateEdit.TabStop = false;
            // 
            // BillNoEdit
            // 
            this.BillNoEdit.Enabled = false;
            this.BillNoEdit.EnterMoveNextControl = true;
            this.BillNoEdit.Location = new System.Drawing.Point(65, 30);
            this.BillNoEdit.Name = "txtBillCode";
            this.BillNoEdit.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.BillNoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.BillNoEdit.Properties.Appearance.Options.UseBackColor = true;
            this.BillNoEdit.Properties.Appearance.Options.UseFont = true;
            this.BillNoEdit.Properties.MaxLength = 12;
            this.BillNoEdit.Size = new System.Drawing.Size(120, 20);
            this.BillNoEdit.TabIndex = 2;
            this.BillNoEdit.TabStop = false;
            // EditValueChanging runs OnCodeSegmentChanging before each new value is committed, and
            // that handler can refuse the change through the event's Cancel flag; Enter on the
            // field reaches FocusOnEnterFirst and leaving it runs DisableKsField.
            this.BillNoEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnCodeSegmentChanging);
            this.BillNoEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FocusOnEnterFirst);
            this.BillNoEdit.Leave += new System.EventHandler(this.DisableKsField);
            // 
            // billCodeLabel
            // 
            this.billCodeLabel.Location = new System.Drawing.Point(7, 32);
            this.billCodeLabel.Name = "lblBillCode";
            this.billCodeLabel.Size = new System.Drawing.Size(52, 14);
            this.billCodeLabel.TabIndex = 831;
            this.billCodeLabel.Text = "运单编号:";
            // 
            // sendDateLabel
            // 
            this.sendDateLabel.Location = new System.Drawing.Point(7, 7);
            this.sendDateLabel.Name = "lblSendDate";
            this.sendDateLabel.Size = new System.Drawing.Size(52, 14);
            this.sendDateLabel.TabIndex = 834;
            this.sendDateLabel.Text = "寄件日期:";
            // 
            // weightLabel
            // 
            this.weightLabel.Location = new System.Drawing.Point(206, 32);
            this.weightLabel.Name = "lblWeight";
            this.weightLabel.Size = new System.Drawing.Size(52, 14);
            this.weightLabel.TabIndex = 838;
            this.weightLabel.Text = "实际重量:";
            // 
            // WeightEdit
            // 
            this.WeightEdit.EditValue = "";
            this.WeightEdit.EnterMoveNextControl = true;
            this.WeightEdit.Location = new System.Drawing.Point(264, 30);
            this.WeightEdit.Name = "txtWeight";
            this.WeightEdit.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.WeightEdit.Properties.Appearance.Options.UseBackColor = true;
            this.WeightEdit.Properties.Mask.BeepOnError = true;
            // The RegEx mask requires one or more digits, optionally followed by a separator and
            // one or two more digits, so "12" and "12.5" pass while a third decimal digit is
            // refused. The ">0" prompt shows while the field is empty because
            // NullValuePromptShowForEmptyValue treats an empty string like null. KeyUp goes to
            // FocusOnEnterLookup.
            this.WeightEdit.Properties.Mask.EditMask = "[0-9]+(.[0-9]{1,2})?";
            this.WeightEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.WeightEdit.Properties.MaxLength = 10;
            this.WeightEdit.Properties.NullValuePrompt = ">0";
            this.WeightEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.WeightEdit.Size = new System.Drawing.Size(52, 20);
            this.WeightEdit.TabIndex = 3;
            this.WeightEdit.TabStop = false;
            this.WeightEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FocusOnEnterLookup);
            // 
            // openAccountGroup
            // 
            this.openAccountGroup.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openAccountGroup.Appearance.Options.UseFont = true;
            this.openAccountGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openAccountGroup.AppearanceCaption.Options.UseFont = true;
            this.openAccountGroup.Controls.Add(this.availableBalanceValueLabel);
            this.openAccountGroup.Controls.Add(this.availableBalanceLabel);
            this.openAccountGroup.Controls.Add(this.siteValueLabel);
            this.openAccountGroup.Controls.Add(this.siteLabel);
            this.openAccountGroup.Controls.Add(this.lblBalance);
            this.openAccountGroup.Controls.Add(this.lblWatchMoney);
            this.openAccountGroup.Controls.Add(this.lblOpened);
            this.openAccountGroup.Controls.Add(this.openLabel);
            this.openAccountGroup.Controls.Add(this.watchMoneyLabel);
            this.openAccountGroup.Controls.Add(this.balanceMoneyLabel);
            this.openAccountGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openAccountGroup.Location = new System.Drawing.Point(287, 0);
            this.openAccountGroup.Name = "grpMoneyInfo";
            // openAccountGroup fills the right panel after subBillGroup takes 287 pixels on the
            // left, which is why its Location starts at x = 287 and its width is 186.
            this.openAccountGroup.Size = new System.Drawing.Size(186, 161);
            this.openAccountGroup.TabIndex = 1;
            this.openAccountGroup.Text = "开户信息";
            // 
            // availableBalanceValueLabel
            // 
            this.availableBalanceValueLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            // The account group pairs each caption label (at x = 10 or 34) with a value label at x
            // = 72: site, opening balance, warning amount, available balance and opened. The value
            // labels start with the texts "上海", "0", "0", "0" and "否" and show whatever run-time
            // code writes into them.
            this.availableBalanceValueLabel.Location = new System.Drawing.Point(72, 115);
            this.availableBalanceValueLabel.Name = "lblAvailableBalanceText";
            this.availableBalanceValueLabel.Size = new System.Drawing.Size(7, 14);
            this.availableBalanceValueLabel.TabIndex = 869;
            this.availableBalanceValueLabel.Text = "0";
            // 
            // availableBalanceLabel
            // 
            this.availableBalanceLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.availableBalanceLabel.Location = new System.Drawing.Point(10, 114);
            this.availableBalanceLabel.Name = "lblAvailableBalance";
            this.availableBalanceLabel.Size = new System.Drawing.Size(60, 14);
            this.availableBalanceLabel.TabIndex = 868;
            this.availableBalanceLabel.Text = "可用余额：";
            // 
            // siteValueLabel
            // 
            this.siteValueLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.siteValueLabel.Location = new System.Drawing.Point(72, 37);
            this.siteValueLabel.Name = "lblSiteText";
            this.siteValueLabel.Size = new System.Drawing.Size(24, 14);
            this.siteValueLabel.TabIndex = 867;
            this.siteValueLabel.Text = "上海";
            // 
            // siteLabel
            // 
            this.siteLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.siteLabel.Location = new System.Drawing.Point(34, 36);
            this.siteLabel.Name = "lbl";
            this.siteLabel.Size = new System.Drawing.Size(36, 14);
            this.siteLabel.TabIndex = 866;
            this.siteLabel.Text = "网点：";
            // 
            // lblBalance
            // 
            this.lblBalance.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            // lblBalance, lblWatchMoney and lblOpened are the value labels whose Name strings are
            // lblBalanceMoneyText, lblWatchMoneyText and lblIsOpenSite; lookups by Name have to
            // use those strings.
            this.lblBalance.Location = new System.Drawing.Point(72, 65);
            this.lblBalance.Name = "lblBalanceMoneyText";
            this.lblBalance.Size = new System.Drawing.Size(7, 14);
            this.lblBalance.TabIndex = 865;
            this.lblBalance.Text = "0";
            // 
            // lblWatchMoney
            // 
            this.lblWatchMoney.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.lblWatchMoney.Location = new System.Drawing.Point(72, 93);
            this.lblWatchMoney.Name = "lblWatchMoneyText";
            this.lblWatchMoney.Size = new System.Drawing.Size(7, 14);
            this.lblWatchMoney.TabIndex = 864;
            this.lblWatchMoney.Text = "0";
            // 
            // lblOpened
            // 
            this.lblOpened.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.lblOpened.Location = new System.Drawing.Point(72, 138);
            this.lblOpened.Name = "lblIsOpenSite";
            this.lblOpened.Size = new System.Drawing.Size(12, 14);
            this.lblOpened.TabIndex = 863;
            this.lblOpened.Text = "否";
            // 
            // openLabel
            // 
            this.openLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.openLabel.Location = new System.Drawing.Point(34, 137);
            this.openLabel.Name = "labelControl1";
            this.openLabel.Size = new System.Drawing.Size(36, 14);
            this.openLabel.TabIndex = 862;
            this.openLabel.Text = "开户：";
            // 
            // watchMoneyLabel
            // 
            this.watchMoneyLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.watchMoneyLabel.Location = new System.Drawing.Point(10, 89);
            this.watchMoneyLabel.Name = "lblWatchMoeny";
            this.watchMoneyLabel.Size = new System.Drawing.Size(60, 14);
            this.watchMoneyLabel.TabIndex = 861;
            this.watchMoneyLabel.Text = "警戒金额：";
            // 
            // balanceMoneyLabel
            // 
            this.balanceMoneyLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.balanceMoneyLabel.Location = new System.Drawing.Point(10, 64);
            this.balanceMoneyLabel.Name = "lblBalanceMoney";
            this.balanceMoneyLabel.Size = new System.Drawing.Size(60, 14);
            this.balanceMoneyLabel.TabIndex = 860;
            this.balanceMoneyLabel.Text = "开户余额：";
            // 
            // subBillGroup
            // 
            this.subBillGroup.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subBillGroup.Appearance.Options.UseFont = true;
            this.subBillGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subBillGroup.AppearanceCaption.Options.UseFont = true;
            this.subBillGroup.Controls.Add(this.SubBillMemo);
            // subBillGroup is docked Left at 287 pixels, and its memo fills it, leaving 283 × 137
            // for text inside the group's border and caption.
            this.subBillGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.subBillGroup.Location = new System.Drawing.Point(0, 0);
            this.subBillGroup.Name = "grpSubBill";
            this.subBillGroup.Size = new System.Drawing.Size(287, 161);
            this.subBillGroup.TabIndex = 0;
            this.subBillGroup.Text = "子单号";
            // 
            // SubBillMemo
            // 
            this.SubBillMemo.AllowDrop = true;
            this.SubBillMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SubBillMemo.EditValue = "";
            this.SubBillMemo.Location = new System.Drawing.Point(2, 22);
            this.SubBillMemo.Name = "txtSubBill";
            this.SubBillMemo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SubBillMemo.Properties.Appearance.Options.UseFont = true;
            this.SubBillMemo.Properties.MaxLength = 14000;
            this.SubBillMemo.Properties.NullValuePrompt = "输入子单号，最多1000条";
            this.SubBillMemo.Properties.NullValuePromptShowForEmptyValue = true;
            this.SubBillMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SubBillMemo.Size = new System.Drawing.Size(283, 137);
            this.SubBillMemo.TabIndex = 833;
            this.SubBillMemo.TabStop = false;
            this.SubBillMemo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnBillCodesKeyDown);
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Tools";
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "Tools";
            // 
            // FrmBigGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            // splitContainer is added first and topDockControl last. WinForms docks in reverse
            // order of the Controls collection, so the four dock controls claim their edges before
            // the Fill split container takes what remains; adding the split container last would
            // let it fill the client area before the toolbar's 37 pixels are reserved.
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.leftDockControl);
            this.Controls.Add(this.rightDockControl);
            this.Controls.Add(this.bottomDockControl);
            this.Controls.Add(this.topDockControl);
            this.Name = "FrmBigGoods";
            this.ShowInTaskbar = true;
            this.Text = "大货录单";
            // The form opens maximized; ClientSize 1008 × 729 is the size it takes when restored.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // FormClosing goes to OnFormClosing, which can stop the close through
            // FormClosingEventArgs.Cancel; KeyDown goes to OnFormKeyDown.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.subBillGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BigGoodsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BigGoodsBandedView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            // Layout is resumed with false so no immediate layout pass runs per container; the one
            // pass happens later, once the form itself lays out.
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitContainer)).EndInit();
            this.detailSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CodeSegmentEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BreadthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LengthEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadAddressEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLookUpView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GoodsNumEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillNoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeightEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.openAccountGroup)).EndInit();
            // openAccountGroup gets an explicit PerformLayout after ResumeLayout(false) so its
            // self-sizing labels settle their sizes before the form lays out.
            this.openAccountGroup.ResumeLayout(false);
            this.openAccountGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subBillGroup)).EndInit();
            this.subBillGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SubBillMemo.Properties)).EndInit();
            // Resuming the form's layout last, after every child's EndInit, keeps the required
            // order: inner components finish initialisation before the form computes docking for
            // the top toolbar and the split container.
            this.ResumeLayout(false);
        }
    }
}
