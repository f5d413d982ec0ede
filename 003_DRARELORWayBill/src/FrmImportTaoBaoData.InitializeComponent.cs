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
            this.importButton = new DevExpress.XtraBars.BarButtonItem();
            this.queryButton = new DevExpress.XtraBars.BarButtonItem();
            this.buttonBar = new DevExpress.XtraBars.Bar();
            this.openButton = new DevExpress.XtraBars.BarButtonItem();
            this.closeButton = new DevExpress.XtraBars.BarButtonItem();
            this.saveButton = new DevExpress.XtraBars.BarButtonItem();
            this.cancelButton = new DevExpress.XtraBars.BarButtonItem();
            this.clearButton = new DevExpress.XtraBars.BarButtonItem();
            this.exportButton = new DevExpress.XtraBars.BarButtonItem();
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
            this.waybillNoColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendPhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.selectColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.remarkBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sendCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receivePhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.feeBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.receiveCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.addressColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.goodsNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.weightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.volumeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.freightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.goodsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.paymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.remarkColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.orderTimeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.shopNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.statusColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.toPaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.unitPriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.totalPriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.discountColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.taxColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sourceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.batchColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.errorColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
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
            // importButton
            // 
            this.importButton.Caption = "保存本地";
            this.importButton.Glyph = GetOkIcon();
            this.importButton.Id = 1;
            this.importButton.Name = "btnSave";
            this.importButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportBills2);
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.openButton, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.closeButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.queryButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.saveButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.cancelButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.importButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.exportButton, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.buttonBar.OptionsBar.AllowQuickCustomization = false;
            this.buttonBar.OptionsBar.UseWholeRow = true;
            this.buttonBar.Text = "Tools";
            // 
            // openButton
            // 
            this.openButton.Caption = "清除单号";
            this.openButton.Glyph = GetShapeDeleteIcon();
            this.openButton.Id = 4;
            this.openButton.Name = "btnBillClear";
            this.openButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearInput);
            // 
            // closeButton
            // 
            this.closeButton.Caption = "检查错误单号";
            this.closeButton.Glyph = GetBulletErrorIcon();
            this.closeButton.Id = 7;
            this.closeButton.Name = "btnFiltErrorBill";
            this.closeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImportItemClick);
            // 
            // saveButton
            // 
            this.saveButton.Caption = "停止";
            this.saveButton.Glyph = GetStopIcon();
            this.saveButton.Id = 6;
            this.saveButton.Name = "btnStop";
            this.saveButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleImportClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Caption = "清空表格数据";
            this.cancelButton.Glyph = GetPageCancelIcon();
            this.cancelButton.Id = 5;
            this.cancelButton.Name = "btnClear";
            this.cancelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ClearBillsClick);
            // 
            // clearButton
            // 
            this.clearButton.Caption = "导出Excel";
            this.clearButton.Glyph = GetPageExcelIcon();
            this.clearButton.Id = 2;
            this.clearButton.Name = "btnExportExcel";
            this.clearButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportBills);
            // 
            // exportButton
            // 
            this.exportButton.Caption = "全屏";
            this.exportButton.Glyph = GetFullScreenIcon();
            this.exportButton.Id = 3;
            this.exportButton.Name = "btnFullScreen";
            this.exportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToggleFullScreen);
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
            this.importButton,
            this.clearButton,
            this.exportButton,
            this.openButton,
            this.cancelButton,
            this.saveButton,
            this.closeButton});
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
            this.remarkBand,
            this.feeBand,
            this.goodsBand,
            this.receiverBand,
            this.senderBand});
            this.billGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.waybillNoColumn,
            this.sendManColumn,
            this.sendPhoneColumn,
            this.sendProvinceColumn,
            this.selectColumn,
            this.sendCityColumn,
            this.sendCountyColumn,
            this.receiveManColumn,
            this.receivePhoneColumn,
            this.receiveProvinceColumn,
            this.receiveCityColumn,
            this.receiveCountyColumn,
            this.addressColumn,
            this.goodsNameColumn,
            this.weightColumn,
            this.volumeColumn,
            this.freightColumn,
            this.paymentColumn,
            this.shopNameColumn,
            this.orderTimeColumn,
            this.statusColumn,
            this.toPaymentColumn,
            this.unitPriceColumn,
            this.totalPriceColumn,
            this.discountColumn,
            this.sourceColumn,
            this.batchColumn,
            this.errorColumn,
            this.remarkColumn,
            this.taxColumn});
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
            this.basicBand.Columns.Add(this.waybillNoColumn);
            this.basicBand.Columns.Add(this.sendManColumn);
            this.basicBand.Columns.Add(this.sendPhoneColumn);
            this.basicBand.Columns.Add(this.sendProvinceColumn);
            this.basicBand.Columns.Add(this.selectColumn);
            this.basicBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.basicBand.MinWidth = 330;
            this.basicBand.Name = "gridBand1";
            this.basicBand.Width = 395;
            // 
            // waybillNoColumn
            // 
            this.waybillNoColumn.AppearanceCell.Options.UseTextOptions = true;
            this.waybillNoColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.waybillNoColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.waybillNoColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.waybillNoColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.waybillNoColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.waybillNoColumn.Caption = "序号";
            this.waybillNoColumn.FieldName = "ID";
            this.waybillNoColumn.Name = "dbID";
            this.waybillNoColumn.OptionsColumn.ReadOnly = true;
            this.waybillNoColumn.Width = 20;
            // 
            // sendManColumn
            // 
            this.sendManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.Caption = "运单编号";
            this.sendManColumn.FieldName = "BILL_CODE";
            this.sendManColumn.Name = "dbBILL_CODE";
            this.sendManColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "小计:{0}")});
            this.sendManColumn.Visible = true;
            this.sendManColumn.Width = 107;
            // 
            // sendPhoneColumn
            // 
            this.sendPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.Caption = "寄件时间";
            this.sendPhoneColumn.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.sendPhoneColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.sendPhoneColumn.FieldName = "SEND_DATE";
            this.sendPhoneColumn.Name = "dbSEND_DATE";
            this.sendPhoneColumn.ToolTip = "寄件时间";
            this.sendPhoneColumn.Visible = true;
            this.sendPhoneColumn.Width = 107;
            // 
            // sendProvinceColumn
            // 
            this.sendProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.Caption = "寄件网点";
            this.sendProvinceColumn.FieldName = "SEND_SITE";
            this.sendProvinceColumn.Name = "dbSEND_SITE";
            this.sendProvinceColumn.ToolTip = "寄件网点";
            this.sendProvinceColumn.Visible = true;
            this.sendProvinceColumn.Width = 116;
            // 
            // selectColumn
            // 
            this.selectColumn.AppearanceCell.Options.UseTextOptions = true;
            this.selectColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.selectColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.selectColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.selectColumn.Caption = "订单类型";
            this.selectColumn.FieldName = "ORDER_TYPE";
            this.selectColumn.Name = "dbORDER_TYPE";
            this.selectColumn.Visible = true;
            this.selectColumn.Width = 65;
            // 
            // remarkBand
            // 
            this.remarkBand.AppearanceHeader.Options.UseTextOptions = true;
            this.remarkBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remarkBand.Caption = "寄件人信息";
            this.remarkBand.Columns.Add(this.sendCityColumn);
            this.remarkBand.Columns.Add(this.sendCountyColumn);
            this.remarkBand.Columns.Add(this.receiveManColumn);
            this.remarkBand.Columns.Add(this.receivePhoneColumn);
            this.remarkBand.Columns.Add(this.receiveProvinceColumn);
            this.remarkBand.Columns.Add(this.receiveCityColumn);
            this.remarkBand.MinWidth = 520;
            this.remarkBand.Name = "gridBand2";
            this.remarkBand.Width = 520;
            // 
            // sendCityColumn
            // 
            this.sendCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendCityColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.sendCityColumn.AppearanceHeader.Options.UseFont = true;
            this.sendCityColumn.AppearanceHeader.Options.UseForeColor = true;
            this.sendCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.Caption = "寄件人";
            this.sendCityColumn.FieldName = "SEND_MAN";
            this.sendCityColumn.Name = "dbSEND_MAN";
            this.sendCityColumn.ToolTip = "寄件人";
            this.sendCityColumn.Visible = true;
            this.sendCityColumn.Width = 55;
            // 
            // sendCountyColumn
            // 
            this.sendCountyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCountyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCountyColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sendCountyColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.sendCountyColumn.AppearanceHeader.Options.UseFont = true;
            this.sendCountyColumn.AppearanceHeader.Options.UseForeColor = true;
            this.sendCountyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCountyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCountyColumn.Caption = "寄件电话";
            this.sendCountyColumn.FieldName = "SEND_PHONE";
            this.sendCountyColumn.Name = "dbSEND_PHONE";
            this.sendCountyColumn.ToolTip = "寄件电话";
            this.sendCountyColumn.Visible = true;
            this.sendCountyColumn.Width = 119;
            // 
            // receiveManColumn
            // 
            this.receiveManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveManColumn.Caption = "省份";
            this.receiveManColumn.FieldName = "SEND_PROVINCE";
            this.receiveManColumn.Name = "dbSEND_PROVINCE";
            this.receiveManColumn.ToolTip = "寄件省份";
            this.receiveManColumn.Visible = true;
            this.receiveManColumn.Width = 54;
            // 
            // receivePhoneColumn
            // 
            this.receivePhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.Caption = "城市";
            this.receivePhoneColumn.FieldName = "SEND_CITY";
            this.receivePhoneColumn.Name = "dbSEND_CITY";
            this.receivePhoneColumn.ToolTip = "寄件城市";
            this.receivePhoneColumn.Visible = true;
            this.receivePhoneColumn.Width = 54;
            // 
            // receiveProvinceColumn
            // 
            this.receiveProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.Caption = "区县";
            this.receiveProvinceColumn.FieldName = "SEND_COUNTY";
            this.receiveProvinceColumn.Name = "dbSEND_COUNTY";
            this.receiveProvinceColumn.ToolTip = "寄件区县";
            this.receiveProvinceColumn.Visible = true;
            this.receiveProvinceColumn.Width = 54;
            // 
            // receiveCityColumn
            // 
            this.receiveCityColumn.Caption = "详细地址";
            this.receiveCityColumn.FieldName = "LOAD_DEPARTURE";
            this.receiveCityColumn.Name = "dbLOAD_DEPARTURE";
            this.receiveCityColumn.ToolTip = "寄件详细地址";
            this.receiveCityColumn.Visible = true;
            this.receiveCityColumn.Width = 182;
            // 
            // feeBand
            // 
            this.feeBand.AppearanceHeader.Options.UseTextOptions = true;
            this.feeBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.feeBand.Caption = "收件人信息";
            this.feeBand.Columns.Add(this.receiveCountyColumn);
            this.feeBand.Columns.Add(this.addressColumn);
            this.feeBand.Columns.Add(this.goodsNameColumn);
            this.feeBand.Columns.Add(this.weightColumn);
            this.feeBand.Columns.Add(this.volumeColumn);
            this.feeBand.Columns.Add(this.freightColumn);
            this.feeBand.MinWidth = 520;
            this.feeBand.Name = "gridBand3";
            this.feeBand.Width = 520;
            // 
            // receiveCountyColumn
            // 
            this.receiveCountyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveCountyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCountyColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCountyColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.receiveCountyColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.receiveCountyColumn.AppearanceHeader.Options.UseFont = true;
            this.receiveCountyColumn.AppearanceHeader.Options.UseForeColor = true;
            this.receiveCountyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveCountyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCountyColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCountyColumn.Caption = "收件人";
            this.receiveCountyColumn.FieldName = "RECEIVE_MAN";
            this.receiveCountyColumn.Name = "dbRECEIVE_MAN";
            this.receiveCountyColumn.ToolTip = "淘宝收件人信息必填";
            this.receiveCountyColumn.Visible = true;
            this.receiveCountyColumn.Width = 61;
            // 
            // addressColumn
            // 
            this.addressColumn.AppearanceCell.Options.UseTextOptions = true;
            this.addressColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.addressColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.addressColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addressColumn.AppearanceHeader.ForeColor = System.Drawing.Color.Red;
            this.addressColumn.AppearanceHeader.Options.UseFont = true;
            this.addressColumn.AppearanceHeader.Options.UseForeColor = true;
            this.addressColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.addressColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.addressColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.addressColumn.Caption = "收件电话";
            this.addressColumn.FieldName = "RECEIVE_PHONE";
            this.addressColumn.Name = "dbRECEIVE_PHONE";
            this.addressColumn.ToolTip = "淘宝收件电话信息必填";
            this.addressColumn.Visible = true;
            this.addressColumn.Width = 116;
            // 
            // goodsNameColumn
            // 
            this.goodsNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNameColumn.Caption = "省份";
            this.goodsNameColumn.FieldName = "RECEIVE_PROVINCE";
            this.goodsNameColumn.Name = "dbRECEIVE_PROVINCE";
            this.goodsNameColumn.ToolTip = "收件省份";
            this.goodsNameColumn.Visible = true;
            this.goodsNameColumn.Width = 61;
            // 
            // weightColumn
            // 
            this.weightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.weightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.weightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.weightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.weightColumn.Caption = "城市";
            this.weightColumn.FieldName = "RECEIVE_CITY";
            this.weightColumn.Name = "dbRECEIVE_CITY";
            this.weightColumn.ToolTip = "收件城市";
            this.weightColumn.Visible = true;
            this.weightColumn.Width = 61;
            // 
            // volumeColumn
            // 
            this.volumeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.volumeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.volumeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.volumeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.volumeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.volumeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.volumeColumn.Caption = "区县";
            this.volumeColumn.FieldName = "RECEIVE_COUNTY";
            this.volumeColumn.Name = "dbRECEIVE_COUNTY";
            this.volumeColumn.ToolTip = "收件区县";
            this.volumeColumn.Visible = true;
            this.volumeColumn.Width = 73;
            // 
            // freightColumn
            // 
            this.freightColumn.Caption = "详细地址";
            this.freightColumn.FieldName = "LOAD_DESTINATION";
            this.freightColumn.Name = "dbLOAD_DESTINATION";
            this.freightColumn.ToolTip = "收件详细地址";
            this.freightColumn.Visible = true;
            this.freightColumn.Width = 148;
            // 
            // goodsBand
            // 
            this.goodsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsBand.Caption = "其他";
            this.goodsBand.Columns.Add(this.paymentColumn);
            this.goodsBand.Columns.Add(this.remarkColumn);
            this.goodsBand.Columns.Add(this.orderTimeColumn);
            this.goodsBand.Columns.Add(this.shopNameColumn);
            this.goodsBand.Columns.Add(this.statusColumn);
            this.goodsBand.Columns.Add(this.toPaymentColumn);
            this.goodsBand.Columns.Add(this.unitPriceColumn);
            this.goodsBand.Columns.Add(this.totalPriceColumn);
            this.goodsBand.Columns.Add(this.discountColumn);
            this.goodsBand.Columns.Add(this.taxColumn);
            this.goodsBand.MinWidth = 650;
            this.goodsBand.Name = "gridBand4";
            this.goodsBand.Width = 800;
            // 
            // paymentColumn
            // 
            this.paymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.paymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.paymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.paymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.paymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.paymentColumn.Caption = "物品类型";
            this.paymentColumn.FieldName = "GOODS_NAME";
            this.paymentColumn.Name = "dbGOODS_NAME";
            this.paymentColumn.ToolTip = "物品类型";
            this.paymentColumn.Visible = true;
            this.paymentColumn.Width = 66;
            // 
            // remarkColumn
            // 
            this.remarkColumn.AppearanceCell.Options.UseTextOptions = true;
            this.remarkColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remarkColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remarkColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.remarkColumn.Caption = "件数";
            this.remarkColumn.FieldName = "INER_NUM";
            this.remarkColumn.Name = "dbINER_NUM";
            this.remarkColumn.Visible = true;
            // 
            // orderTimeColumn
            // 
            this.orderTimeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.orderTimeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderTimeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.orderTimeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.orderTimeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderTimeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.orderTimeColumn.Caption = "重量";
            this.orderTimeColumn.FieldName = "FEE_WEIGHT";
            this.orderTimeColumn.Name = "dbFEE_WEIGHT";
            this.orderTimeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.orderTimeColumn.ToolTip = "重量";
            this.orderTimeColumn.Visible = true;
            this.orderTimeColumn.Width = 69;
            // 
            // shopNameColumn
            // 
            this.shopNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.shopNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.shopNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.shopNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.shopNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.shopNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.shopNameColumn.Caption = "保价金额";
            this.shopNameColumn.FieldName = "STORE_PRICE";
            this.shopNameColumn.Name = "dbSTORE_PRICE";
            this.shopNameColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.shopNameColumn.Visible = true;
            // 
            // statusColumn
            // 
            this.statusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.statusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.statusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.statusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.statusColumn.Caption = "运费";
            this.statusColumn.FieldName = "TRAN_FEE";
            this.statusColumn.Name = "dbTRAN_FEE";
            this.statusColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.statusColumn.ToolTip = "运费";
            this.statusColumn.Visible = true;
            // 
            // toPaymentColumn
            // 
            this.toPaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.toPaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.toPaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.toPaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.toPaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.toPaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.toPaymentColumn.Caption = "到付款";
            this.toPaymentColumn.FieldName = "TOPAYMENT";
            this.toPaymentColumn.Name = "dbTOPAYMENT";
            this.toPaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.toPaymentColumn.ToolTip = "到付款";
            this.toPaymentColumn.Visible = true;
            this.toPaymentColumn.Width = 83;
            // 
            // unitPriceColumn
            // 
            this.unitPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.unitPriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.unitPriceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.unitPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.unitPriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.unitPriceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.unitPriceColumn.Caption = "代收货款";
            this.unitPriceColumn.FieldName = "GOODS_PAYMENT";
            this.unitPriceColumn.Name = "dbGOODS_PAYMENT";
            this.unitPriceColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.unitPriceColumn.ToolTip = "代收货款";
            this.unitPriceColumn.Visible = true;
            this.unitPriceColumn.Width = 91;
            // 
            // totalPriceColumn
            // 
            this.totalPriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.totalPriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.totalPriceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.totalPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.totalPriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.totalPriceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.totalPriceColumn.Caption = "回单编号";
            this.totalPriceColumn.FieldName = "RETURN_BILL_CODE";
            this.totalPriceColumn.Name = "dbRETURN_BILL_CODE";
            this.totalPriceColumn.ToolTip = "回单编号";
            this.totalPriceColumn.Visible = true;
            this.totalPriceColumn.Width = 97;
            // 
            // discountColumn
            // 
            this.discountColumn.AppearanceCell.Options.UseTextOptions = true;
            this.discountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.discountColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.discountColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.discountColumn.Caption = "揽件人";
            this.discountColumn.FieldName = "TAKE_MAN";
            this.discountColumn.Name = "dbTAKE_MAN";
            this.discountColumn.ToolTip = "揽件人";
            this.discountColumn.Visible = true;
            this.discountColumn.Width = 76;
            // 
            // taxColumn
            // 
            this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.taxColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.taxColumn.Caption = "备注";
            this.taxColumn.FieldName = "REMARK";
            this.taxColumn.Name = "dbRemark";
            this.taxColumn.ToolTip = "备注";
            this.taxColumn.Visible = true;
            this.taxColumn.Width = 93;
            // 
            // receiverBand
            // 
            this.receiverBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiverBand.Caption = "短信通知寄件人";
            this.receiverBand.Columns.Add(this.sourceColumn);
            this.receiverBand.MinWidth = 100;
            this.receiverBand.Name = "gridBand5";
            this.receiverBand.Width = 100;
            // 
            // sourceColumn
            // 
            this.sourceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sourceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sourceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sourceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sourceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sourceColumn.Caption = "签收";
            this.sourceColumn.ColumnEdit = this.checkEditRepository;
            this.sourceColumn.FieldName = "SEND_SIGN_TYPE";
            this.sourceColumn.Name = "dbSEND_SIGN_TYPE";
            this.sourceColumn.OptionsColumn.ReadOnly = true;
            this.sourceColumn.ToolTip = "签收发寄件人";
            this.sourceColumn.Visible = true;
            this.sourceColumn.Width = 50;
            // 
            // senderBand
            // 
            this.senderBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.senderBand.Caption = "短信通知收件人";
            this.senderBand.Columns.Add(this.batchColumn);
            this.senderBand.Columns.Add(this.errorColumn);
            this.senderBand.MinWidth = 200;
            this.senderBand.Name = "gridBand6";
            this.senderBand.Width = 200;
            // 
            // batchColumn
            // 
            this.batchColumn.AppearanceCell.Options.UseTextOptions = true;
            this.batchColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.batchColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.batchColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.batchColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.batchColumn.Caption = "揽件";
            this.batchColumn.ColumnEdit = this.checkEditRepository;
            this.batchColumn.FieldName = "DISP_RECEIVE_TYPE";
            this.batchColumn.Name = "dbDISP_RECEIVE_TYPE";
            this.batchColumn.OptionsColumn.ReadOnly = true;
            this.batchColumn.ToolTip = "揽件发收件人";
            this.batchColumn.Visible = true;
            this.batchColumn.Width = 48;
            // 
            // errorColumn
            // 
            this.errorColumn.AppearanceCell.Options.UseTextOptions = true;
            this.errorColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.errorColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.errorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.errorColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.errorColumn.Caption = "派件";
            this.errorColumn.ColumnEdit = this.checkEditRepository;
            this.errorColumn.FieldName = "DISP_DISPA_TYPE";
            this.errorColumn.Name = "dbDISP_DISPA_TYPE";
            this.errorColumn.OptionsColumn.ReadOnly = true;
            this.errorColumn.ToolTip = "派件发收件人";
            this.errorColumn.Visible = true;
            this.errorColumn.Width = 50;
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
