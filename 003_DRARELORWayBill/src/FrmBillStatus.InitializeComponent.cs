using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using DotNet.WinForm;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 单号查单
    /// </summary>
    public partial class FrmBillStatus : BaseForm
    {
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
            this.selectCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.queryBar = new DevExpress.XtraBars.Bar();
            this.actionBar = new DevExpress.XtraBars.Bar();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.queryButton = new DevExpress.XtraBars.BarButtonItem();
            this.printBar = new DevExpress.XtraBars.Bar();
            this.clearBillCodesButton = new DevExpress.XtraBars.BarButtonItem();
            this.stopButton = new DevExpress.XtraBars.BarButtonItem();
            this.clearTableButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportExcelButton = new DevExpress.XtraBars.BarButtonItem();
            this.fullScreenButton = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonManager = new DevExpress.XtraBars.BarManager(this.components);
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.tableToolBar = new DevExpress.XtraRichEdit.UI.TablesBar();
            this.headerFooterBar = new DevExpress.XtraRichEdit.UI.HeaderFooterBar();
            this.illustrationsToolBar = new DevExpress.XtraRichEdit.UI.IllustrationsBar();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.billCodesMemo = new DevExpress.XtraEditors.MemoEdit();
            this.topPanel = new DevExpress.XtraEditors.PanelControl();
            this.billGrid = new DevExpress.XtraGrid.GridControl();
            this.bandedView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.billBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.isEnterBillColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.isTaoBaoColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.isProblemColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.isSignColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.signStatusColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.billStatusColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.problemBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.problemReasonColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.problemAddTimeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.detailView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.threadHintLabel = new DevExpress.XtraEditors.LabelControl();
            this.threadCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.threadCountCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.nowBillNumLabel = new DevExpress.XtraEditors.LabelControl();
            this.nowLabel = new DevExpress.XtraEditors.LabelControl();
            this.statisticsLabel = new System.Windows.Forms.Label();
            this.totalBillNumLabel = new DevExpress.XtraEditors.LabelControl();
            this.totalTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.selectCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.billCodesMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.billGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.threadCountCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // selectCheckEdit
            // 
            this.selectCheckEdit.AutoHeight = false;
            this.selectCheckEdit.Name = "repositoryItemCheckEdit1";
            this.selectCheckEdit.ReadOnly = true;
            this.selectCheckEdit.ValueChecked = "1";
            this.selectCheckEdit.ValueUnchecked = "0";
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Tools";
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.Text = "Tools";
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Tools";
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.statusBar.Text = "Tools";
            // 
            // queryBar
            // 
            this.queryBar.BarName = "Tools";
            this.queryBar.DockCol = 0;
            this.queryBar.DockRow = 0;
            this.queryBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.queryBar.OptionsBar.UseWholeRow = true;
            this.queryBar.Text = "Tools";
            // 
            // actionBar
            // 
            this.actionBar.BarName = "Tools";
            this.actionBar.DockCol = 0;
            this.actionBar.DockRow = 0;
            this.actionBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.actionBar.OptionsBar.UseWholeRow = true;
            this.actionBar.Text = "Tools";
            // 
            // topDock
            // 
            this.topDock.CausesValidation = false;
            this.topDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.topDock.Location = new System.Drawing.Point(1354, 31);
            this.topDock.Size = new System.Drawing.Size(0, 698);
            // 
            // bottomDock
            // 
            this.bottomDock.CausesValidation = false;
            this.bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDock.Location = new System.Drawing.Point(0, 729);
            this.bottomDock.Size = new System.Drawing.Size(1354, 0);
            // 
            // leftDock
            // 
            this.leftDock.CausesValidation = false;
            this.leftDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.leftDock.Location = new System.Drawing.Point(0, 0);
            this.leftDock.Size = new System.Drawing.Size(1354, 31);
            // 
            // queryButton
            // 
            this.queryButton.Caption = "查询";
            this.queryButton.Glyph = GetArrowUpImage();
            this.queryButton.Id = 0;
            this.queryButton.Name = "btnExtract";
            this.queryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.QueryBills);
            // 
            // printBar
            // 
            this.printBar.BarName = "Tools";
            this.printBar.DockCol = 0;
            this.printBar.DockRow = 0;
            this.printBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.printBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearBillCodesButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.queryButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.stopButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearTableButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.exportExcelButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.fullScreenButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.printBar.OptionsBar.AllowQuickCustomization = false;
            this.printBar.OptionsBar.UseWholeRow = true;
            this.printBar.Text = "Tools";
            // 
            // clearBillCodesButton
            // 
            this.clearBillCodesButton.Caption = "清除单号";
            this.clearBillCodesButton.Glyph = GetShapeSquareDeleteImage();
            this.clearBillCodesButton.Id = 4;
            this.clearBillCodesButton.Name = "btnBillClear";
            this.clearBillCodesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ResetInput);
            // 
            // stopButton
            // 
            this.stopButton.Caption = "停止";
            this.stopButton.Glyph = GetStopImage();
            this.stopButton.Id = 6;
            this.stopButton.Name = "btnStop";
            this.stopButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.StopImport);
            // 
            // clearTableButton
            // 
            this.clearTableButton.Caption = "清空表格数据";
            this.clearTableButton.Glyph = GetPageCancelImage();
            this.clearTableButton.Id = 5;
            this.clearTableButton.Name = "btnClear";
            this.clearTableButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearBillList);
            // 
            // exportExcelButton
            // 
            this.exportExcelButton.Caption = "导出Excel";
            this.exportExcelButton.Glyph = GetPageExcelImage();
            this.exportExcelButton.Id = 2;
            this.exportExcelButton.Name = "btnExportExcel";
            this.exportExcelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintGrid);
            // 
            // fullScreenButton
            // 
            this.fullScreenButton.Caption = "全屏";
            this.fullScreenButton.Glyph = GetFullScreenImage();
            this.fullScreenButton.Id = 3;
            this.fullScreenButton.Name = "btnFullScreen";
            this.fullScreenButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleFullScreen);
            // 
            // ribbonManager
            // 
            this.ribbonManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.printBar});
            this.ribbonManager.DockControls.Add(this.leftDock);
            this.ribbonManager.DockControls.Add(this.bottomDock);
            this.ribbonManager.DockControls.Add(this.rightDock);
            this.ribbonManager.DockControls.Add(this.topDock);
            this.ribbonManager.Form = this;
            this.ribbonManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.queryButton,
            this.exportExcelButton,
            this.fullScreenButton,
            this.clearBillCodesButton,
            this.clearTableButton,
            this.stopButton});
            this.ribbonManager.MaxItemId = 8;
            // 
            // rightDock
            // 
            this.rightDock.CausesValidation = false;
            this.rightDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.rightDock.Location = new System.Drawing.Point(0, 31);
            this.rightDock.Size = new System.Drawing.Size(0, 698);
            // 
            // tableToolBar
            // 
            this.tableToolBar.BarName = "";
            this.tableToolBar.Control = null;
            this.tableToolBar.DockCol = 2;
            this.tableToolBar.DockRow = 1;
            this.tableToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tableToolBar.Text = "";
            // 
            // headerFooterBar
            // 
            this.headerFooterBar.BarName = "";
            this.headerFooterBar.Control = null;
            this.headerFooterBar.DockCol = 0;
            this.headerFooterBar.DockRow = 2;
            this.headerFooterBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.headerFooterBar.Text = "";
            // 
            // illustrationsToolBar
            // 
            this.illustrationsToolBar.BarName = "";
            this.illustrationsToolBar.Control = null;
            this.illustrationsToolBar.DockCol = 0;
            this.illustrationsToolBar.DockRow = 1;
            this.illustrationsToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.illustrationsToolBar.Text = "";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 31);
            this.splitContainer.Name = "spcContainer";
            this.splitContainer.Panel1.Controls.Add(this.billCodesMemo);
            this.splitContainer.Panel2.Controls.Add(this.topPanel);
            this.splitContainer.Panel2.Controls.Add(this.bottomPanel);
            this.splitContainer.Panel2.Controls.Add(this.progressBar);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(1354, 698);
            this.splitContainer.SplitterPosition = 281;
            this.splitContainer.TabIndex = 5;
            // 
            // billCodesMemo
            // 
            this.billCodesMemo.AllowDrop = true;
            this.billCodesMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billCodesMemo.EditValue = "";
            this.billCodesMemo.Location = new System.Drawing.Point(0, 0);
            this.billCodesMemo.Name = "txtBills";
            this.billCodesMemo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.billCodesMemo.Properties.Appearance.Options.UseFont = true;
            this.billCodesMemo.Properties.MaxLength = 14000;
            this.billCodesMemo.Properties.NullValuePrompt = "一次最多查询1000个运单号";
            this.billCodesMemo.Properties.NullValuePromptShowForEmptyValue = true;
            this.billCodesMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.billCodesMemo.Size = new System.Drawing.Size(281, 698);
            toolTipTitleItem.Text = "系统提醒";
            toolTipItem.LeftIndent = 6;
            toolTipItem.Text = "一次查询最多1000条淘宝运单号！";
            superToolTip.Items.Add(toolTipTitleItem);
            superToolTip.Items.Add(toolTipItem);
            this.billCodesMemo.SuperTip = superToolTip;
            this.billCodesMemo.TabIndex = 800;
            this.billCodesMemo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnBillInputKeyDown);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.billGrid);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 43);
            this.topPanel.Name = "panelControl1";
            this.topPanel.Size = new System.Drawing.Size(1068, 655);
            this.topPanel.TabIndex = 63;
            // 
            // billGrid
            // 
            this.billGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billGrid.Location = new System.Drawing.Point(2, 2);
            this.billGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.billGrid.MainView = this.bandedView;
            this.billGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.billGrid.Name = "dgvBill";
            this.billGrid.Size = new System.Drawing.Size(1064, 651);
            this.billGrid.TabIndex = 57;
            this.billGrid.TabStop = false;
            this.billGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedView,
            this.detailView});
            // 
            // bandedView
            // 
            this.bandedView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bandedView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.bandedView.Appearance.GroupPanel.Options.UseFont = true;
            this.bandedView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.bandedView.Appearance.GroupPanel.Options.UseTextOptions = true;
            this.bandedView.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedView.Appearance.GroupPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.billBand,
            this.problemBand});
            this.bandedView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.billCodeColumn,
            this.isTaoBaoColumn,
            this.isSignColumn,
            this.isEnterBillColumn,
            this.isProblemColumn,
            this.signStatusColumn,
            this.problemReasonColumn,
            this.problemAddTimeColumn,
            this.billStatusColumn});
            this.bandedView.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.bandedView.GridControl = this.billGrid;
            this.bandedView.GroupPanelText = "单号状态查询，最多10000个单号";
            this.bandedView.IndicatorWidth = 40;
            this.bandedView.Name = "bgvBill";
            this.bandedView.OptionsSelection.MultiSelect = true;
            this.bandedView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.bandedView.OptionsView.ShowFooter = true;
            this.bandedView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnBillCellClick);
            this.bandedView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            this.bandedView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ValidateGridRow);
            this.bandedView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleGridMouse);
            // 
            // billBand
            // 
            this.billBand.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.billBand.AppearanceHeader.Options.UseFont = true;
            this.billBand.AppearanceHeader.Options.UseTextOptions = true;
            this.billBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billBand.Caption = "基本信息";
            this.billBand.Columns.Add(this.billCodeColumn);
            this.billBand.Columns.Add(this.isEnterBillColumn);
            this.billBand.Columns.Add(this.isTaoBaoColumn);
            this.billBand.Columns.Add(this.isProblemColumn);
            this.billBand.Columns.Add(this.isSignColumn);
            this.billBand.Columns.Add(this.signStatusColumn);
            this.billBand.Columns.Add(this.billStatusColumn);
            this.billBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.billBand.MinWidth = 330;
            this.billBand.Name = "gbBill";
            this.billBand.Width = 557;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.Caption = "";
            this.billCodeColumn.FieldName = "BillCode";
            this.billCodeColumn.Name = "dbBillCode";
            this.billCodeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "小计:{0}")});
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.Width = 107;
            // 
            // isEnterBillColumn
            // 
            this.isEnterBillColumn.AppearanceCell.Options.UseTextOptions = true;
            this.isEnterBillColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isEnterBillColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isEnterBillColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.isEnterBillColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isEnterBillColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isEnterBillColumn.Caption = "";
            this.isEnterBillColumn.FieldName = "IsEnterBill";
            this.isEnterBillColumn.Name = "dbIsEnterBill";
            this.isEnterBillColumn.Visible = true;
            // 
            // isTaoBaoColumn
            // 
            this.isTaoBaoColumn.AppearanceCell.Options.UseTextOptions = true;
            this.isTaoBaoColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isTaoBaoColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isTaoBaoColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.isTaoBaoColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isTaoBaoColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isTaoBaoColumn.Caption = "";
            this.isTaoBaoColumn.FieldName = "IsTaoBao";
            this.isTaoBaoColumn.Name = "dbIsTaoBao";
            this.isTaoBaoColumn.Visible = true;
            // 
            // isProblemColumn
            // 
            this.isProblemColumn.AppearanceCell.Options.UseTextOptions = true;
            this.isProblemColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isProblemColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isProblemColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.isProblemColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isProblemColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isProblemColumn.Caption = "";
            this.isProblemColumn.FieldName = "IsProblem";
            this.isProblemColumn.Name = "dbIsProblem";
            this.isProblemColumn.Visible = true;
            // 
            // isSignColumn
            // 
            this.isSignColumn.AppearanceCell.Options.UseTextOptions = true;
            this.isSignColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isSignColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isSignColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.isSignColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.isSignColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.isSignColumn.Caption = "";
            this.isSignColumn.FieldName = "IsSign";
            this.isSignColumn.Name = "dbIsSign";
            this.isSignColumn.Visible = true;
            // 
            // signStatusColumn
            // 
            this.signStatusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.signStatusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.signStatusColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.signStatusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.signStatusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.signStatusColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.signStatusColumn.Caption = "";
            this.signStatusColumn.FieldName = "SignStatus";
            this.signStatusColumn.Name = "dbSignStatus";
            this.signStatusColumn.Visible = true;
            // 
            // billStatusColumn
            // 
            this.billStatusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billStatusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billStatusColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.billStatusColumn.Caption = "";
            this.billStatusColumn.FieldName = "BillStatus";
            this.billStatusColumn.Name = "dbBillStatus";
            this.billStatusColumn.Visible = true;
            // 
            // problemBand
            // 
            this.problemBand.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.problemBand.AppearanceHeader.Options.UseFont = true;
            this.problemBand.AppearanceHeader.Options.UseTextOptions = true;
            this.problemBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.problemBand.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.problemBand.Caption = "问题件";
            this.problemBand.Columns.Add(this.problemReasonColumn);
            this.problemBand.Columns.Add(this.problemAddTimeColumn);
            this.problemBand.Name = "gbProblem";
            this.problemBand.Width = 150;
            // 
            // problemReasonColumn
            // 
            this.problemReasonColumn.AppearanceCell.Options.UseTextOptions = true;
            this.problemReasonColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.problemReasonColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.problemReasonColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.problemReasonColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.problemReasonColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.problemReasonColumn.Caption = "";
            this.problemReasonColumn.FieldName = "ProblemReason";
            this.problemReasonColumn.Name = "dbProblemReason";
            this.problemReasonColumn.Visible = true;
            // 
            // problemAddTimeColumn
            // 
            this.problemAddTimeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.problemAddTimeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.problemAddTimeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.problemAddTimeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.problemAddTimeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.problemAddTimeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.problemAddTimeColumn.Caption = "";
            this.problemAddTimeColumn.FieldName = "ProblemAddTime";
            this.problemAddTimeColumn.Name = "dbProblemAddTime";
            this.problemAddTimeColumn.Visible = true;
            // 
            // detailView
            // 
            this.detailView.GridControl = this.billGrid;
            this.detailView.Name = "gridView1";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.threadHintLabel);
            this.bottomPanel.Controls.Add(this.threadCountLabel);
            this.bottomPanel.Controls.Add(this.threadCountCombo);
            this.bottomPanel.Controls.Add(this.nowBillNumLabel);
            this.bottomPanel.Controls.Add(this.nowLabel);
            this.bottomPanel.Controls.Add(this.statisticsLabel);
            this.bottomPanel.Controls.Add(this.totalBillNumLabel);
            this.bottomPanel.Controls.Add(this.totalTitleLabel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomPanel.Location = new System.Drawing.Point(0, 14);
            this.bottomPanel.Name = "panelSignInput";
            this.bottomPanel.Size = new System.Drawing.Size(1068, 29);
            this.bottomPanel.TabIndex = 62;
            // 
            // threadHintLabel
            // 
            this.threadHintLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.threadHintLabel.Location = new System.Drawing.Point(284, 7);
            this.threadHintLabel.Name = "labelControl2";
            this.threadHintLabel.Size = new System.Drawing.Size(324, 14);
            this.threadHintLabel.TabIndex = 13;
            this.threadHintLabel.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
            // 
            // threadCountLabel
            // 
            this.threadCountLabel.Location = new System.Drawing.Point(166, 7);
            this.threadCountLabel.Name = "labelControl1";
            this.threadCountLabel.Size = new System.Drawing.Size(60, 14);
            this.threadCountLabel.TabIndex = 12;
            this.threadCountLabel.Text = "线程数量：";
            // 
            // threadCountCombo
            // 
            this.threadCountCombo.EditValue = "1";
            this.threadCountCombo.Location = new System.Drawing.Point(232, 4);
            this.threadCountCombo.MenuManager = this.ribbonManager;
            this.threadCountCombo.Name = "cmbThreadNo";
            this.threadCountCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.threadCountCombo.Properties.Items.AddRange(new object[] {
            "5",
            "4",
            "3",
            "2",
            "1"});
            this.threadCountCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.threadCountCombo.Size = new System.Drawing.Size(46, 20);
            this.threadCountCombo.TabIndex = 110;
            this.threadCountCombo.TabStop = false;
            // 
            // nowBillNumLabel
            // 
            this.nowBillNumLabel.Location = new System.Drawing.Point(132, 7);
            this.nowBillNumLabel.Name = "lblNowBillNum";
            this.nowBillNumLabel.Size = new System.Drawing.Size(7, 14);
            this.nowBillNumLabel.TabIndex = 10;
            this.nowBillNumLabel.Text = "0";
            // 
            // nowLabel
            // 
            this.nowLabel.Location = new System.Drawing.Point(93, 6);
            this.nowLabel.Name = "lblNow";
            this.nowLabel.Size = new System.Drawing.Size(36, 14);
            this.nowLabel.TabIndex = 9;
            this.nowLabel.Text = "当前：";
            // 
            // statisticsLabel
            // 
            this.statisticsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.statisticsLabel.Location = new System.Drawing.Point(864, 7);
            this.statisticsLabel.Name = "lblStatistics";
            this.statisticsLabel.Size = new System.Drawing.Size(192, 16);
            this.statisticsLabel.TabIndex = 8;
            this.statisticsLabel.Text = "查询耗时：{0:00}:{1:00}:{2:000}";
            // 
            // totalBillNumLabel
            // 
            this.totalBillNumLabel.Location = new System.Drawing.Point(56, 7);
            this.totalBillNumLabel.Name = "lblTotalBillNum";
            this.totalBillNumLabel.Size = new System.Drawing.Size(7, 14);
            this.totalBillNumLabel.TabIndex = 2;
            this.totalBillNumLabel.Text = "0";
            // 
            // totalTitleLabel
            // 
            this.totalTitleLabel.Location = new System.Drawing.Point(5, 6);
            this.totalTitleLabel.Name = "lblUploadStatus";
            this.totalTitleLabel.Size = new System.Drawing.Size(48, 14);
            this.totalTitleLabel.TabIndex = 1;
            this.totalTitleLabel.Text = "总单数：";
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Name = "prbMessage";
            this.progressBar.Size = new System.Drawing.Size(1068, 14);
            this.progressBar.TabIndex = 56;
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 3000;
            // 
            // FrmBillStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1354, 729);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.rightDock);
            this.Controls.Add(this.topDock);
            this.Controls.Add(this.bottomDock);
            this.Controls.Add(this.leftDock);
            this.MinimizeBox = false;
            this.Name = "FrmBillStatus";
            this.Text = "单号状态查询";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
            ((System.ComponentModel.ISupportInitialize)(this.selectCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.billCodesMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.billGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.threadCountCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
