/*
 * Builds the whole window for pasting Taobao waybill numbers and reviewing the bills pulled for
 * them. On the left is a large memo for the codes. On the right are a progress bar, a status strip
 * with counters and a thread-count picker, and a banded grid whose columns bind to data-source
 * fields by the FieldName strings set here, such as BILL_CODE and RECEIVE_PHONE. Every control is
 * first constructed, then put into an initializing state and configured and parented, then
 * released with EndInit and ResumeLayout in matching order. The eight toolbar buttons, the memo's
 * key-up, the grid's indicator drawing, editor opening, display text and mouse-down, and form
 * closing are all routed to handler methods of the partial class, which can only use these fields
 * after this method has assigned them.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit.UI;
using DotNet.WinForm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
	public partial class FrmImportTaoBaoData : BaseForm
	{
		/// <summary>
		/// Creates and configures every control of the form in one pass and assigns the component
		/// fields the rest of the class works with. The steps follow the usual designer order:
		/// construct each object, call BeginInit and SuspendLayout, set properties and parents,
		/// then call EndInit and ResumeLayout in the same sequence so that batched settings are
		/// applied only once everything is in place.
		/// </summary>
		private void BuildFormLayout()
		{
			// components is the container that owns the BarManager and the ToolTipController
			// created with it below, so disposing the container disposes both of them.
			this.components = new Container();
			// The tooltip pieces are locals because nothing needs them after they are attached to
			// the memo's SuperTip further down.
			SuperToolTip superToolTip = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem = new ToolTipTitleItem();
			ToolTipItem toolTipItem = new ToolTipItem();
			// One shared in-place check editor; the three SMS notification columns all set their
			// ColumnEdit to it, so any change to its settings affects all three columns at once.
			this.checkEditRepository = new RepositoryItemCheckEdit();
			this.mainBar = new Bar();
			this.secondaryBar = new Bar();
			this.customBar = new Bar();
			this.pageBar = new Bar();
			this.topDockControl = new BarDockControl();
			this.bottomDockControl = new BarDockControl();
			this.leftDockControl = new BarDockControl();
			this.saveLocalButton = new BarButtonItem();
			this.extractButton = new BarButtonItem();
			this.footerBar = new Bar();
			this.closeButton = new BarButtonItem();
			this.deleteButton = new BarButtonItem();
			this.selectAllButton = new BarButtonItem();
			this.clearInputButton = new BarButtonItem();
			this.exportExcelButton = new BarButtonItem();
			this.fullScreenItem = new BarButtonItem();
			// The bar manager is created before its dock controls and buttons are registered with
			// it. Those objects already exist at this point and are handed to it later through
			// DockControls.Add and Items.AddRange.
			this.barManager = new BarManager(this.components);
			this.rightDockControl = new BarDockControl();
			this.tableToolbar = new TablesBar();
			this.headerFooterToolbar = new HeaderFooterBar();
			this.illustrationsToolbar = new IllustrationsBar();
			this.mainSplitter = new SplitContainerControl();
			this.billCodeMemo = new MemoEdit();
			this.topPanel = new PanelControl();
			this.billGrid = new GridControl();
			this.billGridView = new BandedGridView();
			this.RemarkBand = new GridBand();
			this.BillColumn01 = new BandedGridColumn();
			this.BillColumn02 = new BandedGridColumn();
			this.BillColumn03 = new BandedGridColumn();
			this.BillColumn04 = new BandedGridColumn();
			this.CheckColumn = new BandedGridColumn();
			this.ContentBand = new GridBand();
			this.BillColumn05 = new BandedGridColumn();
			this.BillColumn06 = new BandedGridColumn();
			this.BillColumn07 = new BandedGridColumn();
			this.BillColumn08 = new BandedGridColumn();
			this.BillColumn09 = new BandedGridColumn();
			this.BillColumn10 = new BandedGridColumn();
			this.ServiceBand = new GridBand();
			this.BillColumn11 = new BandedGridColumn();
			this.BillColumn12 = new BandedGridColumn();
			this.BillColumn13 = new BandedGridColumn();
			this.BillColumn14 = new BandedGridColumn();
			this.BillColumn15 = new BandedGridColumn();
			this.BillColumn16 = new BandedGridColumn();
			this.AddressBand = new GridBand();
			this.BillColumn17 = new BandedGridColumn();
			this.BillColumn18 = new BandedGridColumn();
			this.BillColumn19 = new BandedGridColumn();
			this.BillColumn20 = new BandedGridColumn();
			this.BillColumn21 = new BandedGridColumn();
			this.BillColumn22 = new BandedGridColumn();
			this.BillColumn23 = new BandedGridColumn();
			this.BillColumn24 = new BandedGridColumn();
			this.BillColumn25 = new BandedGridColumn();
			this.BillColumn26 = new BandedGridColumn();
			this.ReceiverBand = new GridBand();
			this.BillColumn27 = new BandedGridColumn();
			this.SenderBand = new GridBand();
			this.BillColumn28 = new BandedGridColumn();
			this.BillColumn29 = new BandedGridColumn();
			this.gridView = new GridView();
			this.bottomPanel = new PanelControl();
			this.remainingLabel = new LabelControl();
			this.hintTextLabel = new LabelControl();
			this.senderComboBox = new ComboBoxEdit();
			this.errorCountLabel = new LabelControl();
			this.elapsedLabel2 = new LabelControl();
			this.elapsedLabel = new Label();
			this.countLabel = new LabelControl();
			this.statusLabel = new LabelControl();
			this.progressBar = new ProgressBar();
			// Created in the same components container as the bar manager, so it shares that
			// container's lifetime.
			this.validationTipController = new ToolTipController(this.components);
			((ISupportInitialize)this.checkEditRepository).BeginInit();
			((ISupportInitialize)this.barManager).BeginInit();
			((ISupportInitialize)this.mainSplitter).BeginInit();
			// Layout is suspended on the splitter, both panels and the form before children are
			// added and resized, so each change below does not trigger its own layout pass; every
			// suspended control is resumed at the end.
			this.mainSplitter.SuspendLayout();
			((ISupportInitialize)this.billCodeMemo.Properties).BeginInit();
			((ISupportInitialize)this.topPanel).BeginInit();
			this.topPanel.SuspendLayout();
			((ISupportInitialize)this.billGrid).BeginInit();
			((ISupportInitialize)this.billGridView).BeginInit();
			((ISupportInitialize)this.gridView).BeginInit();
			((ISupportInitialize)this.bottomPanel).BeginInit();
			this.bottomPanel.SuspendLayout();
			((ISupportInitialize)this.senderComboBox.Properties).BeginInit();
			// The form itself is suspended last and resumed last, after every child has finished
			// its EndInit.
			this.SuspendLayout();
			// AutoHeight false keeps the check box from enlarging the row height. The box compares
			// the cell value with these strings: a cell holding "1" shows checked and one holding
			// "0" shows unchecked. ReadOnly stops a click from toggling the stored value.
			this.checkEditRepository.AutoHeight = false;
			this.checkEditRepository.Name = "repositoryItemCheckEdit1";
			this.checkEditRepository.ReadOnly = true;
			this.checkEditRepository.ValueChecked = "1";
			this.checkEditRepository.ValueUnchecked = "0";
			this.mainBar.BarName = "Tools";
			this.mainBar.DockCol = 0;
			this.mainBar.DockRow = 0;
			this.mainBar.DockStyle = BarDockStyle.Top;
			this.mainBar.Text = "Tools";
			this.secondaryBar.BarName = "Tools";
			this.secondaryBar.DockCol = 0;
			this.secondaryBar.DockRow = 0;
			this.secondaryBar.DockStyle = BarDockStyle.Top;
			this.secondaryBar.Text = "Tools";
			this.customBar.BarName = "Tools";
			this.customBar.DockCol = 0;
			this.customBar.DockRow = 0;
			this.customBar.DockStyle = BarDockStyle.Top;
			this.customBar.OptionsBar.UseWholeRow = true;
			this.customBar.Text = "Tools";
			this.pageBar.BarName = "Tools";
			this.pageBar.DockCol = 0;
			this.pageBar.DockRow = 0;
			this.pageBar.DockStyle = BarDockStyle.Top;
			this.pageBar.OptionsBar.UseWholeRow = true;
			this.pageBar.Text = "Tools";
			// The four BarDockControl instances are the edges into which the bar manager can dock
			// bars. CausesValidation false lets a toolbar click go through without first raising
			// validation on the control that has focus. The one in topDockControl is docked to the
			// form's right edge at x 1008 with zero width, so it takes no room until a bar is
			// placed in it.
			this.topDockControl.CausesValidation = false;
			this.topDockControl.Dock = DockStyle.Right;
			this.topDockControl.Location = new Point(1008, 31);
			this.topDockControl.Size = new Size(0, 698);
			// Docked to the bottom at y 729, the full client height, with zero height, so it adds
			// nothing to the layout while empty.
			this.bottomDockControl.CausesValidation = false;
			this.bottomDockControl.Dock = DockStyle.Bottom;
			this.bottomDockControl.Location = new Point(0, 729);
			this.bottomDockControl.Size = new Size(1008, 0);
			// Docked to the top with height 31, this is the only dock control with a nonzero size.
			// The splitter below therefore starts at y 31 and is 698 tall, which is the 729-pixel
			// client height minus 31.
			this.leftDockControl.CausesValidation = false;
			this.leftDockControl.Dock = DockStyle.Top;
			this.leftDockControl.Location = new Point(0, 0);
			this.leftDockControl.Size = new Size(1008, 31);
			// Captioned as saving locally, this button raises ImportTaoBaoBills when clicked. Id
			// values must be unique within one bar manager, and the eight buttons here use 0
			// through 7.
			this.saveLocalButton.Caption = "保存本地";
			this.saveLocalButton.Glyph = GetOkIcon();
			this.saveLocalButton.Id = 1;
			this.saveLocalButton.Name = "btnSave";
			this.saveLocalButton.ItemClick += new ItemClickEventHandler(this.ImportTaoBaoBills);
			// Captioned as extracting Taobao waybill information, this button raises
			// ImportBillCodes, and its Id is 0.
			this.extractButton.Caption = "提取淘宝运单信息";
			this.extractButton.Glyph = GetArrowUpIcon();
			this.extractButton.Id = 0;
			this.extractButton.Name = "btnExtract";
			this.extractButton.ItemClick += new ItemClickEventHandler(this.ImportBillCodes);
			// footerBar is the only bar added to the manager's Bars, so its links make up the
			// entire toolbar. The order of the links, not the Items order or the Id values, sets
			// the left-to-right button order, from the clear-codes button to full screen.
			// CaptionGlyph makes each button show both its text and its image; every link after
			// the first also passes the extra constructor arguments shown.
			this.footerBar.BarName = "Tools";
			this.footerBar.DockCol = 0;
			this.footerBar.DockRow = 0;
			this.footerBar.DockStyle = BarDockStyle.Top;
			this.footerBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.closeButton, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.deleteButton, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.extractButton, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.selectAllButton, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.clearInputButton, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.saveLocalButton, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.exportExcelButton, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.fullScreenItem, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph)
			});
			// AllowQuickCustomization false removes the bar's customization drop-down, so users
			// cannot add or hide buttons. UseWholeRow stretches the bar across its entire dock
			// row.
			this.footerBar.OptionsBar.AllowQuickCustomization = false;
			this.footerBar.OptionsBar.UseWholeRow = true;
			this.footerBar.Text = "Tools";
			// Captioned as clearing the bill codes, this button calls ClearInput, and it is the
			// first link on the toolbar.
			this.closeButton.Caption = "清除单号";
			this.closeButton.Glyph = GetShapeSquareDeleteIcon();
			this.closeButton.Id = 4;
			this.closeButton.Name = "btnBillClear";
			this.closeButton.ItemClick += new ItemClickEventHandler(this.ClearInput);
			// Captioned as checking for erroneous bill codes, this button is wired to
			// ImportButtonClick.
			this.deleteButton.Caption = "检查错误单号";
			this.deleteButton.Glyph = GetBulletErrorIcon();
			this.deleteButton.Id = 7;
			this.deleteButton.Name = "btnFiltErrorBill";
			this.deleteButton.ItemClick += new ItemClickEventHandler(this.ImportButtonClick);
			// Captioned as stop, this button is wired to StopImportClick.
			this.selectAllButton.Caption = "停止";
			this.selectAllButton.Glyph = GetStopIcon();
			this.selectAllButton.Id = 6;
			this.selectAllButton.Name = "btnStop";
			this.selectAllButton.ItemClick += new ItemClickEventHandler(this.StopImportClick);
			// Captioned as clearing the table data, this button is wired to ClearGridData, which
			// is separate from ClearInput above.
			this.clearInputButton.Caption = "清空表格数据";
			this.clearInputButton.Glyph = GetPageCancelIcon();
			this.clearInputButton.Id = 5;
			this.clearInputButton.Name = "btnClear";
			this.clearInputButton.ItemClick += new ItemClickEventHandler(this.ClearGridData);
			// Captioned as exporting to Excel, this button is wired to ExportGridData.
			this.exportExcelButton.Caption = "导出Excel";
			this.exportExcelButton.Glyph = GetPageExcelIcon();
			this.exportExcelButton.Id = 2;
			this.exportExcelButton.Name = "btnExportExcel";
			this.exportExcelButton.ItemClick += new ItemClickEventHandler(this.ExportGridData);
			// Captioned as full screen, this button is wired to ToggleFullScreen and is the last
			// link on the toolbar.
			this.fullScreenItem.Caption = "全屏";
			this.fullScreenItem.Glyph = GetFullScreenIcon();
			this.fullScreenItem.Id = 3;
			this.fullScreenItem.Name = "btnFullScreen";
			this.fullScreenItem.ItemClick += new ItemClickEventHandler(this.ToggleFullScreen);
			// Registering only footerBar means the bar manager creates and shows that one toolbar,
			// in the dock control matching its Top dock style.
			this.barManager.Bars.AddRange(new Bar[]
			{
				this.footerBar
			});
			// All four dock controls are registered, including the zero-size ones, so a bar moved
			// to any edge has a place to go.
			this.barManager.DockControls.Add(this.leftDockControl);
			this.barManager.DockControls.Add(this.bottomDockControl);
			this.barManager.DockControls.Add(this.rightDockControl);
			this.barManager.DockControls.Add(this.topDockControl);
			// Attaches the manager to this form, which is where it hosts its dock controls and
			// handles keyboard shortcuts for the items.
			this.barManager.Form = this;
			// An item has to be in the manager's Items before a bar can link to it. This array
			// holds the same eight buttons as the links, in a different order that has no visual
			// effect.
			this.barManager.Items.AddRange(new BarItem[]
			{
				this.extractButton,
				this.saveLocalButton,
				this.exportExcelButton,
				this.fullScreenItem,
				this.closeButton,
				this.clearInputButton,
				this.selectAllButton,
				this.deleteButton
			});
			// MaxItemId is one past the highest Id in use, which is 7. An item the manager adds
			// later therefore receives Id 8 and cannot collide with an existing button.
			this.barManager.MaxItemId = 8;
			// Docked to the form's left edge at x 0 from y 31 with zero width, so, like the
			// right-hand one, it takes no room while empty.
			this.rightDockControl.CausesValidation = false;
			this.rightDockControl.Dock = DockStyle.Left;
			this.rightDockControl.Location = new Point(0, 31);
			this.rightDockControl.Size = new Size(0, 698);
			this.tableToolbar.BarName = "";
			this.tableToolbar.Control = null;
			this.tableToolbar.DockCol = 2;
			this.tableToolbar.DockRow = 1;
			this.tableToolbar.DockStyle = BarDockStyle.Top;
			this.tableToolbar.Text = "";
			this.headerFooterToolbar.BarName = "";
			this.headerFooterToolbar.Control = null;
			this.headerFooterToolbar.DockCol = 0;
			this.headerFooterToolbar.DockRow = 2;
			this.headerFooterToolbar.DockStyle = BarDockStyle.Top;
			this.headerFooterToolbar.Text = "";
			this.illustrationsToolbar.BarName = "";
			this.illustrationsToolbar.Control = null;
			this.illustrationsToolbar.DockCol = 0;
			this.illustrationsToolbar.DockRow = 1;
			this.illustrationsToolbar.DockStyle = BarDockStyle.Top;
			this.illustrationsToolbar.Text = "";
			// Fills the client area below the 31-pixel top dock control. Panel1 holds only the
			// memo, and Panel2 stacks the grid panel, the status strip and the progress bar.
			// SplitterPosition 281 matches the memo's width, and 1008 − 281 − 722 leaves 5 pixels
			// for the splitter bar between the panels.
			this.mainSplitter.Dock = DockStyle.Fill;
			this.mainSplitter.Location = new Point(0, 31);
			this.mainSplitter.Name = "spcContainer";
			this.mainSplitter.Panel1.Controls.Add(this.billCodeMemo);
			// WinForms docks a container's children in reverse order of addition. The progressBar,
			// added last, is placed first at the top (y 0, height 14), then bottomPanel below it
			// (y 14, height 29). topPanel's Fill gets the rest from y 43, which is 698 − 14 − 29 =
			// 655 pixels high, matching the Location and Size values set on each.
			this.mainSplitter.Panel2.Controls.Add(this.topPanel);
			this.mainSplitter.Panel2.Controls.Add(this.bottomPanel);
			this.mainSplitter.Panel2.Controls.Add(this.progressBar);
			this.mainSplitter.Panel2.Text = "Panel2";
			this.mainSplitter.Size = new Size(1008, 698);
			this.mainSplitter.SplitterPosition = 281;
			this.mainSplitter.TabIndex = 5;
			// AllowDrop lets the memo receive dragged text. Fill makes it occupy all of Panel1, so
			// its 281 × 698 size follows the splitter.
			this.billCodeMemo.AllowDrop = true;
			this.billCodeMemo.Dock = DockStyle.Fill;
			// EditValue starts as an empty string rather than null.
			// NullValuePromptShowForEmptyValue below is what makes the placeholder appear for this
			// empty string as well as for null.
			this.billCodeMemo.EditValue = "";
			this.billCodeMemo.Location = new Point(0, 0);
			this.billCodeMemo.Name = "txtBills";
			// The memo uses a large 26.25-point Tahoma font. UseFont must be true for this font to
			// replace the default appearance.
			this.billCodeMemo.Properties.Appearance.Font = new Font("Tahoma", 26.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.billCodeMemo.Properties.Appearance.Options.UseFont = true;
			// Caps the text at 14000 characters. Set against the 1000-code limit stated in the
			// prompt, that averages 14 characters per code.
			this.billCodeMemo.Properties.MaxLength = 14000;
			this.billCodeMemo.Properties.NullValuePrompt = "一次最多提取1000个运单号";
			this.billCodeMemo.Properties.NullValuePromptShowForEmptyValue = true;
			this.billCodeMemo.Properties.ScrollBars = ScrollBars.Both;
			this.billCodeMemo.Size = new Size(281, 698);
			// The hover tooltip combines a bold title item with a text item indented 6 pixels that
			// repeats the 1000-code limit. Both are added to one SuperToolTip and attached through
			// SuperTip.
			toolTipTitleItem.Text = "系统提醒";
			toolTipItem.LeftIndent = 6;
			toolTipItem.Text = "一次提取最多1000条淘宝运单号！";
			superToolTip.Items.Add(toolTipTitleItem);
			superToolTip.Items.Add(toolTipItem);
			this.billCodeMemo.SuperTip = superToolTip;
			this.billCodeMemo.TabIndex = 800;
			// BillCodeMemo_KeyUp runs each time a key is released while the memo has focus. The
			// form's TabIndex values are not contiguous, so 800 only affects tab ordering relative
			// to its siblings in Panel1.
			this.billCodeMemo.KeyUp += new KeyEventHandler(this.BillCodeMemo_KeyUp);
			// topPanel holds just the grid and takes Panel2's leftover space. Its Location (0, 43)
			// and Size 722 × 655 are the values the docking trace above produces.
			this.topPanel.Controls.Add(this.billGrid);
			this.topPanel.Dock = DockStyle.Fill;
			this.topPanel.Location = new Point(0, 43);
			this.topPanel.Name = "panelControl1";
			this.topPanel.Size = new Size(722, 655);
			this.topPanel.TabIndex = 63;
			// Inside the 722 × 655 panel, the grid at (2, 2) with size 718 × 651 leaves a 2-pixel
			// border on every side. UseDefaultLookAndFeel false makes the grid use its own
			// LookAndFeel settings instead of the application-wide default.
			this.billGrid.Dock = DockStyle.Fill;
			this.billGrid.Location = new Point(2, 2);
			this.billGrid.LookAndFeel.UseDefaultLookAndFeel = false;
			// The MainView is the view the control displays. ViewCollection registers both views
			// with the control, and gridView is not used as its MainView.
			this.billGrid.MainView = this.billGridView;
			this.billGrid.Margin = new Padding(3, 5, 3, 5);
			this.billGrid.Name = "dgvBill";
			this.billGrid.Size = new Size(718, 651);
			this.billGrid.TabIndex = 57;
			this.billGrid.UseEmbeddedNavigator = false;
			this.billGrid.ViewCollection.AddRange(new BaseView[]
			{
				this.billGridView,
				this.gridView
			});
			// The Use… option flags make the bold 9-point font, the GetHeaderPanelColor color and
			// the centered alignment apply to every column header in place of the skin defaults.
			this.billGridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.billGridView.Appearance.HeaderPanel.ForeColor = GetHeaderPanelColor();
			this.billGridView.Appearance.HeaderPanel.Options.UseFont = true;
			this.billGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.billGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.billGridView.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
			this.billGridView.Appearance.HeaderPanel.TextOptions.VAlignment = VertAlignment.Center;
			// Bands appear left to right in this order. Only RemarkBand is fixed on the left, so
			// the other five scroll horizontally behind it.
			this.billGridView.Bands.AddRange(new GridBand[]
			{
				this.RemarkBand,
				this.ContentBand,
				this.ServiceBand,
				this.AddressBand,
				this.ReceiverBand,
				this.SenderBand
			});
			// The view's Columns collection lists all 30 columns. Its order differs from the
			// bands' order; for example, BillColumn20 precedes BillColumn19, and BillColumn18 is
			// near the end. Within each band, the on-screen order follows that band's own
			// Columns.Add sequence further down.
			this.billGridView.Columns.AddRange(new BandedGridColumn[]
			{
				this.BillColumn01,
				this.BillColumn02,
				this.BillColumn03,
				this.BillColumn04,
				this.CheckColumn,
				this.BillColumn05,
				this.BillColumn06,
				this.BillColumn07,
				this.BillColumn08,
				this.BillColumn09,
				this.BillColumn10,
				this.BillColumn11,
				this.BillColumn12,
				this.BillColumn13,
				this.BillColumn14,
				this.BillColumn15,
				this.BillColumn16,
				this.BillColumn17,
				this.BillColumn20,
				this.BillColumn19,
				this.BillColumn21,
				this.BillColumn22,
				this.BillColumn23,
				this.BillColumn24,
				this.BillColumn25,
				this.BillColumn27,
				this.BillColumn28,
				this.BillColumn29,
				this.BillColumn18,
				this.BillColumn26
			});
			// Sets the screen position and size at which the column customization window opens.
			this.billGridView.CustomizationFormBounds = new Rectangle(1018, 440, 220, 211);
			this.billGridView.GridControl = this.billGrid;
			// The group panel above the headers shows this instruction text. It says that the
			// sender and receiver names, phones and province, city and district are required, and
			// that empty cells can be clicked to edit them.
			this.billGridView.GroupPanelText = "发件和收件人姓名，电话，省市区必填，请认真核对，点击空白单元格进行编辑（可直接点击发件或收件人和发件或收件人电话）";
			// Widens the row indicator column to 40 pixels. Painting of that column is routed to
			// BillGridView_CustomDrawRowIndicator.
			this.billGridView.IndicatorWidth = 40;
			this.billGridView.Name = "bgvBill";
			// With CellSelect, users can select blocks of individual cells instead of whole rows,
			// so the view tracks the selection per cell rather than per row.
			this.billGridView.OptionsSelection.MultiSelect = true;
			this.billGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
			// The footer must be shown for the Count and Sum summaries attached to the columns
			// below to be displayed.
			this.billGridView.OptionsView.ShowFooter = true;
			this.billGridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.BillGridView_CustomDrawRowIndicator);
			// ShowingEditor passes a CancelEventArgs. When ValidateBillData sets Cancel, the cell
			// does not enter edit mode, so whether a cell can be edited depends on that handler as
			// well as on the columns' ReadOnly flags.
			this.billGridView.ShowingEditor += new CancelEventHandler(this.ValidateBillData);
			// CustomColumnDisplayText is raised for cells of every column. It lets
			// OrderTypeDisplayText change the text shown without changing the stored value.
			this.billGridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.OrderTypeDisplayText);
			this.billGridView.MouseDown += new MouseEventHandler(this.OnGridMouseDown);
			// Captioned basic information, this band is fixed on the left. Its width of 395 equals
			// 107 + 107 + 116 + 65, the widths of its four visible columns. MinWidth 330 is the
			// smallest width the user can drag it to.
			this.RemarkBand.AppearanceHeader.Options.UseTextOptions = true;
			this.RemarkBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.RemarkBand.Caption = "基本信息";
			this.RemarkBand.Columns.Add(this.BillColumn01);
			this.RemarkBand.Columns.Add(this.BillColumn02);
			this.RemarkBand.Columns.Add(this.BillColumn03);
			this.RemarkBand.Columns.Add(this.BillColumn04);
			this.RemarkBand.Columns.Add(this.CheckColumn);
			this.RemarkBand.Fixed = FixedStyle.Left;
			this.RemarkBand.MinWidth = 330;
			this.RemarkBand.Name = "gridBand1";
			this.RemarkBand.Width = 395;
			// The ID column is read-only and belongs to RemarkBand, but its Visible is never set
			// to true, so it starts hidden despite having a width of 20.
			this.BillColumn01.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn01.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn01.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn01.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn01.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn01.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn01.Caption = "序号";
			this.BillColumn01.FieldName = "ID";
			this.BillColumn01.Name = "dbID";
			this.BillColumn01.OptionsColumn.ReadOnly = true;
			this.BillColumn01.Width = 20;
			this.BillColumn02.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn02.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn02.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn02.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn02.Caption = "运单编号";
			this.BillColumn02.FieldName = "BILL_CODE";
			this.BillColumn02.Name = "dbBILL_CODE";
			// Count summary on the bill code field. With 250 rows in the view, the footer cell
			// reads 小计:250, because {0} is replaced by the count.
			this.BillColumn02.Summary.AddRange(new GridSummaryItem[]
			{
				new GridColumnSummaryItem(SummaryItemType.Count, "BILL_CODE", "小计:{0}")
			});
			this.BillColumn02.Visible = true;
			this.BillColumn02.Width = 107;
			this.BillColumn03.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn03.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn03.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn03.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn03.Caption = "寄件时间";
			// Formats DateTime values as yyyy-MM-dd, so the footer and cells drop the time of day.
			// This affects only the displayed text, not the stored value.
			this.BillColumn03.DisplayFormat.FormatString = "yyyy-MM-dd";
			this.BillColumn03.DisplayFormat.FormatType = FormatType.DateTime;
			this.BillColumn03.FieldName = "SEND_DATE";
			this.BillColumn03.Name = "dbSEND_DATE";
			this.BillColumn03.ToolTip = "寄件时间";
			this.BillColumn03.Visible = true;
			this.BillColumn03.Width = 107;
			this.BillColumn04.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn04.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn04.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn04.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			// Shows the sending site field, centered in both the cell and the header.
			this.BillColumn04.Caption = "寄件网点";
			this.BillColumn04.FieldName = "SEND_SITE";
			this.BillColumn04.Name = "dbSEND_SITE";
			this.BillColumn04.ToolTip = "寄件网点";
			this.BillColumn04.Visible = true;
			this.BillColumn04.Width = 116;
			this.CheckColumn.AppearanceCell.Options.UseTextOptions = true;
			this.CheckColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.CheckColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.CheckColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			// No editor or format is set for ORDER_TYPE. What this column shows is the raw field
			// unless the OrderTypeDisplayText handler replaces the text.
			this.CheckColumn.Caption = "订单类型";
			this.CheckColumn.FieldName = "ORDER_TYPE";
			this.CheckColumn.Name = "dbORDER_TYPE";
			this.CheckColumn.Visible = true;
			this.CheckColumn.Width = 65;
			// Captioned as sender information, this band holds the six sender columns. It is not
			// fixed, so it scrolls with the rest, and its width and MinWidth are both 520.
			this.ContentBand.AppearanceHeader.Options.UseTextOptions = true;
			this.ContentBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.ContentBand.Caption = "寄件人信息";
			this.ContentBand.Columns.Add(this.BillColumn05);
			this.ContentBand.Columns.Add(this.BillColumn06);
			this.ContentBand.Columns.Add(this.BillColumn07);
			this.ContentBand.Columns.Add(this.BillColumn08);
			this.ContentBand.Columns.Add(this.BillColumn09);
			this.ContentBand.Columns.Add(this.BillColumn10);
			this.ContentBand.MinWidth = 520;
			this.ContentBand.Name = "gridBand2";
			this.ContentBand.Width = 520;
			// The bold header colored by GetRequiredFieldColor marks a required field. Sender
			// name, sender phone, receiver name and receiver phone are the only four columns
			// styled this way.
			this.BillColumn05.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn05.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn05.AppearanceHeader.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.BillColumn05.AppearanceHeader.ForeColor = GetRequiredFieldColor();
			this.BillColumn05.AppearanceHeader.Options.UseFont = true;
			this.BillColumn05.AppearanceHeader.Options.UseForeColor = true;
			this.BillColumn05.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn05.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn05.Caption = "寄件人";
			this.BillColumn05.FieldName = "SEND_MAN";
			this.BillColumn05.Name = "dbSEND_MAN";
			this.BillColumn05.ToolTip = "寄件人";
			this.BillColumn05.Visible = true;
			this.BillColumn05.Width = 55;
			this.BillColumn06.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn06.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn06.AppearanceHeader.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.BillColumn06.AppearanceHeader.ForeColor = GetRequiredFieldColor();
			this.BillColumn06.AppearanceHeader.Options.UseFont = true;
			this.BillColumn06.AppearanceHeader.Options.UseForeColor = true;
			this.BillColumn06.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn06.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn06.Caption = "寄件电话";
			this.BillColumn06.FieldName = "SEND_PHONE";
			this.BillColumn06.Name = "dbSEND_PHONE";
			this.BillColumn06.ToolTip = "寄件电话";
			this.BillColumn06.Visible = true;
			this.BillColumn06.Width = 119;
			// The sender province, city and county columns are each 54 pixels wide, and only their
			// header tooltips say which party they belong to.
			this.BillColumn07.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn07.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn07.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn07.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn07.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn07.Caption = "省份";
			this.BillColumn07.FieldName = "SEND_PROVINCE";
			this.BillColumn07.Name = "dbSEND_PROVINCE";
			this.BillColumn07.ToolTip = "寄件省份";
			this.BillColumn07.Visible = true;
			this.BillColumn07.Width = 54;
			this.BillColumn08.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn08.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn08.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn08.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn08.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn08.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn08.Caption = "城市";
			this.BillColumn08.FieldName = "SEND_CITY";
			this.BillColumn08.Name = "dbSEND_CITY";
			this.BillColumn08.ToolTip = "寄件城市";
			this.BillColumn08.Visible = true;
			this.BillColumn08.Width = 54;
			this.BillColumn09.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn09.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn09.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn09.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn09.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn09.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn09.Caption = "区县";
			this.BillColumn09.FieldName = "SEND_COUNTY";
			this.BillColumn09.Name = "dbSEND_COUNTY";
			this.BillColumn09.ToolTip = "寄件区县";
			this.BillColumn09.Visible = true;
			this.BillColumn09.Width = 54;
			// Shows the sender's detailed address from LOAD_DEPARTURE. No appearance overrides are
			// set, so it keeps the view's default alignment. At 182 pixels it is the widest column
			// in its band.
			this.BillColumn10.Caption = "详细地址";
			this.BillColumn10.FieldName = "LOAD_DEPARTURE";
			this.BillColumn10.Name = "dbLOAD_DEPARTURE";
			this.BillColumn10.ToolTip = "寄件详细地址";
			this.BillColumn10.Visible = true;
			this.BillColumn10.Width = 182;
			// Captioned as receiver information, this band's width of 520 equals 61 + 116 + 61 +
			// 61 + 73 + 148, the widths of its six columns.
			this.ServiceBand.AppearanceHeader.Options.UseTextOptions = true;
			this.ServiceBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.ServiceBand.Caption = "收件人信息";
			this.ServiceBand.Columns.Add(this.BillColumn11);
			this.ServiceBand.Columns.Add(this.BillColumn12);
			this.ServiceBand.Columns.Add(this.BillColumn13);
			this.ServiceBand.Columns.Add(this.BillColumn14);
			this.ServiceBand.Columns.Add(this.BillColumn15);
			this.ServiceBand.Columns.Add(this.BillColumn16);
			this.ServiceBand.MinWidth = 520;
			this.ServiceBand.Name = "gridBand3";
			this.ServiceBand.Width = 520;
			this.BillColumn11.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn11.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn11.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn11.AppearanceHeader.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.BillColumn11.AppearanceHeader.ForeColor = GetRequiredFieldColor();
			this.BillColumn11.AppearanceHeader.Options.UseFont = true;
			this.BillColumn11.AppearanceHeader.Options.UseForeColor = true;
			this.BillColumn11.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn11.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn11.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn11.Caption = "收件人";
			this.BillColumn11.FieldName = "RECEIVE_MAN";
			this.BillColumn11.Name = "dbRECEIVE_MAN";
			// The tooltip states that receiver details are mandatory for Taobao, matching the
			// required-field header styling.
			this.BillColumn11.ToolTip = "淘宝收件人信息必填";
			this.BillColumn11.Visible = true;
			this.BillColumn11.Width = 61;
			this.BillColumn12.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn12.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn12.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn12.AppearanceHeader.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.BillColumn12.AppearanceHeader.ForeColor = GetRequiredFieldColor();
			this.BillColumn12.AppearanceHeader.Options.UseFont = true;
			this.BillColumn12.AppearanceHeader.Options.UseForeColor = true;
			this.BillColumn12.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn12.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn12.Caption = "收件电话";
			this.BillColumn12.FieldName = "RECEIVE_PHONE";
			this.BillColumn12.Name = "dbRECEIVE_PHONE";
			this.BillColumn12.ToolTip = "淘宝收件电话信息必填";
			this.BillColumn12.Visible = true;
			this.BillColumn12.Width = 116;
			this.BillColumn13.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn13.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn13.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn13.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn13.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn13.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn13.Caption = "省份";
			this.BillColumn13.FieldName = "RECEIVE_PROVINCE";
			this.BillColumn13.Name = "dbRECEIVE_PROVINCE";
			this.BillColumn13.ToolTip = "收件省份";
			this.BillColumn13.Visible = true;
			this.BillColumn13.Width = 61;
			this.BillColumn14.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn14.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn14.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn14.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn14.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn14.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn14.Caption = "城市";
			this.BillColumn14.FieldName = "RECEIVE_CITY";
			this.BillColumn14.Name = "dbRECEIVE_CITY";
			this.BillColumn14.ToolTip = "收件城市";
			this.BillColumn14.Visible = true;
			this.BillColumn14.Width = 61;
			this.BillColumn15.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn15.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn15.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn15.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn15.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn15.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn15.Caption = "区县";
			this.BillColumn15.FieldName = "RECEIVE_COUNTY";
			this.BillColumn15.Name = "dbRECEIVE_COUNTY";
			this.BillColumn15.ToolTip = "收件区县";
			this.BillColumn15.Visible = true;
			this.BillColumn15.Width = 73;
			// Shows the receiver's detailed address from LOAD_DESTINATION, with only a caption,
			// tooltip and width set.
			this.BillColumn16.Caption = "详细地址";
			this.BillColumn16.FieldName = "LOAD_DESTINATION";
			this.BillColumn16.Name = "dbLOAD_DESTINATION";
			this.BillColumn16.ToolTip = "收件详细地址";
			this.BillColumn16.Visible = true;
			this.BillColumn16.Width = 148;
			// Captioned other, this band holds ten columns. Those with a set width sum to 66 + 69
			// + 83 + 91 + 97 + 76 + 93 = 575, which leaves 225 of the band's 800 for INER_NUM,
			// STORE_PRICE and TRAN_FEE, the three columns given no width here.
			this.AddressBand.AppearanceHeader.Options.UseTextOptions = true;
			this.AddressBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.AddressBand.Caption = "其他";
			this.AddressBand.Columns.Add(this.BillColumn17);
			this.AddressBand.Columns.Add(this.BillColumn18);
			this.AddressBand.Columns.Add(this.BillColumn19);
			this.AddressBand.Columns.Add(this.BillColumn20);
			this.AddressBand.Columns.Add(this.BillColumn21);
			this.AddressBand.Columns.Add(this.BillColumn22);
			this.AddressBand.Columns.Add(this.BillColumn23);
			this.AddressBand.Columns.Add(this.BillColumn24);
			this.AddressBand.Columns.Add(this.BillColumn25);
			this.AddressBand.Columns.Add(this.BillColumn26);
			this.AddressBand.MinWidth = 650;
			this.AddressBand.Name = "gridBand4";
			this.AddressBand.Width = 800;
			this.BillColumn17.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn17.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn17.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn17.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn17.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn17.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn17.Caption = "物品类型";
			this.BillColumn17.FieldName = "GOODS_NAME";
			this.BillColumn17.Name = "dbGOODS_NAME";
			this.BillColumn17.ToolTip = "物品类型";
			this.BillColumn17.Visible = true;
			this.BillColumn17.Width = 66;
			this.BillColumn18.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn18.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn18.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn18.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn18.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn18.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			// The piece-count column sets no tooltip or width, so its width comes from the band's
			// remaining space.
			this.BillColumn18.Caption = "件数";
			this.BillColumn18.FieldName = "INER_NUM";
			this.BillColumn18.Name = "dbINER_NUM";
			this.BillColumn18.Visible = true;
			this.BillColumn19.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn19.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn19.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn19.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn19.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn19.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn19.Caption = "重量";
			this.BillColumn19.FieldName = "FEE_WEIGHT";
			this.BillColumn19.Name = "dbFEE_WEIGHT";
			// A Sum summary without a format string shows the plain total in the footer. For
			// example, two rows of 1.5 and 2 show 3.5. The same kind of summary is attached to the
			// insured amount, freight, to-pay and collect-on-delivery columns.
			this.BillColumn19.Summary.AddRange(new GridSummaryItem[]
			{
				new GridColumnSummaryItem(SummaryItemType.Sum)
			});
			this.BillColumn19.ToolTip = "重量";
			this.BillColumn19.Visible = true;
			this.BillColumn19.Width = 69;
			this.BillColumn20.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn20.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn20.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn20.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn20.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn20.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			// The insured-amount column has a Sum summary but no width or tooltip set.
			this.BillColumn20.Caption = "保价金额";
			this.BillColumn20.FieldName = "STORE_PRICE";
			this.BillColumn20.Name = "dbSTORE_PRICE";
			this.BillColumn20.Summary.AddRange(new GridSummaryItem[]
			{
				new GridColumnSummaryItem(SummaryItemType.Sum)
			});
			this.BillColumn20.Visible = true;
			this.BillColumn21.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn21.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn21.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn21.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn21.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn21.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn21.Caption = "运费";
			this.BillColumn21.FieldName = "TRAN_FEE";
			this.BillColumn21.Name = "dbTRAN_FEE";
			this.BillColumn21.Summary.AddRange(new GridSummaryItem[]
			{
				new GridColumnSummaryItem(SummaryItemType.Sum)
			});
			this.BillColumn21.ToolTip = "运费";
			this.BillColumn21.Visible = true;
			this.BillColumn22.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn22.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn22.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn22.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn22.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn22.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			// The to-pay column is summed in the footer, like the other money columns in this
			// band.
			this.BillColumn22.Caption = "到付款";
			this.BillColumn22.FieldName = "TOPAYMENT";
			this.BillColumn22.Name = "dbTOPAYMENT";
			this.BillColumn22.Summary.AddRange(new GridSummaryItem[]
			{
				new GridColumnSummaryItem(SummaryItemType.Sum)
			});
			this.BillColumn22.ToolTip = "到付款";
			this.BillColumn22.Visible = true;
			this.BillColumn22.Width = 83;
			this.BillColumn23.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn23.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn23.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn23.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn23.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn23.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn23.Caption = "代收货款";
			this.BillColumn23.FieldName = "GOODS_PAYMENT";
			this.BillColumn23.Name = "dbGOODS_PAYMENT";
			this.BillColumn23.Summary.AddRange(new GridSummaryItem[]
			{
				new GridColumnSummaryItem(SummaryItemType.Sum)
			});
			this.BillColumn23.ToolTip = "代收货款";
			this.BillColumn23.Visible = true;
			this.BillColumn23.Width = 91;
			this.BillColumn24.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn24.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn24.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn24.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn24.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn24.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			// Shows the return bill code field, centered.
			this.BillColumn24.Caption = "回单编号";
			this.BillColumn24.FieldName = "RETURN_BILL_CODE";
			this.BillColumn24.Name = "dbRETURN_BILL_CODE";
			this.BillColumn24.ToolTip = "回单编号";
			this.BillColumn24.Visible = true;
			this.BillColumn24.Width = 97;
			this.BillColumn25.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn25.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn25.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn25.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn25.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn25.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn25.Caption = "揽件人";
			this.BillColumn25.FieldName = "TAKE_MAN";
			this.BillColumn25.Name = "dbTAKE_MAN";
			this.BillColumn25.ToolTip = "揽件人";
			this.BillColumn25.Visible = true;
			this.BillColumn25.Width = 76;
			// Only header appearance is set for the remark column. Because it is the last column
			// added to this band, it sits at the band's right edge.
			this.BillColumn26.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn26.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn26.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn26.Caption = "备注";
			this.BillColumn26.FieldName = "REMARK";
			this.BillColumn26.Name = "dbRemark";
			this.BillColumn26.ToolTip = "备注";
			this.BillColumn26.Visible = true;
			this.BillColumn26.Width = 93;
			this.ReceiverBand.AppearanceHeader.Options.UseTextOptions = true;
			this.ReceiverBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			// Captioned as SMS notification to the sender, this band is 100 wide and holds one
			// 50-pixel column.
			this.ReceiverBand.Caption = "短信通知寄件人";
			this.ReceiverBand.Columns.Add(this.BillColumn27);
			this.ReceiverBand.MinWidth = 100;
			this.ReceiverBand.Name = "gridBand5";
			this.ReceiverBand.Width = 100;
			this.BillColumn27.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn27.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn27.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn27.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn27.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn27.Caption = "签收";
			// Uses the shared check editor, so a SEND_SIGN_TYPE value of "1" shows checked. The
			// column is also read-only at the column level.
			this.BillColumn27.ColumnEdit = this.checkEditRepository;
			this.BillColumn27.FieldName = "SEND_SIGN_TYPE";
			this.BillColumn27.Name = "dbSEND_SIGN_TYPE";
			this.BillColumn27.OptionsColumn.ReadOnly = true;
			this.BillColumn27.ToolTip = "签收发寄件人";
			this.BillColumn27.Visible = true;
			this.BillColumn27.Width = 50;
			this.SenderBand.AppearanceHeader.Options.UseTextOptions = true;
			this.SenderBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			// Captioned as SMS notification to the receiver, this band holds the pickup and
			// dispatch flag columns, 48 and 50 pixels wide.
			this.SenderBand.Caption = "短信通知收件人";
			this.SenderBand.Columns.Add(this.BillColumn28);
			this.SenderBand.Columns.Add(this.BillColumn29);
			this.SenderBand.MinWidth = 200;
			this.SenderBand.Name = "gridBand6";
			this.SenderBand.Width = 200;
			this.BillColumn28.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn28.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn28.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn28.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn28.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn28.Caption = "揽件";
			// DISP_RECEIVE_TYPE is displayed through the same "1"/"0" check editor and is
			// read-only.
			this.BillColumn28.ColumnEdit = this.checkEditRepository;
			this.BillColumn28.FieldName = "DISP_RECEIVE_TYPE";
			this.BillColumn28.Name = "dbDISP_RECEIVE_TYPE";
			this.BillColumn28.OptionsColumn.ReadOnly = true;
			this.BillColumn28.ToolTip = "揽件发收件人";
			this.BillColumn28.Visible = true;
			this.BillColumn28.Width = 48;
			this.BillColumn29.AppearanceCell.Options.UseTextOptions = true;
			this.BillColumn29.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn29.AppearanceHeader.Options.UseTextOptions = true;
			this.BillColumn29.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.BillColumn29.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.BillColumn29.Caption = "派件";
			// DISP_DISPA_TYPE is the third column that uses the shared check editor, and it is
			// read-only as well.
			this.BillColumn29.ColumnEdit = this.checkEditRepository;
			this.BillColumn29.FieldName = "DISP_DISPA_TYPE";
			this.BillColumn29.Name = "dbDISP_DISPA_TYPE";
			this.BillColumn29.OptionsColumn.ReadOnly = true;
			this.BillColumn29.ToolTip = "派件发收件人";
			this.BillColumn29.Visible = true;
			this.BillColumn29.Width = 50;
			this.gridView.GridControl = this.billGrid;
			this.gridView.Name = "gridView1";
			// The status strip is 29 pixels high and docked under the progress bar. Its children
			// are placed by fixed Location values, left to right: total-count caption and value,
			// current caption and value, thread-count caption, the thread picker, the hint text
			// and the elapsed-time label.
			this.bottomPanel.Controls.Add(this.remainingLabel);
			this.bottomPanel.Controls.Add(this.hintTextLabel);
			this.bottomPanel.Controls.Add(this.senderComboBox);
			this.bottomPanel.Controls.Add(this.errorCountLabel);
			this.bottomPanel.Controls.Add(this.elapsedLabel2);
			this.bottomPanel.Controls.Add(this.elapsedLabel);
			this.bottomPanel.Controls.Add(this.countLabel);
			this.bottomPanel.Controls.Add(this.statusLabel);
			this.bottomPanel.Dock = DockStyle.Top;
			this.bottomPanel.Location = new Point(0, 14);
			this.bottomPanel.Name = "panelSignInput";
			this.bottomPanel.Size = new Size(722, 29);
			this.bottomPanel.TabIndex = 62;
			// The hint next to the picker is colored with the same GetRequiredFieldColor used for
			// required headers. It advises picking the thread count by network quality.
			this.remainingLabel.Appearance.ForeColor = GetRequiredFieldColor();
			this.remainingLabel.Location = new Point(284, 7);
			this.remainingLabel.Name = "labelControl2";
			this.remainingLabel.Size = new Size(324, 14);
			this.remainingLabel.TabIndex = 13;
			this.remainingLabel.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
			this.hintTextLabel.Location = new Point(166, 7);
			this.hintTextLabel.Name = "labelControl1";
			this.hintTextLabel.Size = new Size(60, 14);
			this.hintTextLabel.TabIndex = 12;
			this.hintTextLabel.Text = "线程数量：";
			// EditValue starts as the string "1", matching the last list item, and the items run
			// from "5" down to "1". DisableTextEditor lets users only pick from the list, not
			// type. MenuManager ties the editor's menus to the form's bar manager.
			this.senderComboBox.EditValue = "1";
			this.senderComboBox.Location = new Point(232, 4);
			this.senderComboBox.MenuManager = this.barManager;
			this.senderComboBox.Name = "cmbThreadNo";
			this.senderComboBox.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.senderComboBox.Properties.Items.AddRange(new object[]
			{
				"5",
				"4",
				"3",
				"2",
				"1"
			});
			this.senderComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.senderComboBox.Size = new Size(46, 20);
			this.senderComboBox.TabIndex = 110;
			this.senderComboBox.TabStop = false;
			// Placed at x 132, right after the current caption at x 93, this counter starts at
			// "0".
			this.errorCountLabel.Location = new Point(132, 7);
			this.errorCountLabel.Name = "lblNowBillNum";
			this.errorCountLabel.Size = new Size(7, 14);
			this.errorCountLabel.TabIndex = 10;
			this.errorCountLabel.Text = "0";
			this.elapsedLabel2.Location = new Point(93, 6);
			this.elapsedLabel2.Name = "lblNow";
			this.elapsedLabel2.Size = new Size(36, 14);
			this.elapsedLabel2.TabIndex = 9;
			this.elapsedLabel2.Text = "当前：";
			// A standard WinForms Label anchored bottom-right, so it follows the strip's right
			// edge as the splitter moves. Its Text is a composite format template; passing 1, 5
			// and 42 to string.Format gives 提取耗时：01:05:042.
			this.elapsedLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.elapsedLabel.Location = new Point(518, 7);
			this.elapsedLabel.Name = "lblStatistics";
			this.elapsedLabel.Size = new Size(192, 16);
			this.elapsedLabel.TabIndex = 8;
			this.elapsedLabel.Text = "提取耗时：{0:00}:{1:00}:{2:000}";
			// The total-count value starts at "0" and sits at x 56, after its caption at x 5.
			this.countLabel.Location = new Point(56, 7);
			this.countLabel.Name = "lblTotalBillNum";
			this.countLabel.Size = new Size(7, 14);
			this.countLabel.TabIndex = 2;
			this.countLabel.Text = "0";
			this.statusLabel.Location = new Point(5, 6);
			this.statusLabel.Name = "lblUploadStatus";
			this.statusLabel.Size = new Size(48, 14);
			this.statusLabel.TabIndex = 1;
			this.statusLabel.Text = "总单数：";
			// Docked at the top of Panel2 with height 14, it takes the full 722-pixel width above
			// the status strip.
			this.progressBar.Dock = DockStyle.Top;
			this.progressBar.Location = new Point(0, 0);
			this.progressBar.Name = "prbMessage";
			this.progressBar.Size = new Size(722, 14);
			this.progressBar.TabIndex = 56;
			// Tooltips shown by this controller close automatically after 3000 milliseconds, which
			// is 3 seconds.
			this.validationTipController.AutoPopDelay = 3000;
			// With font-based scaling, the sizes above are authored against a 7 × 14 font cell. On
			// a system whose font measures 14 × 28, every size and position is doubled.
			this.AutoScaleDimensions = new SizeF(7f, 14f);
			this.AutoScaleMode = AutoScaleMode.Font;
			// 1008 × 729 is the client size from which all of the dock, splitter and panel
			// dimensions above are derived.
			this.ClientSize = new Size(1008, 729);
			// The splitter is added first and the top dock control last, so the top dock control
			// docks first and claims the top 31 pixels. The splitter's Fill then gets the
			// remaining 1008 × 698 area starting at y 31.
			this.Controls.Add(this.mainSplitter);
			this.Controls.Add(this.rightDockControl);
			this.Controls.Add(this.topDockControl);
			this.Controls.Add(this.bottomDockControl);
			this.Controls.Add(this.leftDockControl);
			// The window opens maximized and offers no maximize button.
			this.MaximizeBox = false;
			this.Name = "FrmImportTaoBaoData";
			this.Text = "导入淘宝运单信息";
			this.WindowState = FormWindowState.Maximized;
			// ConfirmFormClosing receives a FormClosingEventArgs, and setting its Cancel keeps the
			// form open.
			this.FormClosing += new FormClosingEventHandler(this.ConfirmFormClosing);
			((ISupportInitialize)this.checkEditRepository).EndInit();
			((ISupportInitialize)this.barManager).EndInit();
			((ISupportInitialize)this.mainSplitter).EndInit();
			// ResumeLayout(false) restores layout without forcing an immediate pass. The real
			// layout happens when the form resumes and is shown.
			this.mainSplitter.ResumeLayout(false);
			((ISupportInitialize)this.billCodeMemo.Properties).EndInit();
			((ISupportInitialize)this.topPanel).EndInit();
			this.topPanel.ResumeLayout(false);
			((ISupportInitialize)this.billGrid).EndInit();
			((ISupportInitialize)this.billGridView).EndInit();
			((ISupportInitialize)this.gridView).EndInit();
			((ISupportInitialize)this.bottomPanel).EndInit();
			this.bottomPanel.ResumeLayout(false);
			// The status strip is the one container laid out explicitly here, which positions its
			// eight children right away.
			this.bottomPanel.PerformLayout();
			((ISupportInitialize)this.senderComboBox.Properties).EndInit();
			// Resumed without an immediate layout pass, so the form lays itself out on first show
			// or resize with every child already configured.
			this.ResumeLayout(false);
		}
	}
}
