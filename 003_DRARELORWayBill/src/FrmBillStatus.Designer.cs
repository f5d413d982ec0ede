using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DotNet.WinForm;
namespace DRARELOR.WayBill
{
	public partial class FrmBillStatus : BaseForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildBillStatusLayout()
		{
			this.components = new Container();
			SuperToolTip superToolTip = new SuperToolTip();
			ToolTipTitleItem toolTipTitleItem = new ToolTipTitleItem();
			ToolTipItem toolTipItem = new ToolTipItem();
			this.checkEditRepository = new RepositoryItemCheckEdit();
			this.mainBar = new Bar();
			this.secondBar = new Bar();
			this.thirdBar = new Bar();
			this.fourthBar = new Bar();
			this.dockControlTop = new BarDockControl();
			this.dockControlBottom = new BarDockControl();
			this.dockControlLeft = new BarDockControl();
			this.importButton = new BarButtonItem();
			this.statusBar = new Bar();
			this.saveItem = new BarButtonItem();
			this.submitItem = new BarButtonItem();
			this.clearItem = new BarButtonItem();
			this.cancelItem = new BarButtonItem();
			this.fullScreenButton = new BarButtonItem();
			this.barManager = new BarManager(this.components);
			this.sideDockControl = new BarDockControl();
			this.tablesBar = new TablesBar();
			this.headerFooterBar = new HeaderFooterBar();
			this.illustrationsBar = new IllustrationsBar();
			this.splitContainer = new SplitContainerControl();
			this.billCodeMemo = new MemoEdit();
			this.topPanel = new PanelControl();
			this.billGrid = new GridControl();
			this.bandedGridView = new BandedGridView();
			this.mainBand = new GridBand();
			this.firstBandedColumn = new BandedGridColumn();
			this.selectColumn = new BandedGridColumn();
			this.billCodeColumn = new BandedGridColumn();
			this.problemColumn = new BandedGridColumn();
			this.dateColumn = new BandedGridColumn();
			this.weightColumn = new BandedGridColumn();
			this.operatorColumn = new BandedGridColumn();
			this.detailBand = new GridBand();
			this.countColumn = new BandedGridColumn();
			this.noteColumn = new BandedGridColumn();
			this.gridView = new GridView();
			this.bottomPanel = new PanelControl();
			this.pageLabel = new LabelControl();
			this.infoLabel = new LabelControl();
			this.pageSizeBox = new ComboBoxEdit();
			this.countValueLabel = new LabelControl();
			this.totalLabel = new LabelControl();
			this.elapsedLabel = new Label();
			this.countLabel = new LabelControl();
			this.progressLabel = new LabelControl();
			this.progressBar = new ProgressBar();
			this.toolTipController = new ToolTipController(this.components);
			((ISupportInitialize)this.checkEditRepository).BeginInit();
			((ISupportInitialize)this.barManager).BeginInit();
			((ISupportInitialize)this.splitContainer).BeginInit();
			this.splitContainer.SuspendLayout();
			((ISupportInitialize)this.billCodeMemo.Properties).BeginInit();
			((ISupportInitialize)this.topPanel).BeginInit();
			this.topPanel.SuspendLayout();
			((ISupportInitialize)this.billGrid).BeginInit();
			((ISupportInitialize)this.bandedGridView).BeginInit();
			((ISupportInitialize)this.gridView).BeginInit();
			((ISupportInitialize)this.bottomPanel).BeginInit();
			this.bottomPanel.SuspendLayout();
			((ISupportInitialize)this.pageSizeBox.Properties).BeginInit();
			base.SuspendLayout();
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
			this.secondBar.BarName = "Tools";
			this.secondBar.DockCol = 0;
			this.secondBar.DockRow = 0;
			this.secondBar.DockStyle = BarDockStyle.Top;
			this.secondBar.Text = "Tools";
			this.thirdBar.BarName = "Tools";
			this.thirdBar.DockCol = 0;
			this.thirdBar.DockRow = 0;
			this.thirdBar.DockStyle = BarDockStyle.Top;
			this.thirdBar.OptionsBar.UseWholeRow = true;
			this.thirdBar.Text = "Tools";
			this.fourthBar.BarName = "Tools";
			this.fourthBar.DockCol = 0;
			this.fourthBar.DockRow = 0;
			this.fourthBar.DockStyle = BarDockStyle.Top;
			this.fourthBar.OptionsBar.UseWholeRow = true;
			this.fourthBar.Text = "Tools";
			this.dockControlTop.CausesValidation = false;
			this.dockControlTop.Dock = DockStyle.Right;
			this.dockControlTop.Location = new Point(1354, 31);
			this.dockControlTop.Size = new Size(0, 698);
			this.dockControlBottom.CausesValidation = false;
			this.dockControlBottom.Dock = DockStyle.Bottom;
			this.dockControlBottom.Location = new Point(0, 729);
			this.dockControlBottom.Size = new Size(1354, 0);
			this.dockControlLeft.CausesValidation = false;
			this.dockControlLeft.Dock = DockStyle.Top;
			this.dockControlLeft.Location = new Point(0, 0);
			this.dockControlLeft.Size = new Size(1354, 31);
			this.importButton.Caption = "查询";
			this.importButton.Glyph = GetQueryGlyph();
			this.importButton.Id = 0;
			this.importButton.Name = "btnExtract";
			this.importButton.ItemClick += this.LoadBillCodePages;
			this.statusBar.BarName = "Tools";
			this.statusBar.DockCol = 0;
			this.statusBar.DockRow = 0;
			this.statusBar.DockStyle = BarDockStyle.Top;
			this.statusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.saveItem, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.importButton, "", true, true, true, 0, (Image)null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.submitItem, "", true, true, true, 0, (Image)null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.clearItem, "", true, true, true, 0, (Image)null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.cancelItem, "", true, true, true, 0, (Image)null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.fullScreenButton, "", true, true, true, 0, (Image)null, BarItemPaintStyle.CaptionGlyph)
			});
			this.statusBar.OptionsBar.DrawDragBorder = false;
			this.statusBar.OptionsBar.UseWholeRow = true;
			this.statusBar.Text = "Tools";
			this.saveItem.Caption = "清除单号";
			this.saveItem.Glyph = GetClearBillGlyph();
			this.saveItem.Id = 4;
			this.saveItem.Name = "btnBillClear";
			this.saveItem.ItemClick += this.ResetInput;
			this.submitItem.Caption = "停止";
			this.submitItem.Glyph = GetStopGlyph();
			this.submitItem.Id = 6;
			this.submitItem.Name = "btnStop";
			this.submitItem.ItemClick += this.StopQuery;
			this.clearItem.Caption = "清空表格数据";
			this.clearItem.Glyph = GetClearTableGlyph();
			this.clearItem.Id = 5;
			this.clearItem.Name = "btnClear";
			this.clearItem.ItemClick += this.ClearRecords;
			this.cancelItem.Caption = "导出Excel";
			this.cancelItem.Glyph = GetExportGlyph();
			this.cancelItem.Id = 2;
			this.cancelItem.Name = "btnExportExcel";
			this.cancelItem.ItemClick += this.ExportToExcel;
			this.fullScreenButton.Caption = "全屏";
			this.fullScreenButton.Glyph = GetFullScreenGlyph();
			this.fullScreenButton.Id = 3;
			this.fullScreenButton.Name = "btnFullScreen";
			this.fullScreenButton.ItemClick += this.ToggleFullScreen;
			this.barManager.Bars.AddRange(new Bar[]
			{
				this.statusBar
			});
			this.barManager.DockControls.Add(this.dockControlLeft);
			this.barManager.DockControls.Add(this.dockControlBottom);
			this.barManager.DockControls.Add(this.sideDockControl);
			this.barManager.DockControls.Add(this.dockControlTop);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new BarItem[]
			{
				this.importButton,
				this.cancelItem,
				this.fullScreenButton,
				this.saveItem,
				this.clearItem,
				this.submitItem
			});
			this.barManager.MaxItemId = 8;
			this.sideDockControl.CausesValidation = false;
			this.sideDockControl.Dock = DockStyle.Left;
			this.sideDockControl.Location = new Point(0, 31);
			this.sideDockControl.Size = new Size(0, 698);
			this.tablesBar.BarName = "";
			this.tablesBar.Control = null;
			this.tablesBar.DockCol = 2;
			this.tablesBar.DockRow = 1;
			this.tablesBar.DockStyle = BarDockStyle.Top;
			this.tablesBar.Text = "";
			this.headerFooterBar.BarName = "";
			this.headerFooterBar.Control = null;
			this.headerFooterBar.DockCol = 0;
			this.headerFooterBar.DockRow = 2;
			this.headerFooterBar.DockStyle = BarDockStyle.Top;
			this.headerFooterBar.Text = "";
			this.illustrationsBar.BarName = "";
			this.illustrationsBar.Control = null;
			this.illustrationsBar.DockCol = 0;
			this.illustrationsBar.DockRow = 1;
			this.illustrationsBar.DockStyle = BarDockStyle.Top;
			this.illustrationsBar.Text = "";
			this.splitContainer.Dock = DockStyle.Fill;
			this.splitContainer.Location = new Point(0, 31);
			this.splitContainer.Name = "spcContainer";
			this.splitContainer.Panel1.Controls.Add(this.billCodeMemo);
			this.splitContainer.Panel2.Controls.Add(this.topPanel);
			this.splitContainer.Panel2.Controls.Add(this.bottomPanel);
			this.splitContainer.Panel2.Controls.Add(this.progressBar);
			this.splitContainer.Panel2.Text = "Panel2";
			this.splitContainer.Size = new Size(1354, 698);
			this.splitContainer.SplitterPosition = 281;
			this.splitContainer.TabIndex = 5;
			this.billCodeMemo.AllowDrop = true;
			this.billCodeMemo.Dock = DockStyle.Fill;
			this.billCodeMemo.EditValue = "";
			this.billCodeMemo.Location = new Point(0, 0);
			this.billCodeMemo.Name = "txtBills";
			this.billCodeMemo.Properties.Appearance.Font = new Font("Tahoma", 26.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.billCodeMemo.Properties.Appearance.Options.UseFont = true;
			this.billCodeMemo.Properties.MaxLength = 14000;
			this.billCodeMemo.Properties.NullValuePrompt = "一次最多查询1000个运单号";
			this.billCodeMemo.Properties.NullValuePromptShowForEmptyValue = true;
			this.billCodeMemo.Properties.ScrollBars = ScrollBars.Both;
			this.billCodeMemo.Size = new Size(281, 698);
			toolTipTitleItem.Text = "系统提醒";
			toolTipItem.LeftIndent = 6;
			toolTipItem.Text = "一次查询最多1000条淘宝运单号！";
			superToolTip.Items.Add(toolTipTitleItem);
			superToolTip.Items.Add(toolTipItem);
			this.billCodeMemo.SuperTip = superToolTip;
			this.billCodeMemo.TabIndex = 800;
			this.billCodeMemo.KeyDown += this.OnBillCodeKeyDown;
			this.topPanel.Controls.Add(this.billGrid);
			this.topPanel.Dock = DockStyle.Fill;
			this.topPanel.Location = new Point(0, 43);
			this.topPanel.Name = "panelControl1";
			this.topPanel.Size = new Size(1068, 655);
			this.topPanel.TabIndex = 63;
			this.billGrid.Dock = DockStyle.Fill;
			this.billGrid.Location = new Point(2, 2);
			this.billGrid.LookAndFeel.UseDefaultLookAndFeel = false;
			this.billGrid.MainView = this.bandedGridView;
			this.billGrid.Margin = new Padding(3, 5, 3, 5);
			this.billGrid.Name = "dgvBill";
			this.billGrid.Size = new Size(1064, 651);
			this.billGrid.TabIndex = 57;
			this.billGrid.TabStop = false;
			this.billGrid.ViewCollection.AddRange(new BaseView[]
			{
				this.bandedGridView,
				this.gridView
			});
			this.bandedGridView.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.bandedGridView.Appearance.HeaderPanel.ForeColor = GetHeaderForeColor();
			this.bandedGridView.Appearance.HeaderPanel.Options.UseFont = true;
			this.bandedGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.bandedGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.bandedGridView.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
			this.bandedGridView.Appearance.HeaderPanel.TextOptions.VAlignment = VertAlignment.Center;
			this.bandedGridView.Bands.AddRange(new GridBand[]
			{
				this.mainBand,
				this.detailBand
			});
			this.bandedGridView.Columns.AddRange(new BandedGridColumn[]
			{
				this.firstBandedColumn,
				this.billCodeColumn,
				this.dateColumn,
				this.selectColumn,
				this.problemColumn,
				this.weightColumn,
				this.countColumn,
				this.noteColumn,
				this.operatorColumn
			});
			this.bandedGridView.CustomizationFormBounds = new Rectangle(1018, 440, 220, 211);
			this.bandedGridView.GridControl = this.billGrid;
			this.bandedGridView.GroupPanelText = "单号状态查询，最多10000个单号";
			this.bandedGridView.IndicatorWidth = 40;
			this.bandedGridView.Name = "bgvBill";
			this.bandedGridView.OptionsSelection.MultiSelect = true;
			this.bandedGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
			this.bandedGridView.OptionsView.ShowFooter = true;
			this.bandedGridView.RowCellClick += this.OpenBillLink;
			this.bandedGridView.CustomDrawRowIndicator += this.DrawRowIndicator;
			this.bandedGridView.ShowingEditor += this.ValidateGridRow;
			this.bandedGridView.MouseDown += this.ForwardMouseEvent;
			this.mainBand.AppearanceHeader.Font = new Font("Tahoma", 9f, FontStyle.Bold);
			this.mainBand.AppearanceHeader.Options.UseFont = true;
			this.mainBand.AppearanceHeader.Options.UseTextOptions = true;
			this.mainBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.mainBand.Caption = "";
			this.mainBand.Columns.Add(this.firstBandedColumn);
			this.mainBand.Columns.Add(this.selectColumn);
			this.mainBand.Columns.Add(this.billCodeColumn);
			this.mainBand.Columns.Add(this.problemColumn);
			this.mainBand.Columns.Add(this.dateColumn);
			this.mainBand.Columns.Add(this.weightColumn);
			this.mainBand.Columns.Add(this.operatorColumn);
			this.mainBand.Fixed = FixedStyle.Left;
			this.mainBand.MinWidth = 330;
			this.mainBand.Name = "gbBill";
			this.mainBand.Width = 557;
			this.firstBandedColumn.AppearanceCell.Options.UseTextOptions = true;
			this.firstBandedColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.firstBandedColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.firstBandedColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.firstBandedColumn.Caption = "运单编号";
			this.firstBandedColumn.FieldName = "BillCode";
			this.firstBandedColumn.Name = "dbBillCode";
			this.firstBandedColumn.Summary.AddRange(new GridSummaryItem[]
			{
				new GridColumnSummaryItem(SummaryItemType.Count, "BILL_CODE", "小计:{0}")
			});
			this.firstBandedColumn.Visible = true;
			this.firstBandedColumn.Width = 107;
			this.selectColumn.AppearanceCell.Options.UseTextOptions = true;
			this.selectColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.selectColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.selectColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.selectColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.selectColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.selectColumn.Caption = "录单";
			this.selectColumn.FieldName = "IsEnterBill";
			this.selectColumn.Name = "dbIsEnterBill";
			this.selectColumn.Visible = true;
			this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
			this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.billCodeColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.billCodeColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.billCodeColumn.Caption = "淘宝单";
			this.billCodeColumn.FieldName = "IsTaoBao";
			this.billCodeColumn.Name = "dbIsTaoBao";
			this.billCodeColumn.Visible = true;
			this.problemColumn.AppearanceCell.Options.UseTextOptions = true;
			this.problemColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.problemColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.problemColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.problemColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.problemColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.problemColumn.Caption = "问题件";
			this.problemColumn.FieldName = "IsProblem";
			this.problemColumn.Name = "dbIsProblem";
			this.problemColumn.Visible = true;
			this.dateColumn.AppearanceCell.Options.UseTextOptions = true;
			this.dateColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.dateColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.dateColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.dateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.dateColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.dateColumn.Caption = "签收";
			this.dateColumn.FieldName = "IsSign";
			this.dateColumn.Name = "dbIsSign";
			this.dateColumn.Visible = true;
			this.weightColumn.AppearanceCell.Options.UseTextOptions = true;
			this.weightColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.weightColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.weightColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.weightColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.weightColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.weightColumn.Caption = "签收状态";
			this.weightColumn.FieldName = "SignStatus";
			this.weightColumn.Name = "dbSignStatus";
			this.weightColumn.Visible = true;
			this.operatorColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.operatorColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.operatorColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.operatorColumn.Caption = "快件状态";
			this.operatorColumn.FieldName = "BillStatus";
			this.operatorColumn.Name = "dbBillStatus";
			this.operatorColumn.Visible = true;
			this.detailBand.AppearanceHeader.Font = new Font("Tahoma", 9f, FontStyle.Bold);
			this.detailBand.AppearanceHeader.Options.UseFont = true;
			this.detailBand.AppearanceHeader.Options.UseTextOptions = true;
			this.detailBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.detailBand.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.detailBand.Caption = "";
			this.detailBand.Columns.Add(this.countColumn);
			this.detailBand.Columns.Add(this.noteColumn);
			this.detailBand.Name = "gbProblem";
			this.detailBand.Width = 150;
			this.countColumn.AppearanceCell.Options.UseTextOptions = true;
			this.countColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.countColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.countColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.countColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.countColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.countColumn.Caption = "原因";
			this.countColumn.FieldName = "ProblemReason";
			this.countColumn.Name = "dbProblemReason";
			this.countColumn.Visible = true;
			this.noteColumn.AppearanceCell.Options.UseTextOptions = true;
			this.noteColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.noteColumn.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.noteColumn.AppearanceHeader.Options.UseTextOptions = true;
			this.noteColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.noteColumn.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
			this.noteColumn.Caption = "录入时间";
			this.noteColumn.FieldName = "ProblemAddTime";
			this.noteColumn.Name = "dbProblemAddTime";
			this.noteColumn.Visible = true;
			this.gridView.GridControl = this.billGrid;
			this.gridView.Name = "gridView1";
			this.bottomPanel.Controls.Add(this.pageLabel);
			this.bottomPanel.Controls.Add(this.infoLabel);
			this.bottomPanel.Controls.Add(this.pageSizeBox);
			this.bottomPanel.Controls.Add(this.countValueLabel);
			this.bottomPanel.Controls.Add(this.totalLabel);
			this.bottomPanel.Controls.Add(this.elapsedLabel);
			this.bottomPanel.Controls.Add(this.countLabel);
			this.bottomPanel.Controls.Add(this.progressLabel);
			this.bottomPanel.Dock = DockStyle.Top;
			this.bottomPanel.Location = new Point(0, 14);
			this.bottomPanel.Name = "panelSignInput";
			this.bottomPanel.Size = new Size(1068, 29);
			this.bottomPanel.TabIndex = 62;
			this.pageLabel.Appearance.ForeColor = GetHintForeColor();
			this.pageLabel.Location = new Point(284, 7);
			this.pageLabel.Name = "labelControl2";
			this.pageLabel.Size = new Size(324, 14);
			this.pageLabel.TabIndex = 13;
			this.pageLabel.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
			this.infoLabel.Location = new Point(166, 7);
			this.infoLabel.Name = "labelControl1";
			this.infoLabel.Size = new Size(60, 14);
			this.infoLabel.TabIndex = 12;
			this.infoLabel.Text = "线程数量：";
			this.pageSizeBox.EditValue = "1";
			this.pageSizeBox.Location = new Point(232, 4);
			this.pageSizeBox.MenuManager = this.barManager;
			this.pageSizeBox.Name = "cmbThreadNo";
			this.pageSizeBox.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.pageSizeBox.Properties.Items.AddRange(new object[]
			{
				"5",
				"4",
				"3",
				"2",
				"1"
			});
			this.pageSizeBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.pageSizeBox.Size = new Size(46, 20);
			this.pageSizeBox.TabIndex = 110;
			this.pageSizeBox.TabStop = false;
			this.countValueLabel.Location = new Point(132, 7);
			this.countValueLabel.Name = "lblNowBillNum";
			this.countValueLabel.Size = new Size(7, 14);
			this.countValueLabel.TabIndex = 10;
			this.countValueLabel.Text = "0";
			this.totalLabel.Location = new Point(93, 6);
			this.totalLabel.Name = "lblNow";
			this.totalLabel.Size = new Size(36, 14);
			this.totalLabel.TabIndex = 9;
			this.totalLabel.Text = "当前：";
			this.elapsedLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.elapsedLabel.Location = new Point(864, 7);
			this.elapsedLabel.Name = "lblStatistics";
			this.elapsedLabel.Size = new Size(192, 16);
			this.elapsedLabel.TabIndex = 8;
			this.elapsedLabel.Text = "查询耗时：{0:00}:{1:00}:{2:000}";
			this.countLabel.Location = new Point(56, 7);
			this.countLabel.Name = "lblTotalBillNum";
			this.countLabel.Size = new Size(7, 14);
			this.countLabel.TabIndex = 2;
			this.countLabel.Text = "0";
			this.progressLabel.Location = new Point(5, 6);
			this.progressLabel.Name = "lblUploadStatus";
			this.progressLabel.Size = new Size(48, 14);
			this.progressLabel.TabIndex = 1;
			this.progressLabel.Text = "总单数：";
			this.progressBar.Dock = DockStyle.Top;
			this.progressBar.Location = new Point(0, 0);
			this.progressBar.Name = "prbMessage";
			this.progressBar.Size = new Size(1068, 14);
			this.progressBar.TabIndex = 56;
			this.toolTipController.AutoPopDelay = 3000;
			this.AutoScaleDimensions = new SizeF(7f, 14f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1354, 729);
			base.Controls.Add(this.splitContainer);
			base.Controls.Add(this.sideDockControl);
			base.Controls.Add(this.dockControlTop);
			base.Controls.Add(this.dockControlBottom);
			base.Controls.Add(this.dockControlLeft);
			base.KeyPreview = false;
			base.Name = "FrmBillStatus";
			this.Text = "单号状态查询";
			base.WindowState = FormWindowState.Maximized;
			base.FormClosing += this.ConfirmClose;
			((ISupportInitialize)this.checkEditRepository).EndInit();
			((ISupportInitialize)this.barManager).EndInit();
			((ISupportInitialize)this.splitContainer).EndInit();
			this.splitContainer.ResumeLayout(false);
			((ISupportInitialize)this.billCodeMemo.Properties).EndInit();
			((ISupportInitialize)this.topPanel).EndInit();
			this.topPanel.ResumeLayout(false);
			((ISupportInitialize)this.billGrid).EndInit();
			((ISupportInitialize)this.bandedGridView).EndInit();
			((ISupportInitialize)this.gridView).EndInit();
			((ISupportInitialize)this.bottomPanel).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			((ISupportInitialize)this.pageSizeBox.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
