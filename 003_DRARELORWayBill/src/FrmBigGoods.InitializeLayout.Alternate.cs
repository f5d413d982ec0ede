using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Summary;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using UploadFileSDK;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 大货录单
    /// </summary>
    public partial class FrmBigGoods : BaseForm
    {
        private void InitializeControls()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBigGoods));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.gvSubBill = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcBILL_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSUB_CODE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSITE_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCREATE_DATE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dataGrid = new DevExpress.XtraGrid.GridControl();
            this.BigGoodsGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gbMainInfo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dbID = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbBILL_CODE = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbSEND_DATE = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dbRECEIVE_PROVINCE = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbRECEIVE_CITY = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbRECEIVE_COUNTY = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbLOAD_DESTINATION = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dbINER_NUM = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbFEE_WEIGHT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbWEIGHT_FEE = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbCENTE_FEE = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbLENGTH = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbBREADTH = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbHEIGHT = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dbRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.plTop = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.CodeInputEdit = new DevExpress.XtraEditors.TextEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.mainToolBar = new DevExpress.XtraBars.Bar();
            this.ConfirmBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.EditBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.ImportBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.AddBarItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpload = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportData = new DevExpress.XtraBars.BarSubItem();
            this.btnExportWord = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportPDF = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportExcelForxls = new DevExpress.XtraBars.BarButtonItem();
            this.btnExcelForxlsx = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportHTML = new DevExpress.XtraBars.BarButtonItem();
            this.btnImport = new DevExpress.XtraBars.BarButtonItem();
            this.closeItem = new DevExpress.XtraBars.BarButtonItem();
            this.autoSaveItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnTestFeeInterface = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.printItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport = new DevExpress.XtraBars.BarButtonItem();
            this.editItem = new DevExpress.XtraBars.BarButtonItem();
            this.calculateButton = new DevExpress.XtraEditors.SimpleButton();
            this.lblSaveInfo = new DevExpress.XtraEditors.LabelControl();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.ServiceTypeEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.lblCM = new DevExpress.XtraEditors.LabelControl();
            this.lblHeight = new DevExpress.XtraEditors.LabelControl();
            this.PieceCountEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblBreadth = new DevExpress.XtraEditors.LabelControl();
            this.txtBreadth = new DevExpress.XtraEditors.TextEdit();
            this.lblLength = new DevExpress.XtraEditors.LabelControl();
            this.RemarkEdit = new DevExpress.XtraEditors.TextEdit();
            this.DeliveryAddressEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblLoadAddr = new DevExpress.XtraEditors.LabelControl();
            this.AreaLookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.dbFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dbSimpleSpelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblDispArea = new DevExpress.XtraEditors.LabelControl();
            this.lblCaution = new DevExpress.XtraEditors.LabelControl();
            this.lblKG = new DevExpress.XtraEditors.LabelControl();
            this.lblGoodsNum = new DevExpress.XtraEditors.LabelControl();
            this.ButtonEditInput = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.SendDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.BillCodeEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblBillCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSendDate = new DevExpress.XtraEditors.LabelControl();
            this.lblWeight = new DevExpress.XtraEditors.LabelControl();
            this.ActualWeightEdit = new DevExpress.XtraEditors.TextEdit();
            this.grpMoneyInfo = new DevExpress.XtraEditors.GroupControl();
            this.BalanceLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblAvailableBalance = new DevExpress.XtraEditors.LabelControl();
            this.lblSiteText = new DevExpress.XtraEditors.LabelControl();
            this.lblSite = new DevExpress.XtraEditors.LabelControl();
            this.creditLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblWatchMoneyText = new DevExpress.XtraEditors.LabelControl();
            this.arrearsLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblWatchMoney = new DevExpress.XtraEditors.LabelControl();
            this.lblBalanceMoney = new DevExpress.XtraEditors.LabelControl();
            this.subBillGroup = new DevExpress.XtraEditors.GroupControl();
            this.DetailMemo = new DevExpress.XtraEditors.MemoEdit();
            this.toolsBar = new DevExpress.XtraBars.Bar();
            this.SplashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DRARELOR.WayBill.WaitForm1), true, true);
            ((System.ComponentModel.ISupportInitialize)(this.gvSubBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BigGoodsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plTop)).BeginInit();
            this.plTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CodeInputEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceTypeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PieceCountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBreadth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeliveryAddressEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEditInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillCodeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActualWeightEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMoneyInfo)).BeginInit();
            this.grpMoneyInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subBillGroup)).BeginInit();
            this.subBillGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailMemo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gvSubBill
            // 
            this.gvSubBill.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcBILL_CODE,
            this.gcSUB_CODE,
            this.gcSITE_NAME,
            this.gcCREATE_DATE});
            this.gvSubBill.GridControl = this.dataGrid;
            this.gvSubBill.IndicatorWidth = 40;
            this.gvSubBill.Name = "gvSubBill";
            this.gvSubBill.OptionsBehavior.Editable = false;
            this.gvSubBill.OptionsView.ShowGroupPanel = false;
            this.gvSubBill.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnRowIndicatorDraw);
            // 
            // gcBILL_CODE
            // 
            this.gcBILL_CODE.Caption = "";
            this.gcBILL_CODE.FieldName = "BILL_CODE";
            this.gcBILL_CODE.Name = "gcBILL_CODE";
            this.gcBILL_CODE.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            this.gcBILL_CODE.Visible = true;
            this.gcBILL_CODE.VisibleIndex = 0;
            // 
            // gcSUB_CODE
            // 
            this.gcSUB_CODE.Caption = "";
            this.gcSUB_CODE.FieldName = "SUB_CODE";
            this.gcSUB_CODE.Name = "gcSUB_CODE";
            this.gcSUB_CODE.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            this.gcSUB_CODE.Visible = true;
            this.gcSUB_CODE.VisibleIndex = 1;
            // 
            // gcSITE_NAME
            // 
            this.gcSITE_NAME.Caption = "";
            this.gcSITE_NAME.FieldName = "SITE_NAME";
            this.gcSITE_NAME.Name = "gcSITE_NAME";
            this.gcSITE_NAME.Visible = true;
            this.gcSITE_NAME.VisibleIndex = 2;
            // 
            // gcCREATE_DATE
            // 
            this.gcCREATE_DATE.Caption = "";
            this.gcCREATE_DATE.FieldName = "CREATE_DATE";
            this.gcCREATE_DATE.Name = "gcCREATE_DATE";
            this.gcCREATE_DATE.Visible = true;
            this.gcCREATE_DATE.VisibleIndex = 3;
            // 
            // dataGrid
            // 
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gvSubBill;
            gridLevelNode1.RelationName = "子单列表";
            this.dataGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.MainView = this.BigGoodsGridView;
            this.dataGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGrid.Name = "dgvContainer";
            this.dataGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.dataGrid.Size = new System.Drawing.Size(1008, 522);
            this.dataGrid.TabIndex = 26;
            this.dataGrid.TabStop = false;
            this.dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.BigGoodsGridView,
            this.gridView1,
            this.gvSubBill});
            // 
            // BigGoodsGridView
            // 
            this.BigGoodsGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbMainInfo,
            this.gridBand3,
            this.gridBand4});
            this.BigGoodsGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.dbID,
            this.dbBILL_CODE,
            this.dbSEND_DATE,
            this.dbRECEIVE_PROVINCE,
            this.dbRECEIVE_CITY,
            this.dbRECEIVE_COUNTY,
            this.dbLOAD_DESTINATION,
            this.dbINER_NUM,
            this.dbFEE_WEIGHT,
            this.dbWEIGHT_FEE,
            this.dbCENTE_FEE,
            this.dbLENGTH,
            this.dbBREADTH,
            this.dbHEIGHT,
            this.dbRemark});
            this.BigGoodsGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.BigGoodsGridView.GridControl = this.dataGrid;
            this.BigGoodsGridView.Name = "bgvGoods";
            this.BigGoodsGridView.OptionsBehavior.Editable = false;
            this.BigGoodsGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.BigGoodsGridView.OptionsSelection.MultiSelect = true;
            this.BigGoodsGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.BigGoodsGridView.OptionsView.ShowFooter = true;
            this.BigGoodsGridView.OptionsView.ShowGroupPanel = false;
            this.BigGoodsGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
            this.BigGoodsGridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.OnHeaderCustomDraw);
            this.BigGoodsGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnRowIndicatorCustomDraw);
            this.BigGoodsGridView.Click += new System.EventHandler(this.OnCheckAllClick);
            this.BigGoodsGridView.DataSourceChanged += new System.EventHandler(this.OnCheckColumnInitialized);
            // 
            // gbMainInfo
            // 
            this.gbMainInfo.AppearanceHeader.Options.UseTextOptions = true;
            this.gbMainInfo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gbMainInfo.Caption = "基本信息";
            this.gbMainInfo.Columns.Add(this.dbID);
            this.gbMainInfo.Columns.Add(this.dbBILL_CODE);
            this.gbMainInfo.Columns.Add(this.dbSEND_DATE);
            this.gbMainInfo.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gbMainInfo.MinWidth = 250;
            this.gbMainInfo.Name = "gbMainInfo";
            this.gbMainInfo.Width = 250;
            // 
            // dbID
            // 
            this.dbID.AppearanceCell.Options.UseTextOptions = true;
            this.dbID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbID.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbID.AppearanceHeader.Options.UseTextOptions = true;
            this.dbID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbID.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbID.Caption = "";
            this.dbID.FieldName = "ID";
            this.dbID.Name = "dbID";
            this.dbID.OptionsColumn.FixedWidth = true;
            this.dbID.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "ID", "总计:{0}条")});
            this.dbID.Width = 20;
            // 
            // dbBILL_CODE
            // 
            this.dbBILL_CODE.AppearanceCell.Options.UseTextOptions = true;
            this.dbBILL_CODE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbBILL_CODE.AppearanceHeader.Options.UseTextOptions = true;
            this.dbBILL_CODE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbBILL_CODE.Caption = "";
            this.dbBILL_CODE.FieldName = "BILL_CODE";
            this.dbBILL_CODE.Name = "dbBILL_CODE";
            this.dbBILL_CODE.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count)});
            this.dbBILL_CODE.Visible = true;
            this.dbBILL_CODE.Width = 150;
            // 
            // dbSEND_DATE
            // 
            this.dbSEND_DATE.AppearanceCell.Options.UseTextOptions = true;
            this.dbSEND_DATE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbSEND_DATE.AppearanceHeader.Options.UseTextOptions = true;
            this.dbSEND_DATE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbSEND_DATE.Caption = "";
            this.dbSEND_DATE.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dbSEND_DATE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dbSEND_DATE.FieldName = "SEND_DATE";
            this.dbSEND_DATE.Name = "dbSEND_DATE";
            this.dbSEND_DATE.CustomizationCaption = "寄件时间";
            this.dbSEND_DATE.Visible = true;
            this.dbSEND_DATE.Width = 100;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "派件信息";
            this.gridBand3.Columns.Add(this.dbRECEIVE_PROVINCE);
            this.gridBand3.Columns.Add(this.dbRECEIVE_CITY);
            this.gridBand3.Columns.Add(this.dbRECEIVE_COUNTY);
            this.gridBand3.Columns.Add(this.dbLOAD_DESTINATION);
            this.gridBand3.MinWidth = 400;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 400;
            // 
            // dbRECEIVE_PROVINCE
            // 
            this.dbRECEIVE_PROVINCE.AppearanceCell.Options.UseTextOptions = true;
            this.dbRECEIVE_PROVINCE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbRECEIVE_PROVINCE.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbRECEIVE_PROVINCE.AppearanceHeader.Options.UseTextOptions = true;
            this.dbRECEIVE_PROVINCE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbRECEIVE_PROVINCE.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbRECEIVE_PROVINCE.Caption = "";
            this.dbRECEIVE_PROVINCE.FieldName = "DISP_PROV";
            this.dbRECEIVE_PROVINCE.Name = "dbRECEIVE_PROVINCE";
            this.dbRECEIVE_PROVINCE.CustomizationCaption = "收件省份";
            this.dbRECEIVE_PROVINCE.Visible = true;
            this.dbRECEIVE_PROVINCE.Width = 71;
            // 
            // dbRECEIVE_CITY
            // 
            this.dbRECEIVE_CITY.AppearanceCell.Options.UseTextOptions = true;
            this.dbRECEIVE_CITY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbRECEIVE_CITY.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbRECEIVE_CITY.AppearanceHeader.Options.UseTextOptions = true;
            this.dbRECEIVE_CITY.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbRECEIVE_CITY.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbRECEIVE_CITY.Caption = "";
            this.dbRECEIVE_CITY.FieldName = "DISP_CITY";
            this.dbRECEIVE_CITY.Name = "dbRECEIVE_CITY";
            this.dbRECEIVE_CITY.CustomizationCaption = "收件城市";
            this.dbRECEIVE_CITY.Visible = true;
            this.dbRECEIVE_CITY.Width = 71;
            // 
            // dbRECEIVE_COUNTY
            // 
            this.dbRECEIVE_COUNTY.AppearanceCell.Options.UseTextOptions = true;
            this.dbRECEIVE_COUNTY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbRECEIVE_COUNTY.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbRECEIVE_COUNTY.AppearanceHeader.Options.UseTextOptions = true;
            this.dbRECEIVE_COUNTY.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbRECEIVE_COUNTY.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbRECEIVE_COUNTY.Caption = "";
            this.dbRECEIVE_COUNTY.FieldName = "DISP_COUN";
            this.dbRECEIVE_COUNTY.Name = "dbRECEIVE_COUNTY";
            this.dbRECEIVE_COUNTY.CustomizationCaption = "收件区县";
            this.dbRECEIVE_COUNTY.Visible = true;
            this.dbRECEIVE_COUNTY.Width = 85;
            // 
            // dbLOAD_DESTINATION
            // 
            this.dbLOAD_DESTINATION.Caption = "";
            this.dbLOAD_DESTINATION.FieldName = "LOAD_ADDR";
            this.dbLOAD_DESTINATION.Name = "dbLOAD_DESTINATION";
            this.dbLOAD_DESTINATION.CustomizationCaption = "收件详细地址";
            this.dbLOAD_DESTINATION.Visible = true;
            this.dbLOAD_DESTINATION.Width = 173;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "其他";
            this.gridBand4.Columns.Add(this.dbINER_NUM);
            this.gridBand4.Columns.Add(this.dbFEE_WEIGHT);
            this.gridBand4.Columns.Add(this.dbWEIGHT_FEE);
            this.gridBand4.Columns.Add(this.dbCENTE_FEE);
            this.gridBand4.Columns.Add(this.dbLENGTH);
            this.gridBand4.Columns.Add(this.dbBREADTH);
            this.gridBand4.Columns.Add(this.dbHEIGHT);
            this.gridBand4.Columns.Add(this.dbRemark);
            this.gridBand4.MinWidth = 650;
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 650;
            // 
            // dbINER_NUM
            // 
            this.dbINER_NUM.AppearanceCell.Options.UseTextOptions = true;
            this.dbINER_NUM.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbINER_NUM.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbINER_NUM.AppearanceHeader.Options.UseTextOptions = true;
            this.dbINER_NUM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbINER_NUM.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbINER_NUM.Caption = "";
            this.dbINER_NUM.FieldName = "GOODS_NUM";
            this.dbINER_NUM.Name = "dbINER_NUM";
            this.dbINER_NUM.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.dbINER_NUM.Visible = true;
            this.dbINER_NUM.Width = 60;
            // 
            // dbFEE_WEIGHT
            // 
            this.dbFEE_WEIGHT.AppearanceCell.Options.UseTextOptions = true;
            this.dbFEE_WEIGHT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbFEE_WEIGHT.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbFEE_WEIGHT.AppearanceHeader.Options.UseTextOptions = true;
            this.dbFEE_WEIGHT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbFEE_WEIGHT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbFEE_WEIGHT.Caption = "";
            this.dbFEE_WEIGHT.FieldName = "WEIGHT";
            this.dbFEE_WEIGHT.Name = "dbFEE_WEIGHT";
            this.dbFEE_WEIGHT.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.dbFEE_WEIGHT.CustomizationCaption = "重量";
            this.dbFEE_WEIGHT.Visible = true;
            this.dbFEE_WEIGHT.Width = 60;
            // 
            // dbWEIGHT_FEE
            // 
            this.dbWEIGHT_FEE.AppearanceCell.Options.UseTextOptions = true;
            this.dbWEIGHT_FEE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbWEIGHT_FEE.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbWEIGHT_FEE.AppearanceHeader.Options.UseTextOptions = true;
            this.dbWEIGHT_FEE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbWEIGHT_FEE.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbWEIGHT_FEE.Caption = "";
            this.dbWEIGHT_FEE.FieldName = "WEIGHT_FEE";
            this.dbWEIGHT_FEE.Name = "dbWEIGHT_FEE";
            this.dbWEIGHT_FEE.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.dbWEIGHT_FEE.Visible = true;
            this.dbWEIGHT_FEE.Width = 60;
            // 
            // dbCENTE_FEE
            // 
            this.dbCENTE_FEE.AppearanceCell.Options.UseTextOptions = true;
            this.dbCENTE_FEE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbCENTE_FEE.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbCENTE_FEE.AppearanceHeader.Options.UseTextOptions = true;
            this.dbCENTE_FEE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbCENTE_FEE.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbCENTE_FEE.Caption = "";
            this.dbCENTE_FEE.FieldName = "CENTE_FEE";
            this.dbCENTE_FEE.Name = "dbCENTE_FEE";
            this.dbCENTE_FEE.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.dbCENTE_FEE.Visible = true;
            this.dbCENTE_FEE.Width = 50;
            // 
            // dbLENGTH
            // 
            this.dbLENGTH.AppearanceCell.Options.UseTextOptions = true;
            this.dbLENGTH.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbLENGTH.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbLENGTH.AppearanceHeader.Options.UseTextOptions = true;
            this.dbLENGTH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbLENGTH.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbLENGTH.Caption = "";
            this.dbLENGTH.FieldName = "LENGTH";
            this.dbLENGTH.Name = "dbLENGTH";
            this.dbLENGTH.Visible = true;
            this.dbLENGTH.Width = 50;
            // 
            // dbBREADTH
            // 
            this.dbBREADTH.AppearanceCell.Options.UseTextOptions = true;
            this.dbBREADTH.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbBREADTH.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbBREADTH.AppearanceHeader.Options.UseTextOptions = true;
            this.dbBREADTH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbBREADTH.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbBREADTH.Caption = "";
            this.dbBREADTH.FieldName = "BREADTH";
            this.dbBREADTH.Name = "dbBREADTH";
            this.dbBREADTH.Visible = true;
            this.dbBREADTH.Width = 50;
            // 
            // dbHEIGHT
            // 
            this.dbHEIGHT.AppearanceCell.Options.UseTextOptions = true;
            this.dbHEIGHT.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbHEIGHT.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbHEIGHT.AppearanceHeader.Options.UseTextOptions = true;
            this.dbHEIGHT.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbHEIGHT.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbHEIGHT.Caption = "";
            this.dbHEIGHT.FieldName = "HEIGHT";
            this.dbHEIGHT.Name = "dbHEIGHT";
            this.dbHEIGHT.Visible = true;
            this.dbHEIGHT.Width = 50;
            // 
            // dbRemark
            // 
            this.dbRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.dbRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dbRemark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dbRemark.Caption = "";
            this.dbRemark.FieldName = "REMARK";
            this.dbRemark.Name = "dbRemark";
            this.dbRemark.CustomizationCaption = "备注";
            this.dbRemark.Visible = true;
            this.dbRemark.Width = 260;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ReadOnly = true;
            this.repositoryItemCheckEdit1.ValueChecked = "1";
            this.repositoryItemCheckEdit1.ValueUnchecked = "0";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dataGrid;
            this.gridView1.Name = "gridView1";
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Horizontal = false;
            this.splitMain.Location = new System.Drawing.Point(0, 37);
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.plTop);
            this.splitMain.Panel1.Text = "Panel1";
            this.splitMain.Panel2.Controls.Add(this.dataGrid);
            this.splitMain.Panel2.Text = "Panel2";
            this.splitMain.Size = new System.Drawing.Size(1008, 692);
            this.splitMain.SplitterPosition = 165;
            this.splitMain.TabIndex = 0;
            this.splitMain.Text = "splitContainerControl1";
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.splitContainerControl1);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(1008, 165);
            this.plTop.TabIndex = 104;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.CodeInputEdit);
            this.splitContainerControl1.Panel1.Controls.Add(this.calculateButton);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblSaveInfo);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblRemark);
            this.splitContainerControl1.Panel1.Controls.Add(this.ServiceTypeEdit);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblCM);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblHeight);
            this.splitContainerControl1.Panel1.Controls.Add(this.PieceCountEdit);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblBreadth);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtBreadth);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblLength);
            this.splitContainerControl1.Panel1.Controls.Add(this.RemarkEdit);
            this.splitContainerControl1.Panel1.Controls.Add(this.DeliveryAddressEdit);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblLoadAddr);
            this.splitContainerControl1.Panel1.Controls.Add(this.AreaLookUpEdit);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblDispArea);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblCaution);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblKG);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblGoodsNum);
            this.splitContainerControl1.Panel1.Controls.Add(this.ButtonEditInput);
            this.splitContainerControl1.Panel1.Controls.Add(this.labelControl28);
            this.splitContainerControl1.Panel1.Controls.Add(this.SendDateEdit);
            this.splitContainerControl1.Panel1.Controls.Add(this.BillCodeEdit);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblBillCode);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblSendDate);
            this.splitContainerControl1.Panel1.Controls.Add(this.lblWeight);
            this.splitContainerControl1.Panel1.Controls.Add(this.ActualWeightEdit);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.grpMoneyInfo);
            this.splitContainerControl1.Panel2.Controls.Add(this.subBillGroup);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1004, 161);
            this.splitContainerControl1.SplitterPosition = 526;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // CodeInputEdit
            // 
            this.CodeInputEdit.EditValue = "";
            this.CodeInputEdit.CausesValidation = false;
            this.CodeInputEdit.Location = new System.Drawing.Point(11, 50);
            this.CodeInputEdit.MenuManager = this.barManager1;
            this.CodeInputEdit.Name = "txtBillLayer";
            this.CodeInputEdit.Properties.AllowFocused = false;
            this.CodeInputEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.CodeInputEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.CodeInputEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.CodeInputEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(249, 114, 48);
            this.CodeInputEdit.Properties.Appearance.Options.UseBackColor = true;
            this.CodeInputEdit.Properties.Appearance.Options.UseFont = true;
            this.CodeInputEdit.Properties.Appearance.Options.UseForeColor = true;
            this.CodeInputEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.CodeInputEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CodeInputEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CodeInputEdit.Properties.ReadOnly = true;
            this.CodeInputEdit.ShowToolTips = false;
            this.CodeInputEdit.Size = new System.Drawing.Size(174, 30);
            this.CodeInputEdit.TabIndex = 858;
            this.CodeInputEdit.TabStop = false;
            this.CodeInputEdit.Visible = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainToolBar});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ConfirmBarItem,
            this.EditBarItem,
            this.ImportBarItem,
            this.helpItem,
            this.printItem,
            this.btnExport,
            this.editItem,
            this.AddBarItem,
            this.closeItem,
            this.btnImport,
            this.btnUpload,
            this.btnExportData,
            this.btnExportWord,
            this.btnExportPDF,
            this.btnExportCSV,
            this.btnExportExcelForxls,
            this.btnExcelForxlsx,
            this.btnExportHTML,
            this.autoSaveItem,
            this.btnTestFeeInterface});
            this.barManager1.MaxItemId = 21;
            // 
            // mainToolBar
            // 
            this.mainToolBar.BarName = "工具";
            this.mainToolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.mainToolBar.DockCol = 0;
            this.mainToolBar.DockRow = 0;
            this.mainToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainToolBar.FloatLocation = new System.Drawing.Point(700, 246);
            this.mainToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ConfirmBarItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.EditBarItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ImportBarItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.AddBarItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.helpItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUpload, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnExportData, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnImport, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.closeItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.autoSaveItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnTestFeeInterface, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.mainToolBar.OptionsBar.DrawDragBorder = false;
            this.mainToolBar.OptionsBar.UseWholeRow = true;
            this.mainToolBar.Text = "工具";
            // 
            // ConfirmBarItem
            // 
            this.ConfirmBarItem.Caption = "添加(F3)";
            this.ConfirmBarItem.ShortcutKeyDisplayString = "F3";
            this.ConfirmBarItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.Glyph")));
            this.ConfirmBarItem.Id = 0;
            this.ConfirmBarItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdd.LargeGlyph")));
            this.ConfirmBarItem.Name = "btnAdd";
            this.ConfirmBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAddClick);
            // 
            // EditBarItem
            // 
            this.EditBarItem.Caption = "编辑(E)";
            this.EditBarItem.ShortcutKeyDisplayString = "Ctrl+E";
            this.EditBarItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.EditBarItem.Id = 1;
            this.EditBarItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.EditBarItem.Name = "btnEdit";
            this.EditBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowBigGoodsDetail);
            // 
            // ImportBarItem
            // 
            this.ImportBarItem.Caption = "删除(D)";
            this.ImportBarItem.ShortcutKeyDisplayString = "Ctrl+D";
            this.ImportBarItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.Glyph")));
            this.ImportBarItem.Id = 2;
            this.ImportBarItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDelete.LargeGlyph")));
            this.ImportBarItem.Name = "btnDelete";
            this.ImportBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteClick);
            // 
            // AddBarItem
            // 
            this.AddBarItem.Caption = "取消(Q)";
            this.AddBarItem.ShortcutKeyDisplayString = "Ctrl+Q";
            this.AddBarItem.Enabled = false;
            this.AddBarItem.Glyph = global::DRARELOR.WayBill.Properties.Resources.Cancel_16x16;
            this.AddBarItem.Id = 10;
            this.AddBarItem.Name = "btnCancel";
            this.AddBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCancelClick);
            // 
            // helpItem
            // 
            this.helpItem.Caption = "刷新(F5)";
            this.helpItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Glyph")));
            this.helpItem.Id = 3;
            this.helpItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnRefresh.LargeGlyph")));
            this.helpItem.Name = "btnRefresh";
            this.helpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRefreshClick);
            // 
            // btnUpload
            // 
            this.btnUpload.Caption = "上传服务器(F2)";
            this.btnUpload.ShortcutKeyDisplayString = "F2";
            this.btnUpload.Glyph = ((System.Drawing.Image)(resources.GetObject("btnUpload.Glyph")));
            this.btnUpload.Id = 3;
            this.btnUpload.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnUpload.LargeGlyph")));
            this.btnUpload.Name = "btnUpload";
            toolTipTitleItem1.Text = "系统提示";
            toolTipItem1.Appearance.Image = global::DRARELOR.WayBill.Properties.Resources.Info_16x16;
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = global::DRARELOR.WayBill.Properties.Resources.Info_16x16;
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "建议每次上传不超过100条";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnUpload.SuperTip = superToolTip1;
            this.btnUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UploadClick);
            // 
            // btnExportData
            // 
            this.btnExportData.Caption = "导出";
            this.btnExportData.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportData.Glyph")));
            this.btnExportData.Id = 9;
            this.btnExportData.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportPDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportExcelForxls),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExcelForxlsx),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportHTML)});
            this.btnExportData.Name = "btnExportData";
            // 
            // btnExportWord
            // 
            this.btnExportWord.Caption = "Word";
            this.btnExportWord.Enabled = false;
            this.btnExportWord.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExportToDOC_16x16;
            this.btnExportWord.Id = 10;
            this.btnExportWord.Name = "btnExportWord";
            this.btnExportWord.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExportWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportWordClick);
            // 
            // btnExportPDF
            // 
            this.btnExportPDF.Caption = "PDF";
            this.btnExportPDF.Enabled = false;
            this.btnExportPDF.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExportToPDF_16x16;
            this.btnExportPDF.Id = 11;
            this.btnExportPDF.Name = "btnExportPDF";
            this.btnExportPDF.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExportPDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportTypeOneClick);
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Caption = "CSV";
            this.btnExportCSV.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExportToCSV_16x16;
            this.btnExportCSV.Id = 12;
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportTypeTwoClick);
            // 
            // btnExportExcelForxls
            // 
            this.btnExportExcelForxls.Caption = "Excel(xls)";
            this.btnExportExcelForxls.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExportToXLS_16x16;
            this.btnExportExcelForxls.Id = 13;
            this.btnExportExcelForxls.Name = "btnExportExcelForxls";
            this.btnExportExcelForxls.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportTypeThreeClick);
            // 
            // btnExcelForxlsx
            // 
            this.btnExcelForxlsx.Caption = "Excel(xlsx)";
            this.btnExcelForxlsx.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExportToXLSX_16x16;
            this.btnExcelForxlsx.Id = 14;
            this.btnExcelForxlsx.Name = "btnExcelForxlsx";
            this.btnExcelForxlsx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportTypeFourClick);
            // 
            // btnExportHTML
            // 
            this.btnExportHTML.Caption = "HTML";
            this.btnExportHTML.Glyph = global::DRARELOR.WayBill.Properties.Resources.ExportToHTML_16x16;
            this.btnExportHTML.Id = 15;
            this.btnExportHTML.Name = "btnExportHTML";
            this.btnExportHTML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportTypeFiveClick);
            // 
            // btnImport
            // 
            this.btnImport.Caption = "导入(I)";
            this.btnImport.ShortcutKeyDisplayString = "Ctrl+I";
            this.btnImport.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport.Glyph")));
            this.btnImport.Id = 2;
            this.btnImport.Name = "btnImport";
            this.btnImport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImportClick);
            // 
            // closeItem
            // 
            this.closeItem.Caption = "Bug反馈(B)";
            this.closeItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnBug.Glyph")));
            this.closeItem.Id = 6;
            this.closeItem.Name = "btnBug";
            this.closeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBugClick);
            // 
            // autoSaveItem
            // 
            this.autoSaveItem.Caption = "检查网点开户";
            this.autoSaveItem.Id = 19;
            this.autoSaveItem.Name = "btnCheckSiteIsOpen";
            this.autoSaveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAutoSaveClick);
            // 
            // btnTestFeeInterface
            // 
            this.btnTestFeeInterface.Caption = "测试开户接口";
            this.btnTestFeeInterface.Id = 20;
            this.btnTestFeeInterface.Name = "btnTestFeeInterface";
            this.btnTestFeeInterface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnToolItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1008, 37);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 729);
            this.barDockControlBottom.Size = new System.Drawing.Size(1008, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 37);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 692);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1008, 37);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 692);
            // 
            // printItem
            // 
            this.printItem.Caption = "保存服务器";
            this.printItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.printItem.Id = 8;
            this.printItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.printItem.Name = "btnSave1";
            // 
            // btnExport
            // 
            this.btnExport.Caption = "导出";
            this.btnExport.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.btnExport.Id = 4;
            this.btnExport.Name = "btnExport";
            // 
            // editItem
            // 
            this.editItem.Caption = "导入";
            this.editItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.editItem.Id = 5;
            this.editItem.Name = "btnImport1";
            // 
            // calculateButton
            // 
            this.calculateButton.Image = global::DRARELOR.WayBill.Properties.Resources.Save_16x16;
            this.calculateButton.Location = new System.Drawing.Point(314, 133);
            this.calculateButton.Name = "btnSave";
            this.calculateButton.Size = new System.Drawing.Size(94, 22);
            this.calculateButton.TabIndex = 857;
            this.calculateButton.TabStop = false;
            this.calculateButton.Text = "保存本地(&S)";
            this.calculateButton.Click += new System.EventHandler(this.SaveBigGoods);
            // 
            // lblSaveInfo
            // 
            this.lblSaveInfo.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblSaveInfo.Location = new System.Drawing.Point(409, 138);
            this.lblSaveInfo.Name = "lblSaveInfo";
            this.lblSaveInfo.Size = new System.Drawing.Size(117, 14);
            this.lblSaveInfo.TabIndex = 856;
            this.lblSaveInfo.Text = "Ctrl + S 快速保存本地";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(31, 137);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(28, 14);
            this.lblRemark.TabIndex = 853;
            this.lblRemark.Text = "备注:";
            // 
            // ServiceTypeEdit
            // 
            this.ServiceTypeEdit.EnterMoveNextControl = true;
            this.ServiceTypeEdit.Location = new System.Drawing.Point(65, 134);
            this.ServiceTypeEdit.Name = "txtRemark";
            this.ServiceTypeEdit.Properties.MaxLength = 50;
            this.ServiceTypeEdit.Size = new System.Drawing.Size(243, 20);
            this.ServiceTypeEdit.TabIndex = 854;
            this.ServiceTypeEdit.TabStop = false;
            this.ServiceTypeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnMemoKeyDown);
            // 
            // lblCM
            // 
            this.lblCM.Location = new System.Drawing.Point(287, 112);
            this.lblCM.Name = "lblCM";
            this.lblCM.Size = new System.Drawing.Size(16, 14);
            this.lblCM.TabIndex = 852;
            this.lblCM.Text = "CM";
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(213, 111);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(16, 14);
            this.lblHeight.TabIndex = 850;
            this.lblHeight.Text = "高:";
            // 
            // PieceCountEdit
            // 
            this.PieceCountEdit.EditValue = "";
            this.PieceCountEdit.EnterMoveNextControl = true;
            this.PieceCountEdit.Location = new System.Drawing.Point(232, 109);
            this.PieceCountEdit.Name = "txtHeight";
            this.PieceCountEdit.Properties.Mask.BeepOnError = true;
            this.PieceCountEdit.Properties.Mask.EditMask = "[0-9]*";
            this.PieceCountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.PieceCountEdit.Properties.MaxLength = 4;
            this.PieceCountEdit.Size = new System.Drawing.Size(52, 20);
            this.PieceCountEdit.TabIndex = 851;
            this.PieceCountEdit.TabStop = false;
            this.PieceCountEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCityKeyDown);
            // 
            // lblBreadth
            // 
            this.lblBreadth.Location = new System.Drawing.Point(127, 111);
            this.lblBreadth.Name = "lblBreadth";
            this.lblBreadth.Size = new System.Drawing.Size(16, 14);
            this.lblBreadth.TabIndex = 848;
            this.lblBreadth.Text = "宽:";
            // 
            // txtBreadth
            // 
            this.txtBreadth.EditValue = "";
            this.txtBreadth.EnterMoveNextControl = true;
            this.txtBreadth.Location = new System.Drawing.Point(152, 109);
            this.txtBreadth.Name = "txtBreadth";
            this.txtBreadth.Properties.Mask.BeepOnError = true;
            this.txtBreadth.Properties.Mask.EditMask = "[0-9]*";
            this.txtBreadth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtBreadth.Properties.MaxLength = 4;
            this.txtBreadth.Size = new System.Drawing.Size(52, 20);
            this.txtBreadth.TabIndex = 849;
            this.txtBreadth.TabStop = false;
            this.txtBreadth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnAddressKeyDown);
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(43, 110);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(16, 14);
            this.lblLength.TabIndex = 846;
            this.lblLength.Text = "长:";
            // 
            // RemarkEdit
            // 
            this.RemarkEdit.EditValue = "";
            this.RemarkEdit.EnterMoveNextControl = true;
            this.RemarkEdit.Location = new System.Drawing.Point(65, 108);
            this.RemarkEdit.Name = "txtLength";
            this.RemarkEdit.Properties.Mask.BeepOnError = true;
            this.RemarkEdit.Properties.Mask.EditMask = "[0-9]*";
            this.RemarkEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.RemarkEdit.Properties.MaxLength = 4;
            this.RemarkEdit.Size = new System.Drawing.Size(52, 20);
            this.RemarkEdit.TabIndex = 847;
            this.RemarkEdit.TabStop = false;
            this.RemarkEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPhoneKeyDown);
            // 
            // DeliveryAddressEdit
            // 
            this.DeliveryAddressEdit.EnterMoveNextControl = true;
            this.DeliveryAddressEdit.Location = new System.Drawing.Point(65, 83);
            this.DeliveryAddressEdit.Name = "txtDispLoadAddr";
            this.DeliveryAddressEdit.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.DeliveryAddressEdit.Properties.Appearance.Options.UseBackColor = true;
            this.DeliveryAddressEdit.Properties.MaxLength = 50;
            this.DeliveryAddressEdit.Size = new System.Drawing.Size(390, 20);
            this.DeliveryAddressEdit.TabIndex = 845;
            this.DeliveryAddressEdit.TabStop = false;
            this.DeliveryAddressEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCodeEditKeyDown);
            // 
            // lblLoadAddr
            // 
            this.lblLoadAddr.Location = new System.Drawing.Point(7, 84);
            this.lblLoadAddr.Name = "lblLoadAddr";
            this.lblLoadAddr.Size = new System.Drawing.Size(52, 14);
            this.lblLoadAddr.TabIndex = 844;
            this.lblLoadAddr.Text = "派件地址:";
            // 
            // AreaLookUpEdit
            // 
            this.AreaLookUpEdit.EnterMoveNextControl = true;
            this.AreaLookUpEdit.Location = new System.Drawing.Point(65, 57);
            this.AreaLookUpEdit.Name = "dgvDispArea";
            this.AreaLookUpEdit.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.AreaLookUpEdit.Properties.Appearance.Options.UseBackColor = true;
            this.AreaLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AreaLookUpEdit.Properties.MaxLength = 50;
            this.AreaLookUpEdit.Properties.NullText = "";
            this.AreaLookUpEdit.Properties.NullValuePrompt = "格式：江苏省-苏州市-吴中区";
            this.AreaLookUpEdit.Properties.PopupFormSize = new System.Drawing.Size(390, 0);
            this.AreaLookUpEdit.Properties.View = this.gridLookUpEdit1View;
            this.AreaLookUpEdit.Size = new System.Drawing.Size(390, 20);
            this.AreaLookUpEdit.TabIndex = 843;
            this.AreaLookUpEdit.TabStop = false;
            this.AreaLookUpEdit.ToolTip = "派件区域来自系统数据，如无数据表示该省市区在系统无记录";
            this.AreaLookUpEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnWeightKeyDown);
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.dbFullName,
            this.dbSimpleSpelling});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // dbFullName
            // 
            this.dbFullName.Caption = "";
            this.dbFullName.FieldName = "FullName";
            this.dbFullName.Name = "dbFullName";
            this.dbFullName.Visible = true;
            this.dbFullName.VisibleIndex = 0;
            this.dbFullName.Width = 260;
            // 
            // dbSimpleSpelling
            // 
            this.dbSimpleSpelling.Caption = "";
            this.dbSimpleSpelling.FieldName = "SimpleSpelling";
            this.dbSimpleSpelling.Name = "dbSimpleSpelling";
            this.dbSimpleSpelling.Visible = true;
            this.dbSimpleSpelling.VisibleIndex = 1;
            this.dbSimpleSpelling.Width = 124;
            // 
            // lblDispArea
            // 
            this.lblDispArea.Location = new System.Drawing.Point(7, 59);
            this.lblDispArea.Name = "lblDispArea";
            this.lblDispArea.Size = new System.Drawing.Size(52, 14);
            this.lblDispArea.TabIndex = 842;
            this.lblDispArea.Text = "派件区域:";
            // 
            // lblCaution
            // 
            this.lblCaution.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCaution.Location = new System.Drawing.Point(190, 1);
            this.lblCaution.Name = "lblCaution";
            this.lblCaution.Size = new System.Drawing.Size(48, 14);
            this.lblCaution.TabIndex = 841;
            this.lblCaution.Text = "注意信息";
            // 
            // lblKG
            // 
            this.lblKG.Location = new System.Drawing.Point(322, 32);
            this.lblKG.Name = "lblKG";
            this.lblKG.Size = new System.Drawing.Size(15, 14);
            this.lblKG.TabIndex = 840;
            this.lblKG.Text = "KG";
            // 
            // lblGoodsNum
            // 
            this.lblGoodsNum.Location = new System.Drawing.Point(365, 33);
            this.lblGoodsNum.Name = "lblGoodsNum";
            this.lblGoodsNum.Size = new System.Drawing.Size(28, 14);
            this.lblGoodsNum.TabIndex = 836;
            this.lblGoodsNum.Text = "件数:";
            // 
            // ButtonEditInput
            // 
            this.ButtonEditInput.EditValue = "1";
            this.ButtonEditInput.CausesValidation = false;
            this.ButtonEditInput.EnterMoveNextControl = true;
            this.ButtonEditInput.Location = new System.Drawing.Point(400, 30);
            this.ButtonEditInput.Name = "txtGoodsNum";
            this.ButtonEditInput.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.ButtonEditInput.Properties.Appearance.Options.UseBackColor = true;
            this.ButtonEditInput.Properties.Mask.BeepOnError = true;
            this.ButtonEditInput.Properties.Mask.EditMask = "[0-9]*";
            this.ButtonEditInput.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.ButtonEditInput.Properties.MaxLength = 10;
            this.ButtonEditInput.Size = new System.Drawing.Size(55, 20);
            this.ButtonEditInput.TabIndex = 4;
            this.ButtonEditInput.TabStop = false;
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl28.Location = new System.Drawing.Point(187, 35);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(7, 14);
            this.labelControl28.TabIndex = 833;
            this.labelControl28.Text = "*";
            // 
            // SendDateEdit
            // 
            this.SendDateEdit.EditValue = null;
            this.SendDateEdit.Location = new System.Drawing.Point(65, 5);
            this.SendDateEdit.Name = "txtSentDate";
            this.SendDateEdit.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.SendDateEdit.Properties.Appearance.Options.UseBackColor = true;
            this.SendDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SendDateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.SendDateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.SendDateEdit.Properties.MaxLength = 10;
            this.SendDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SendDateEdit.Size = new System.Drawing.Size(120, 20);
            this.SendDateEdit.TabIndex = 1;
            this.SendDateEdit.TabStop = false;
            // 
            // BillCodeEdit
            // 
            this.BillCodeEdit.CausesValidation = false;
            this.BillCodeEdit.EnterMoveNextControl = true;
            this.BillCodeEdit.Location = new System.Drawing.Point(65, 30);
            this.BillCodeEdit.Name = "txtBillCode";
            this.BillCodeEdit.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.BillCodeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.BillCodeEdit.Properties.Appearance.Options.UseBackColor = true;
            this.BillCodeEdit.Properties.Appearance.Options.UseFont = true;
            this.BillCodeEdit.Properties.MaxLength = 12;
            this.BillCodeEdit.Size = new System.Drawing.Size(120, 20);
            this.BillCodeEdit.TabIndex = 2;
            this.BillCodeEdit.TabStop = false;
            this.BillCodeEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.OnCodeChanging);
            this.BillCodeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnBillCodeKeyDown);
            this.BillCodeEdit.Leave += new System.EventHandler(this.OnStatusLoad);
            // 
            // lblBillCode
            // 
            this.lblBillCode.Location = new System.Drawing.Point(7, 32);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.Size = new System.Drawing.Size(52, 14);
            this.lblBillCode.TabIndex = 831;
            this.lblBillCode.Text = "运单编号:";
            // 
            // lblSendDate
            // 
            this.lblSendDate.Location = new System.Drawing.Point(7, 7);
            this.lblSendDate.Name = "lblSendDate";
            this.lblSendDate.Size = new System.Drawing.Size(52, 14);
            this.lblSendDate.TabIndex = 834;
            this.lblSendDate.Text = "寄件日期:";
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new System.Drawing.Point(206, 32);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(52, 14);
            this.lblWeight.TabIndex = 838;
            this.lblWeight.Text = "实际重量:";
            // 
            // ActualWeightEdit
            // 
            this.ActualWeightEdit.EditValue = "";
            this.ActualWeightEdit.EnterMoveNextControl = true;
            this.ActualWeightEdit.Location = new System.Drawing.Point(264, 30);
            this.ActualWeightEdit.Name = "txtWeight";
            this.ActualWeightEdit.Properties.Appearance.BackColor = System.Drawing.Color.LightYellow;
            this.ActualWeightEdit.Properties.Appearance.Options.UseBackColor = true;
            this.ActualWeightEdit.Properties.Mask.BeepOnError = true;
            this.ActualWeightEdit.Properties.Mask.EditMask = "[0-9]+(.[0-9]{1,2})?";
            this.ActualWeightEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.ActualWeightEdit.Properties.MaxLength = 10;
            this.ActualWeightEdit.Properties.NullValuePrompt = ">0";
            this.ActualWeightEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this.ActualWeightEdit.Size = new System.Drawing.Size(52, 20);
            this.ActualWeightEdit.TabIndex = 3;
            this.ActualWeightEdit.TabStop = false;
            this.ActualWeightEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnLookUpKeyDown);
            // 
            // grpMoneyInfo
            // 
            this.grpMoneyInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMoneyInfo.Appearance.Options.UseFont = true;
            this.grpMoneyInfo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMoneyInfo.AppearanceCaption.Options.UseFont = true;
            this.grpMoneyInfo.Controls.Add(this.BalanceLabel);
            this.grpMoneyInfo.Controls.Add(this.lblAvailableBalance);
            this.grpMoneyInfo.Controls.Add(this.lblSiteText);
            this.grpMoneyInfo.Controls.Add(this.lblSite);
            this.grpMoneyInfo.Controls.Add(this.creditLimitLabel);
            this.grpMoneyInfo.Controls.Add(this.lblWatchMoneyText);
            this.grpMoneyInfo.Controls.Add(this.arrearsLabel);
            this.grpMoneyInfo.Controls.Add(this.labelControl1);
            this.grpMoneyInfo.Controls.Add(this.lblWatchMoney);
            this.grpMoneyInfo.Controls.Add(this.lblBalanceMoney);
            this.grpMoneyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMoneyInfo.Location = new System.Drawing.Point(287, 0);
            this.grpMoneyInfo.Name = "grpMoneyInfo";
            this.grpMoneyInfo.Size = new System.Drawing.Size(186, 161);
            this.grpMoneyInfo.TabIndex = 1;
            this.grpMoneyInfo.Text = "开户信息";
            // 
            // BalanceLabel
            // 
            this.BalanceLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.BalanceLabel.Location = new System.Drawing.Point(72, 115);
            this.BalanceLabel.Name = "lblAvailableBalanceText";
            this.BalanceLabel.Size = new System.Drawing.Size(7, 14);
            this.BalanceLabel.TabIndex = 869;
            this.BalanceLabel.Text = "0";
            // 
            // lblAvailableBalance
            // 
            this.lblAvailableBalance.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblAvailableBalance.Location = new System.Drawing.Point(10, 114);
            this.lblAvailableBalance.Name = "lblAvailableBalance";
            this.lblAvailableBalance.Size = new System.Drawing.Size(60, 14);
            this.lblAvailableBalance.TabIndex = 868;
            this.lblAvailableBalance.Text = "可用余额：";
            // 
            // lblSiteText
            // 
            this.lblSiteText.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblSiteText.Location = new System.Drawing.Point(72, 37);
            this.lblSiteText.Name = "lblSiteText";
            this.lblSiteText.Size = new System.Drawing.Size(24, 14);
            this.lblSiteText.TabIndex = 867;
            this.lblSiteText.Text = "上海";
            // 
            // lblSite
            // 
            this.lblSite.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblSite.Location = new System.Drawing.Point(34, 36);
            this.lblSite.Name = "lbl";
            this.lblSite.Size = new System.Drawing.Size(36, 14);
            this.lblSite.TabIndex = 866;
            this.lblSite.Text = "网点：";
            // 
            // creditLimitLabel
            // 
            this.creditLimitLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.creditLimitLabel.Location = new System.Drawing.Point(72, 65);
            this.creditLimitLabel.Name = "lblBalanceMoneyText";
            this.creditLimitLabel.Size = new System.Drawing.Size(7, 14);
            this.creditLimitLabel.TabIndex = 865;
            this.creditLimitLabel.Text = "0";
            // 
            // lblWatchMoneyText
            // 
            this.lblWatchMoneyText.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblWatchMoneyText.Location = new System.Drawing.Point(72, 93);
            this.lblWatchMoneyText.Name = "lblWatchMoneyText";
            this.lblWatchMoneyText.Size = new System.Drawing.Size(7, 14);
            this.lblWatchMoneyText.TabIndex = 864;
            this.lblWatchMoneyText.Text = "0";
            // 
            // arrearsLabel
            // 
            this.arrearsLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.arrearsLabel.Location = new System.Drawing.Point(72, 138);
            this.arrearsLabel.Name = "lblIsOpenSite";
            this.arrearsLabel.Size = new System.Drawing.Size(12, 14);
            this.arrearsLabel.TabIndex = 863;
            this.arrearsLabel.Text = "否";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl1.Location = new System.Drawing.Point(34, 137);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 862;
            this.labelControl1.Text = "开户：";
            // 
            // lblWatchMoney
            // 
            this.lblWatchMoney.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblWatchMoney.Location = new System.Drawing.Point(10, 89);
            this.lblWatchMoney.Name = "lblWatchMoeny";
            this.lblWatchMoney.Size = new System.Drawing.Size(60, 14);
            this.lblWatchMoney.TabIndex = 861;
            this.lblWatchMoney.Text = "警戒金额：";
            // 
            // lblBalanceMoney
            // 
            this.lblBalanceMoney.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblBalanceMoney.Location = new System.Drawing.Point(10, 64);
            this.lblBalanceMoney.Name = "lblBalanceMoney";
            this.lblBalanceMoney.Size = new System.Drawing.Size(60, 14);
            this.lblBalanceMoney.TabIndex = 860;
            this.lblBalanceMoney.Text = "开户余额：";
            // 
            // subBillGroup
            // 
            this.subBillGroup.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subBillGroup.Appearance.Options.UseFont = true;
            this.subBillGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subBillGroup.AppearanceCaption.Options.UseFont = true;
            this.subBillGroup.Controls.Add(this.DetailMemo);
            this.subBillGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.subBillGroup.Location = new System.Drawing.Point(0, 0);
            this.subBillGroup.Name = "grpSubBill";
            this.subBillGroup.Size = new System.Drawing.Size(287, 161);
            this.subBillGroup.TabIndex = 0;
            this.subBillGroup.Text = "子单号";
            // 
            // DetailMemo
            // 
            this.DetailMemo.AllowDrop = true;
            this.DetailMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailMemo.EditValue = "";
            this.DetailMemo.Location = new System.Drawing.Point(2, 22);
            this.DetailMemo.Name = "txtSubBill";
            this.DetailMemo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DetailMemo.Properties.Appearance.Options.UseFont = true;
            this.DetailMemo.Properties.MaxLength = 14000;
            this.DetailMemo.Properties.NullValuePrompt = "输入子单号，最多1000条";
            this.DetailMemo.Properties.NullValuePromptShowForEmptyValue = true;
            this.DetailMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DetailMemo.Size = new System.Drawing.Size(283, 137);
            this.DetailMemo.TabIndex = 833;
            this.DetailMemo.TabStop = false;
            this.DetailMemo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSubBillKeyDown);
            // 
            // toolsBar
            // 
            this.toolsBar.BarName = "Tools";
            this.toolsBar.DockCol = 0;
            this.toolsBar.DockRow = 0;
            this.toolsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolsBar.OptionsBar.DrawDragBorder = false;
            this.toolsBar.OptionsBar.UseWholeRow = true;
            this.toolsBar.Text = "Tools";
            // 
            // FrmBigGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmBigGoods";
            this.KeyPreview = true;
            this.Text = "大货录单";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gvSubBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BigGoodsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plTop)).EndInit();
            this.plTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CodeInputEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServiceTypeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PieceCountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBreadth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemarkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeliveryAddressEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AreaLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonEditInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BillCodeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActualWeightEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMoneyInfo)).EndInit();
            this.grpMoneyInfo.ResumeLayout(false);
            this.grpMoneyInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.subBillGroup)).EndInit();
            this.subBillGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DetailMemo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
