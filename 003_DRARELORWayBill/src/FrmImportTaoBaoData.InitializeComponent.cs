using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DotNet.WinForm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入淘宝的运单号信息
    /// </summary>
    public partial class FrmImportTaoBaoData : BaseForm
    {

        /// <summary>
        /// 初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.checkEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.menuBar = new DevExpress.XtraBars.Bar();
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.saveLocalButton = new DevExpress.XtraBars.BarButtonItem();
            this.queryButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonBar = new DevExpress.XtraBars.Bar();
            this.clearBillCodesButton = new DevExpress.XtraBars.BarButtonItem();
            this.checkErrorBillsButton = new DevExpress.XtraBars.BarButtonItem();
            this.stopButton = new DevExpress.XtraBars.BarButtonItem();
            this.clearTableButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportExcelButton = new DevExpress.XtraBars.BarButtonItem();
            this.fullScreenButton = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.tablesBar = new DevExpress.XtraRichEdit.UI.TablesBar();
            this.headerFooterBar = new DevExpress.XtraRichEdit.UI.HeaderFooterBar();
            this.illustrationsBar = new DevExpress.XtraRichEdit.UI.IllustrationsBar();
            this.mainSplitter = new DevExpress.XtraEditors.SplitContainerControl();
            this.billsMemo = new DevExpress.XtraEditors.MemoEdit();
            this.topPanel = new DevExpress.XtraEditors.PanelControl();
            this.billGrid = new DevExpress.XtraGrid.GridControl();
            this.billGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.basicBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.idColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendSiteColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.orderTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sendManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendPhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadDepartureColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.receiveManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receivePhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadDestinationColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.otherInfoBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.goodsNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.inerNumColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.feeWeightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.storePriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tranFeeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.topaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.goodsPaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.returnBillCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.takeManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.remarkColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderSmsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sendSignTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverSmsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dispReceiveTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dispDispaTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.senderLabel = new DevExpress.XtraEditors.LabelControl();
            this.receiverLabel = new DevExpress.XtraEditors.LabelControl();
            this.senderCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.messageLabel = new DevExpress.XtraEditors.LabelControl();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.countLabel2 = new System.Windows.Forms.Label();
            this.countLabel = new DevExpress.XtraEditors.LabelControl();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).BeginInit();
            this.mainSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.billsMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.billGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.senderCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditRepository
            // 
            this.checkEditRepository.AutoHeight = false;
            this.checkEditRepository.Name = "repositoryItemCheckEdit1";
            this.checkEditRepository.ReadOnly = true;
            this.checkEditRepository.ValueChecked = "1";
            this.checkEditRepository.ValueUnchecked = "0";
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Tools";
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.Text = "Tools";
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Tools";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.Text = "Tools";
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Tools";
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = "Tools";
            // 
            // menuBar
            // 
            this.menuBar.BarName = "Tools";
            this.menuBar.DockCol = 0;
            this.menuBar.DockRow = 0;
            this.menuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.menuBar.OptionsBar.UseWholeRow = true;
            this.menuBar.Text = "Tools";
            // 
            // topDock
            // 
            this.topDock.CausesValidation = false;
            this.topDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.topDock.Location = new System.Drawing.Point(1008, 31);
            this.topDock.Size = new System.Drawing.Size(0, 698);
            // 
            // bottomDock
            // 
            this.bottomDock.CausesValidation = false;
            this.bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDock.Location = new System.Drawing.Point(0, 729);
            this.bottomDock.Size = new System.Drawing.Size(1008, 0);
            // 
            // leftDock
            // 
            this.leftDock.CausesValidation = false;
            this.leftDock.Dock = System.Windows.Forms.DockStyle.Top;
            this.leftDock.Location = new System.Drawing.Point(0, 0);
            this.leftDock.Size = new System.Drawing.Size(1008, 31);
            // 
            // saveLocalButton
            // 
            this.saveLocalButton.Caption = "保存本地";
            this.saveLocalButton.Glyph = GetOkIcon();
            this.saveLocalButton.Id = 1;
            this.saveLocalButton.Name = "btnSave";
            this.saveLocalButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportBills2);
            // 
            // queryButton
            // 
            this.queryButton.Caption = "提取淘宝运单信息";
            this.queryButton.Glyph = GetArrowUpIcon();
            this.queryButton.Id = 0;
            this.queryButton.Name = "btnExtract";
            this.queryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportBills);
            // 
            // buttonBar
            // 
            this.buttonBar.BarName = "Tools";
            this.buttonBar.DockCol = 0;
            this.buttonBar.DockRow = 0;
            this.buttonBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.buttonBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearBillCodesButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.checkErrorBillsButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.queryButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.stopButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearTableButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.saveLocalButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.exportExcelButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.fullScreenButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.buttonBar.OptionsBar.AllowQuickCustomization = false;
            this.buttonBar.OptionsBar.UseWholeRow = true;
            this.buttonBar.Text = "Tools";
            // 
            // clearBillCodesButton
            // 
            this.clearBillCodesButton.Caption = "清除单号";
            this.clearBillCodesButton.Glyph = GetShapeDeleteIcon();
            this.clearBillCodesButton.Id = 4;
            this.clearBillCodesButton.Name = "btnBillClear";
            this.clearBillCodesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearInput);
            // 
            // checkErrorBillsButton
            // 
            this.checkErrorBillsButton.Caption = "检查错误单号";
            this.checkErrorBillsButton.Glyph = GetBulletErrorIcon();
            this.checkErrorBillsButton.Id = 7;
            this.checkErrorBillsButton.Name = "btnFiltErrorBill";
            this.checkErrorBillsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImportItemClick);
            // 
            // stopButton
            // 
            this.stopButton.Caption = "停止";
            this.stopButton.Glyph = GetStopIcon();
            this.stopButton.Id = 6;
            this.stopButton.Name = "btnStop";
            this.stopButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleImportClick);
            // 
            // clearTableButton
            // 
            this.clearTableButton.Caption = "清空表格数据";
            this.clearTableButton.Glyph = GetPageCancelIcon();
            this.clearTableButton.Id = 5;
            this.clearTableButton.Name = "btnClear";
            this.clearTableButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearBillsClick);
            // 
            // exportExcelButton
            // 
            this.exportExcelButton.Caption = "导出Excel";
            this.exportExcelButton.Glyph = GetPageExcelIcon();
            this.exportExcelButton.Id = 2;
            this.exportExcelButton.Name = "btnExportExcel";
            this.exportExcelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportBills);
            // 
            // fullScreenButton
            // 
            this.fullScreenButton.Caption = "全屏";
            this.fullScreenButton.Glyph = GetFullScreenIcon();
            this.fullScreenButton.Id = 3;
            this.fullScreenButton.Name = "btnFullScreen";
            this.fullScreenButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleFullScreen);
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.buttonBar});
            this.barManager.DockControls.Add(this.leftDock);
            this.barManager.DockControls.Add(this.bottomDock);
            this.barManager.DockControls.Add(this.rightDock);
            this.barManager.DockControls.Add(this.topDock);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.queryButton,
            this.saveLocalButton,
            this.exportExcelButton,
            this.fullScreenButton,
            this.clearBillCodesButton,
            this.clearTableButton,
            this.stopButton,
            this.checkErrorBillsButton});
            this.barManager.MaxItemId = 8;
            // 
            // rightDock
            // 
            this.rightDock.CausesValidation = false;
            this.rightDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.rightDock.Location = new System.Drawing.Point(0, 31);
            this.rightDock.Size = new System.Drawing.Size(0, 698);
            // 
            // tablesBar
            // 
            this.tablesBar.BarName = "";
            this.tablesBar.Control = null;
            this.tablesBar.DockCol = 2;
            this.tablesBar.DockRow = 1;
            this.tablesBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.tablesBar.Text = "";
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
            // illustrationsBar
            // 
            this.illustrationsBar.BarName = "";
            this.illustrationsBar.Control = null;
            this.illustrationsBar.DockCol = 0;
            this.illustrationsBar.DockRow = 1;
            this.illustrationsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.illustrationsBar.Text = "";
            // 
            // mainSplitter
            // 
            this.mainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitter.Location = new System.Drawing.Point(0, 31);
            this.mainSplitter.Name = "spcContainer";
            this.mainSplitter.Panel1.Controls.Add(this.billsMemo);
            this.mainSplitter.Panel2.Controls.Add(this.topPanel);
            this.mainSplitter.Panel2.Controls.Add(this.bottomPanel);
            this.mainSplitter.Panel2.Controls.Add(this.progressBar);
            this.mainSplitter.Panel2.Text = "Panel2";
            this.mainSplitter.Size = new System.Drawing.Size(1008, 698);
            this.mainSplitter.SplitterPosition = 281;
            this.mainSplitter.TabIndex = 5;
            // 
            // billsMemo
            // 
            this.billsMemo.AllowDrop = true;
            this.billsMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billsMemo.EditValue = "";
            this.billsMemo.Location = new System.Drawing.Point(0, 0);
            this.billsMemo.Name = "txtBills";
            this.billsMemo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.billsMemo.Properties.Appearance.Options.UseFont = true;
            this.billsMemo.Properties.MaxLength = 14000;
            this.billsMemo.Properties.NullValuePrompt = "一次最多提取1000个运单号";
            this.billsMemo.Properties.NullValuePromptShowForEmptyValue = true;
            this.billsMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.billsMemo.Size = new System.Drawing.Size(281, 698);
            toolTipTitleItem1.Text = "系统提醒";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "一次提取最多1000条淘宝运单号！";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.billsMemo.SuperTip = superToolTip1;
            this.billsMemo.TabIndex = 800;
            this.billsMemo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MemoKeyDown);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.billGrid);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 43);
            this.topPanel.Name = "panelControl1";
            this.topPanel.Size = new System.Drawing.Size(722, 655);
            this.topPanel.TabIndex = 63;
            // 
            // billGrid
            // 
            this.billGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billGrid.Location = new System.Drawing.Point(2, 2);
            this.billGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.billGrid.MainView = this.billGridView;
            this.billGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.billGrid.Name = "dgvBill";
            this.billGrid.Size = new System.Drawing.Size(718, 651);
            this.billGrid.TabIndex = 57;
            this.billGrid.TabStop = false;
            this.billGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.billGridView,
            this.detailGridView});
            // 
            // billGridView
            // 
            this.billGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.billGridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.billGridView.Appearance.GroupPanel.Options.UseFont = true;
            this.billGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.billGridView.Appearance.GroupPanel.Options.UseTextOptions = true;
            this.billGridView.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billGridView.Appearance.GroupPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.billGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.basicBand,
            this.senderBand,
            this.receiverBand,
            this.otherInfoBand,
            this.senderSmsBand,
            this.receiverSmsBand});
            this.billGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.idColumn,
            this.billCodeColumn,
            this.sendDateColumn,
            this.sendSiteColumn,
            this.orderTypeColumn,
            this.sendManColumn,
            this.sendPhoneColumn,
            this.sendProvinceColumn,
            this.sendCityColumn,
            this.sendCountyColumn,
            this.loadDepartureColumn,
            this.receiveManColumn,
            this.receivePhoneColumn,
            this.receiveProvinceColumn,
            this.receiveCityColumn,
            this.receiveCountyColumn,
            this.loadDestinationColumn,
            this.goodsNameColumn,
            this.storePriceColumn,
            this.feeWeightColumn,
            this.tranFeeColumn,
            this.topaymentColumn,
            this.goodsPaymentColumn,
            this.returnBillCodeColumn,
            this.takeManColumn,
            this.sendSignTypeColumn,
            this.dispReceiveTypeColumn,
            this.dispDispaTypeColumn,
            this.inerNumColumn,
            this.remarkColumn});
            this.billGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.billGridView.GridControl = this.billGrid;
            this.billGridView.GroupPanelText = "发件和收件人姓名，电话，省市区必填，请认真核对，点击空白单元格进行编辑（可直接点击发件或收件人和发件或收件人电话）";
            this.billGridView.IndicatorWidth = 40;
            this.billGridView.Name = "bgvBill";
            this.billGridView.OptionsSelection.MultiSelect = true;
            this.billGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.billGridView.OptionsView.ShowFooter = true;
            this.billGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
            this.billGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ValidateBillRow);
            this.billGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.ShowOrderTypeText);
            this.billGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridMouseDown);
            // 
            // basicBand
            // 
            this.basicBand.AppearanceHeader.Options.UseTextOptions = true;
            this.basicBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.basicBand.Caption = "基本信息";
            this.basicBand.Columns.Add(this.idColumn);
            this.basicBand.Columns.Add(this.billCodeColumn);
            this.basicBand.Columns.Add(this.sendDateColumn);
            this.basicBand.Columns.Add(this.sendSiteColumn);
            this.basicBand.Columns.Add(this.orderTypeColumn);
            this.basicBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.basicBand.MinWidth = 330;
            this.basicBand.Name = "gridBand1";
            this.basicBand.Width = 395;
            // 
            // idColumn
            // 
            this.idColumn.AppearanceCell.Options.UseTextOptions = true;
            this.idColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.idColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.idColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.idColumn.Caption = "序号";
            this.idColumn.FieldName = "ID";
            this.idColumn.Name = "dbID";
            this.idColumn.OptionsColumn.ReadOnly = true;
            this.idColumn.Width = 20;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.Caption = "运单编号";
            this.billCodeColumn.FieldName = "BILL_CODE";
            this.billCodeColumn.Name = "dbBILL_CODE";
            this.billCodeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "小计:{0}")});
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.Width = 107;
            // 
            // sendDateColumn
            // 
            this.sendDateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.Caption = "寄件时间";
            this.sendDateColumn.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.sendDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.sendDateColumn.FieldName = "SEND_DATE";
            this.sendDateColumn.Name = "dbSEND_DATE";
            this.sendDateColumn.ToolTip = "寄件时间";
            this.sendDateColumn.Visible = true;
            this.sendDateColumn.Width = 107;
            // 
            // sendSiteColumn
            // 
            this.sendSiteColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendSiteColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSiteColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendSiteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSiteColumn.Caption = "寄件网点";
            this.sendSiteColumn.FieldName = "SEND_SITE";
            this.sendSiteColumn.Name = "dbSEND_SITE";
            this.sendSiteColumn.ToolTip = "寄件网点";
            this.sendSiteColumn.Visible = true;
            this.sendSiteColumn.Width = 116;
            // 
            // orderTypeColumn
            // 
            this.orderTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.orderTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.orderTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderTypeColumn.Caption = "订单类型";
            this.orderTypeColumn.FieldName = "ORDER_TYPE";
            this.orderTypeColumn.Name = "dbORDER_TYPE";
            this.orderTypeColumn.Visible = true;
            this.orderTypeColumn.Width = 65;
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
            this.senderBand.MinWidth = 520;
            this.senderBand.Name = "gridBand2";
            this.senderBand.Width = 520;
            // 
            // sendManColumn
            // 
            this.sendManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendManColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.sendManColumn.AppearanceHeader.Options.UseFont = true;
            this.sendManColumn.AppearanceHeader.Options.UseForeColor = true;
            this.sendManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.Caption = "寄件人";
            this.sendManColumn.FieldName = "SEND_MAN";
            this.sendManColumn.Name = "dbSEND_MAN";
            this.sendManColumn.ToolTip = "寄件人";
            this.sendManColumn.Visible = true;
            this.sendManColumn.Width = 55;
            // 
            // sendPhoneColumn
            // 
            this.sendPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendPhoneColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.sendPhoneColumn.AppearanceHeader.Options.UseFont = true;
            this.sendPhoneColumn.AppearanceHeader.Options.UseForeColor = true;
            this.sendPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.Caption = "寄件电话";
            this.sendPhoneColumn.FieldName = "SEND_PHONE";
            this.sendPhoneColumn.Name = "dbSEND_PHONE";
            this.sendPhoneColumn.ToolTip = "寄件电话";
            this.sendPhoneColumn.Visible = true;
            this.sendPhoneColumn.Width = 119;
            // 
            // sendProvinceColumn
            // 
            this.sendProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendProvinceColumn.Caption = "省份";
            this.sendProvinceColumn.FieldName = "SEND_PROVINCE";
            this.sendProvinceColumn.Name = "dbSEND_PROVINCE";
            this.sendProvinceColumn.ToolTip = "寄件省份";
            this.sendProvinceColumn.Visible = true;
            this.sendProvinceColumn.Width = 54;
            // 
            // sendCityColumn
            // 
            this.sendCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCityColumn.Caption = "城市";
            this.sendCityColumn.FieldName = "SEND_CITY";
            this.sendCityColumn.Name = "dbSEND_CITY";
            this.sendCityColumn.ToolTip = "寄件城市";
            this.sendCityColumn.Visible = true;
            this.sendCityColumn.Width = 54;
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
            this.sendCountyColumn.FieldName = "SEND_COUNTY";
            this.sendCountyColumn.Name = "dbSEND_COUNTY";
            this.sendCountyColumn.ToolTip = "寄件区县";
            this.sendCountyColumn.Visible = true;
            this.sendCountyColumn.Width = 54;
            // 
            // loadDepartureColumn
            // 
            this.loadDepartureColumn.Caption = "详细地址";
            this.loadDepartureColumn.FieldName = "LOAD_DEPARTURE";
            this.loadDepartureColumn.Name = "dbLOAD_DEPARTURE";
            this.loadDepartureColumn.ToolTip = "寄件详细地址";
            this.loadDepartureColumn.Visible = true;
            this.loadDepartureColumn.Width = 182;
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
            this.receiverBand.MinWidth = 520;
            this.receiverBand.Name = "gridBand3";
            this.receiverBand.Width = 520;
            // 
            // receiveManColumn
            // 
            this.receiveManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveManColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.receiveManColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.receiveManColumn.AppearanceHeader.Options.UseFont = true;
            this.receiveManColumn.AppearanceHeader.Options.UseForeColor = true;
            this.receiveManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveManColumn.Caption = "收件人";
            this.receiveManColumn.FieldName = "RECEIVE_MAN";
            this.receiveManColumn.Name = "dbRECEIVE_MAN";
            this.receiveManColumn.ToolTip = "淘宝收件人信息必填";
            this.receiveManColumn.Visible = true;
            this.receiveManColumn.Width = 61;
            // 
            // receivePhoneColumn
            // 
            this.receivePhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.receivePhoneColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.receivePhoneColumn.AppearanceHeader.Options.UseFont = true;
            this.receivePhoneColumn.AppearanceHeader.Options.UseForeColor = true;
            this.receivePhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.Caption = "收件电话";
            this.receivePhoneColumn.FieldName = "RECEIVE_PHONE";
            this.receivePhoneColumn.Name = "dbRECEIVE_PHONE";
            this.receivePhoneColumn.ToolTip = "淘宝收件电话信息必填";
            this.receivePhoneColumn.Visible = true;
            this.receivePhoneColumn.Width = 116;
            // 
            // receiveProvinceColumn
            // 
            this.receiveProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.Caption = "省份";
            this.receiveProvinceColumn.FieldName = "RECEIVE_PROVINCE";
            this.receiveProvinceColumn.Name = "dbRECEIVE_PROVINCE";
            this.receiveProvinceColumn.ToolTip = "收件省份";
            this.receiveProvinceColumn.Visible = true;
            this.receiveProvinceColumn.Width = 61;
            // 
            // receiveCityColumn
            // 
            this.receiveCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCityColumn.Caption = "城市";
            this.receiveCityColumn.FieldName = "RECEIVE_CITY";
            this.receiveCityColumn.Name = "dbRECEIVE_CITY";
            this.receiveCityColumn.ToolTip = "收件城市";
            this.receiveCityColumn.Visible = true;
            this.receiveCityColumn.Width = 61;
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
            this.receiveCountyColumn.FieldName = "RECEIVE_COUNTY";
            this.receiveCountyColumn.Name = "dbRECEIVE_COUNTY";
            this.receiveCountyColumn.ToolTip = "收件区县";
            this.receiveCountyColumn.Visible = true;
            this.receiveCountyColumn.Width = 73;
            // 
            // loadDestinationColumn
            // 
            this.loadDestinationColumn.Caption = "详细地址";
            this.loadDestinationColumn.FieldName = "LOAD_DESTINATION";
            this.loadDestinationColumn.Name = "dbLOAD_DESTINATION";
            this.loadDestinationColumn.ToolTip = "收件详细地址";
            this.loadDestinationColumn.Visible = true;
            this.loadDestinationColumn.Width = 148;
            // 
            // otherInfoBand
            // 
            this.otherInfoBand.AppearanceHeader.Options.UseTextOptions = true;
            this.otherInfoBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.otherInfoBand.Caption = "其他";
            this.otherInfoBand.Columns.Add(this.goodsNameColumn);
            this.otherInfoBand.Columns.Add(this.inerNumColumn);
            this.otherInfoBand.Columns.Add(this.feeWeightColumn);
            this.otherInfoBand.Columns.Add(this.storePriceColumn);
            this.otherInfoBand.Columns.Add(this.tranFeeColumn);
            this.otherInfoBand.Columns.Add(this.topaymentColumn);
            this.otherInfoBand.Columns.Add(this.goodsPaymentColumn);
            this.otherInfoBand.Columns.Add(this.returnBillCodeColumn);
            this.otherInfoBand.Columns.Add(this.takeManColumn);
            this.otherInfoBand.Columns.Add(this.remarkColumn);
            this.otherInfoBand.MinWidth = 650;
            this.otherInfoBand.Name = "gridBand4";
            this.otherInfoBand.Width = 800;
            // 
            // goodsNameColumn
            // 
            this.goodsNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNameColumn.Caption = "物品类型";
            this.goodsNameColumn.FieldName = "GOODS_NAME";
            this.goodsNameColumn.Name = "dbGOODS_NAME";
            this.goodsNameColumn.ToolTip = "物品类型";
            this.goodsNameColumn.Visible = true;
            this.goodsNameColumn.Width = 66;
            // 
            // inerNumColumn
            // 
            this.inerNumColumn.AppearanceCell.Options.UseTextOptions = true;
            this.inerNumColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inerNumColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.inerNumColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.inerNumColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inerNumColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.inerNumColumn.Caption = "件数";
            this.inerNumColumn.FieldName = "INER_NUM";
            this.inerNumColumn.Name = "dbINER_NUM";
            this.inerNumColumn.Visible = true;
            // 
            // feeWeightColumn
            // 
            this.feeWeightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.feeWeightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.feeWeightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.feeWeightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.feeWeightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.feeWeightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.feeWeightColumn.Caption = "重量";
            this.feeWeightColumn.FieldName = "FEE_WEIGHT";
            this.feeWeightColumn.Name = "dbFEE_WEIGHT";
            this.feeWeightColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.feeWeightColumn.ToolTip = "重量";
            this.feeWeightColumn.Visible = true;
            this.feeWeightColumn.Width = 69;
            // 
            // storePriceColumn
            // 
            this.storePriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.storePriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.storePriceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.storePriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.storePriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.storePriceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.storePriceColumn.Caption = "保价金额";
            this.storePriceColumn.FieldName = "STORE_PRICE";
            this.storePriceColumn.Name = "dbSTORE_PRICE";
            this.storePriceColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.storePriceColumn.Visible = true;
            // 
            // tranFeeColumn
            // 
            this.tranFeeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tranFeeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tranFeeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tranFeeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tranFeeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tranFeeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tranFeeColumn.Caption = "运费";
            this.tranFeeColumn.FieldName = "TRAN_FEE";
            this.tranFeeColumn.Name = "dbTRAN_FEE";
            this.tranFeeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.tranFeeColumn.ToolTip = "运费";
            this.tranFeeColumn.Visible = true;
            // 
            // topaymentColumn
            // 
            this.topaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.topaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.topaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.topaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.topaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.topaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.topaymentColumn.Caption = "到付款";
            this.topaymentColumn.FieldName = "TOPAYMENT";
            this.topaymentColumn.Name = "dbTOPAYMENT";
            this.topaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.topaymentColumn.ToolTip = "到付款";
            this.topaymentColumn.Visible = true;
            this.topaymentColumn.Width = 83;
            // 
            // goodsPaymentColumn
            // 
            this.goodsPaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsPaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsPaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsPaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsPaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsPaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsPaymentColumn.Caption = "代收货款";
            this.goodsPaymentColumn.FieldName = "GOODS_PAYMENT";
            this.goodsPaymentColumn.Name = "dbGOODS_PAYMENT";
            this.goodsPaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.goodsPaymentColumn.ToolTip = "代收货款";
            this.goodsPaymentColumn.Visible = true;
            this.goodsPaymentColumn.Width = 91;
            // 
            // returnBillCodeColumn
            // 
            this.returnBillCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.returnBillCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.returnBillCodeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.returnBillCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.returnBillCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.returnBillCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.returnBillCodeColumn.Caption = "回单编号";
            this.returnBillCodeColumn.FieldName = "RETURN_BILL_CODE";
            this.returnBillCodeColumn.Name = "dbRETURN_BILL_CODE";
            this.returnBillCodeColumn.ToolTip = "回单编号";
            this.returnBillCodeColumn.Visible = true;
            this.returnBillCodeColumn.Width = 97;
            // 
            // takeManColumn
            // 
            this.takeManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.takeManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.takeManColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.takeManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.takeManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.takeManColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.takeManColumn.Caption = "揽件人";
            this.takeManColumn.FieldName = "TAKE_MAN";
            this.takeManColumn.Name = "dbTAKE_MAN";
            this.takeManColumn.ToolTip = "揽件人";
            this.takeManColumn.Visible = true;
            this.takeManColumn.Width = 76;
            // 
            // remarkColumn
            // 
            this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remarkColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.remarkColumn.Caption = "备注";
            this.remarkColumn.FieldName = "REMARK";
            this.remarkColumn.Name = "dbRemark";
            this.remarkColumn.ToolTip = "备注";
            this.remarkColumn.Visible = true;
            this.remarkColumn.Width = 93;
            // 
            // senderSmsBand
            // 
            this.senderSmsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderSmsBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderSmsBand.Caption = "短信通知寄件人";
            this.senderSmsBand.Columns.Add(this.sendSignTypeColumn);
            this.senderSmsBand.MinWidth = 100;
            this.senderSmsBand.Name = "gridBand5";
            this.senderSmsBand.Width = 100;
            // 
            // sendSignTypeColumn
            // 
            this.sendSignTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendSignTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSignTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendSignTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSignTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendSignTypeColumn.Caption = "签收";
            this.sendSignTypeColumn.ColumnEdit = this.checkEditRepository;
            this.sendSignTypeColumn.FieldName = "SEND_SIGN_TYPE";
            this.sendSignTypeColumn.Name = "dbSEND_SIGN_TYPE";
            this.sendSignTypeColumn.OptionsColumn.ReadOnly = true;
            this.sendSignTypeColumn.ToolTip = "签收发寄件人";
            this.sendSignTypeColumn.Visible = true;
            this.sendSignTypeColumn.Width = 50;
            // 
            // receiverSmsBand
            // 
            this.receiverSmsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverSmsBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverSmsBand.Caption = "短信通知收件人";
            this.receiverSmsBand.Columns.Add(this.dispReceiveTypeColumn);
            this.receiverSmsBand.Columns.Add(this.dispDispaTypeColumn);
            this.receiverSmsBand.MinWidth = 200;
            this.receiverSmsBand.Name = "gridBand6";
            this.receiverSmsBand.Width = 200;
            // 
            // dispReceiveTypeColumn
            // 
            this.dispReceiveTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dispReceiveTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispReceiveTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dispReceiveTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispReceiveTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dispReceiveTypeColumn.Caption = "揽件";
            this.dispReceiveTypeColumn.ColumnEdit = this.checkEditRepository;
            this.dispReceiveTypeColumn.FieldName = "DISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.Name = "dbDISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.OptionsColumn.ReadOnly = true;
            this.dispReceiveTypeColumn.ToolTip = "揽件发收件人";
            this.dispReceiveTypeColumn.Visible = true;
            this.dispReceiveTypeColumn.Width = 48;
            // 
            // dispDispaTypeColumn
            // 
            this.dispDispaTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dispDispaTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispDispaTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dispDispaTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispDispaTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dispDispaTypeColumn.Caption = "派件";
            this.dispDispaTypeColumn.ColumnEdit = this.checkEditRepository;
            this.dispDispaTypeColumn.FieldName = "DISP_DISPA_TYPE";
            this.dispDispaTypeColumn.Name = "dbDISP_DISPA_TYPE";
            this.dispDispaTypeColumn.OptionsColumn.ReadOnly = true;
            this.dispDispaTypeColumn.ToolTip = "派件发收件人";
            this.dispDispaTypeColumn.Visible = true;
            this.dispDispaTypeColumn.Width = 50;
            // 
            // detailGridView
            // 
            this.detailGridView.GridControl = this.billGrid;
            this.detailGridView.Name = "gridView1";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.senderLabel);
            this.bottomPanel.Controls.Add(this.receiverLabel);
            this.bottomPanel.Controls.Add(this.senderCombo);
            this.bottomPanel.Controls.Add(this.messageLabel);
            this.bottomPanel.Controls.Add(this.hintLabel);
            this.bottomPanel.Controls.Add(this.countLabel2);
            this.bottomPanel.Controls.Add(this.countLabel);
            this.bottomPanel.Controls.Add(this.statusLabel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomPanel.Location = new System.Drawing.Point(0, 14);
            this.bottomPanel.Name = "panelSignInput";
            this.bottomPanel.Size = new System.Drawing.Size(722, 29);
            this.bottomPanel.TabIndex = 62;
            // 
            // senderLabel
            // 
            this.senderLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this.senderLabel.Location = new System.Drawing.Point(284, 7);
            this.senderLabel.Name = "labelControl2";
            this.senderLabel.Size = new System.Drawing.Size(324, 14);
            this.senderLabel.TabIndex = 13;
            this.senderLabel.Text = "";
            // 
            // receiverLabel
            // 
            this.receiverLabel.Location = new System.Drawing.Point(166, 7);
            this.receiverLabel.Name = "labelControl1";
            this.receiverLabel.Size = new System.Drawing.Size(60, 14);
            this.receiverLabel.TabIndex = 12;
            this.receiverLabel.Text = "";
            // 
            // senderCombo
            // 
            this.senderCombo.EditValue = "1";
            this.senderCombo.Location = new System.Drawing.Point(232, 4);
            this.senderCombo.MenuManager = this.barManager;
            this.senderCombo.Name = "cmbThreadNo";
            this.senderCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.senderCombo.Properties.Items.AddRange(new object[] {
            "5",
            "4",
            "3",
            "2",
            "1"});
            this.senderCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.senderCombo.Size = new System.Drawing.Size(46, 20);
            this.senderCombo.TabIndex = 110;
            this.senderCombo.TabStop = false;
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new System.Drawing.Point(132, 7);
            this.messageLabel.Name = "lblNowBillNum";
            this.messageLabel.Size = new System.Drawing.Size(7, 14);
            this.messageLabel.TabIndex = 10;
            this.messageLabel.Text = "";
            // 
            // hintLabel
            // 
            this.hintLabel.Location = new System.Drawing.Point(93, 6);
            this.hintLabel.Name = "lblNow";
            this.hintLabel.Size = new System.Drawing.Size(36, 14);
            this.hintLabel.TabIndex = 9;
            this.hintLabel.Text = "";
            // 
            // countLabel2
            // 
            this.countLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.countLabel2.Location = new System.Drawing.Point(518, 7);
            this.countLabel2.Name = "lblStatistics";
            this.countLabel2.Size = new System.Drawing.Size(192, 16);
            this.countLabel2.TabIndex = 8;
            this.countLabel2.Text = "";
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(56, 7);
            this.countLabel.Name = "lblTotalBillNum";
            this.countLabel.Size = new System.Drawing.Size(7, 14);
            this.countLabel.TabIndex = 2;
            this.countLabel.Text = "";
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(5, 6);
            this.statusLabel.Name = "lblUploadStatus";
            this.statusLabel.Size = new System.Drawing.Size(48, 14);
            this.statusLabel.TabIndex = 1;
            this.statusLabel.Text = "";
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Name = "prbMessage";
            this.progressBar.Size = new System.Drawing.Size(722, 14);
            this.progressBar.TabIndex = 56;
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 3000;
            // 
            // FrmImportTaoBaoData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.mainSplitter);
            this.Controls.Add(this.rightDock);
            this.Controls.Add(this.topDock);
            this.Controls.Add(this.bottomDock);
            this.Controls.Add(this.leftDock);
            this.MinimizeBox = false;
            this.Name = "FrmImportTaoBaoData";
            this.Text = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).EndInit();
            this.mainSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.billsMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.billGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.senderCombo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
