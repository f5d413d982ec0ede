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
            this.exportItem = new DevExpress.XtraBars.BarButtonItem();
            this.printBar = new DevExpress.XtraBars.Bar();
            this.clearItem = new DevExpress.XtraBars.BarButtonItem();
            this.closeItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveItem = new DevExpress.XtraBars.BarButtonItem();
            this.fullScreenItem = new DevExpress.XtraBars.BarButtonItem();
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
            this.sendBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.waybillCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.selectColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.statusColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.weightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.signStatusColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receivePhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.receiveAddressColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.detailView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.pageCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.recordLabel = new DevExpress.XtraEditors.LabelControl();
            this.pageSizeBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.countLabel = new DevExpress.XtraEditors.LabelControl();
            this.elapsedLabel = new DevExpress.XtraEditors.LabelControl();
            this.statusLabel = new System.Windows.Forms.Label();
            this.countLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.totalLabel = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.pageSizeBox.Properties)).BeginInit();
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
            // exportItem
            // 
            this.exportItem.Caption = "查询";
            this.exportItem.Glyph = GetArrowUpImage();
            this.exportItem.Id = 0;
            this.exportItem.Name = "btnExtract";
            this.exportItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.QueryBills);
            // 
            // printBar
            // 
            this.printBar.BarName = "Tools";
            this.printBar.DockCol = 0;
            this.printBar.DockRow = 0;
            this.printBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.printBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.exportItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.closeItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.refreshItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.saveItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.fullScreenItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.printBar.OptionsBar.AllowQuickCustomization = false;
            this.printBar.OptionsBar.UseWholeRow = true;
            this.printBar.Text = "Tools";
            // 
            // clearItem
            // 
            this.clearItem.Caption = "清除单号";
            this.clearItem.Glyph = GetShapeSquareDeleteImage();
            this.clearItem.Id = 4;
            this.clearItem.Name = "btnBillClear";
            this.clearItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ResetInput);
            // 
            // closeItem
            // 
            this.closeItem.Caption = "停止";
            this.closeItem.Glyph = GetStopImage();
            this.closeItem.Id = 6;
            this.closeItem.Name = "btnStop";
            this.closeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.StopImport);
            // 
            // refreshItem
            // 
            this.refreshItem.Caption = "清空表格数据";
            this.refreshItem.Glyph = GetPageCancelImage();
            this.refreshItem.Id = 5;
            this.refreshItem.Name = "btnClear";
            this.refreshItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearBillList);
            // 
            // saveItem
            // 
            this.saveItem.Caption = "导出Excel";
            this.saveItem.Glyph = GetPageExcelImage();
            this.saveItem.Id = 2;
            this.saveItem.Name = "btnExportExcel";
            this.saveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PrintGrid);
            // 
            // fullScreenItem
            // 
            this.fullScreenItem.Caption = "全屏";
            this.fullScreenItem.Glyph = GetFullScreenImage();
            this.fullScreenItem.Id = 3;
            this.fullScreenItem.Name = "btnFullScreen";
            this.fullScreenItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleFullScreen);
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
            this.exportItem,
            this.saveItem,
            this.fullScreenItem,
            this.clearItem,
            this.refreshItem,
            this.closeItem});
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
            this.sendBand,
            this.receiveBand});
            this.bandedView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.waybillCodeColumn,
            this.billCodeColumn,
            this.weightColumn,
            this.selectColumn,
            this.statusColumn,
            this.signStatusColumn,
            this.receiveAddressColumn,
            this.receiveNameColumn,
            this.receivePhoneColumn});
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
            // sendBand
            // 
            this.sendBand.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.sendBand.AppearanceHeader.Options.UseFont = true;
            this.sendBand.AppearanceHeader.Options.UseTextOptions = true;
            this.sendBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendBand.Caption = "基本信息";
            this.sendBand.Columns.Add(this.waybillCodeColumn);
            this.sendBand.Columns.Add(this.selectColumn);
            this.sendBand.Columns.Add(this.billCodeColumn);
            this.sendBand.Columns.Add(this.statusColumn);
            this.sendBand.Columns.Add(this.weightColumn);
            this.sendBand.Columns.Add(this.signStatusColumn);
            this.sendBand.Columns.Add(this.receivePhoneColumn);
            this.sendBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.sendBand.MinWidth = 330;
            this.sendBand.Name = "gbBill";
            this.sendBand.Width = 557;
            // 
            // waybillCodeColumn
            // 
            this.waybillCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.waybillCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.waybillCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.waybillCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.waybillCodeColumn.Caption = "";
            this.waybillCodeColumn.FieldName = "BillCode";
            this.waybillCodeColumn.Name = "dbBillCode";
            this.waybillCodeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "小计:{0}")});
            this.waybillCodeColumn.Visible = true;
            this.waybillCodeColumn.Width = 107;
            // 
            // selectColumn
            // 
            this.selectColumn.AppearanceCell.Options.UseTextOptions = true;
            this.selectColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.selectColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.selectColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.selectColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.selectColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.selectColumn.Caption = "";
            this.selectColumn.FieldName = "IsEnterBill";
            this.selectColumn.Name = "dbIsEnterBill";
            this.selectColumn.Visible = true;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.billCodeColumn.Caption = "";
            this.billCodeColumn.FieldName = "IsTaoBao";
            this.billCodeColumn.Name = "dbIsTaoBao";
            this.billCodeColumn.Visible = true;
            // 
            // statusColumn
            // 
            this.statusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.statusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.statusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.statusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.statusColumn.Caption = "";
            this.statusColumn.FieldName = "IsProblem";
            this.statusColumn.Name = "dbIsProblem";
            this.statusColumn.Visible = true;
            // 
            // weightColumn
            // 
            this.weightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.weightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.weightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightColumn.Caption = "";
            this.weightColumn.FieldName = "IsSign";
            this.weightColumn.Name = "dbIsSign";
            this.weightColumn.Visible = true;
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
            // receivePhoneColumn
            // 
            this.receivePhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.Caption = "";
            this.receivePhoneColumn.FieldName = "BillStatus";
            this.receivePhoneColumn.Name = "dbBillStatus";
            this.receivePhoneColumn.Visible = true;
            // 
            // receiveBand
            // 
            this.receiveBand.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.receiveBand.AppearanceHeader.Options.UseFont = true;
            this.receiveBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveBand.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveBand.Caption = "问题件";
            this.receiveBand.Columns.Add(this.receiveAddressColumn);
            this.receiveBand.Columns.Add(this.receiveNameColumn);
            this.receiveBand.Name = "gbProblem";
            this.receiveBand.Width = 150;
            // 
            // receiveAddressColumn
            // 
            this.receiveAddressColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveAddressColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveAddressColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveAddressColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveAddressColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveAddressColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveAddressColumn.Caption = "";
            this.receiveAddressColumn.FieldName = "ProblemReason";
            this.receiveAddressColumn.Name = "dbProblemReason";
            this.receiveAddressColumn.Visible = true;
            // 
            // receiveNameColumn
            // 
            this.receiveNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveNameColumn.Caption = "";
            this.receiveNameColumn.FieldName = "ProblemAddTime";
            this.receiveNameColumn.Name = "dbProblemAddTime";
            this.receiveNameColumn.Visible = true;
            // 
            // detailView
            // 
            this.detailView.GridControl = this.billGrid;
            this.detailView.Name = "gridView1";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.pageCountLabel);
            this.bottomPanel.Controls.Add(this.recordLabel);
            this.bottomPanel.Controls.Add(this.pageSizeBox);
            this.bottomPanel.Controls.Add(this.countLabel);
            this.bottomPanel.Controls.Add(this.elapsedLabel);
            this.bottomPanel.Controls.Add(this.statusLabel);
            this.bottomPanel.Controls.Add(this.countLabel2);
            this.bottomPanel.Controls.Add(this.totalLabel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomPanel.Location = new System.Drawing.Point(0, 14);
            this.bottomPanel.Name = "panelSignInput";
            this.bottomPanel.Size = new System.Drawing.Size(1068, 29);
            this.bottomPanel.TabIndex = 62;
            // 
            // pageCountLabel
            // 
            this.pageCountLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.pageCountLabel.Location = new System.Drawing.Point(284, 7);
            this.pageCountLabel.Name = "labelControl2";
            this.pageCountLabel.Size = new System.Drawing.Size(324, 14);
            this.pageCountLabel.TabIndex = 13;
            this.pageCountLabel.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
            // 
            // recordLabel
            // 
            this.recordLabel.Location = new System.Drawing.Point(166, 7);
            this.recordLabel.Name = "labelControl1";
            this.recordLabel.Size = new System.Drawing.Size(60, 14);
            this.recordLabel.TabIndex = 12;
            this.recordLabel.Text = "线程数量：";
            // 
            // pageSizeBox
            // 
            this.pageSizeBox.EditValue = "1";
            this.pageSizeBox.Location = new System.Drawing.Point(232, 4);
            this.pageSizeBox.MenuManager = this.ribbonManager;
            this.pageSizeBox.Name = "cmbThreadNo";
            this.pageSizeBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pageSizeBox.Properties.Items.AddRange(new object[] {
            "5",
            "4",
            "3",
            "2",
            "1"});
            this.pageSizeBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.pageSizeBox.Size = new System.Drawing.Size(46, 20);
            this.pageSizeBox.TabIndex = 110;
            this.pageSizeBox.TabStop = false;
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(132, 7);
            this.countLabel.Name = "lblNowBillNum";
            this.countLabel.Size = new System.Drawing.Size(7, 14);
            this.countLabel.TabIndex = 10;
            this.countLabel.Text = "0";
            // 
            // elapsedLabel
            // 
            this.elapsedLabel.Location = new System.Drawing.Point(93, 6);
            this.elapsedLabel.Name = "lblNow";
            this.elapsedLabel.Size = new System.Drawing.Size(36, 14);
            this.elapsedLabel.TabIndex = 9;
            this.elapsedLabel.Text = "当前：";
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.statusLabel.Location = new System.Drawing.Point(864, 7);
            this.statusLabel.Name = "lblStatistics";
            this.statusLabel.Size = new System.Drawing.Size(192, 16);
            this.statusLabel.TabIndex = 8;
            this.statusLabel.Text = "查询耗时：{0:00}:{1:00}:{2:000}";
            // 
            // countLabel2
            // 
            this.countLabel2.Location = new System.Drawing.Point(56, 7);
            this.countLabel2.Name = "lblTotalBillNum";
            this.countLabel2.Size = new System.Drawing.Size(7, 14);
            this.countLabel2.TabIndex = 2;
            this.countLabel2.Text = "0";
            // 
            // totalLabel
            // 
            this.totalLabel.Location = new System.Drawing.Point(5, 6);
            this.totalLabel.Name = "lblUploadStatus";
            this.totalLabel.Size = new System.Drawing.Size(48, 14);
            this.totalLabel.TabIndex = 1;
            this.totalLabel.Text = "总单数：";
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
            ((System.ComponentModel.ISupportInitialize)(this.pageSizeBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
