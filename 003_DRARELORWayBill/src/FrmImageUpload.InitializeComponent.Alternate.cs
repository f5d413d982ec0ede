/*
 * Builds the picture-upload window: a toolbar with an export submenu, a settings panel, a picture
 * grid with a context menu, and a docked notes panel, all wired to handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Snap.Extensions;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
	public partial class FrmImageUpload : BaseForm
	{
		/// <summary>
		/// Every component's initialization and layout is suspended before its properties are set
		/// and resumed only at the end, so no layout pass runs on half-configured controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmImageUpload));
			this.splashManager = new SplashScreenManager(this, typeof(FrmWaitForm), true, true);
			this.barManager = new BarManager(this.components);
			this.mainBar = new Bar();
			this.AddItem = new BarButtonItem();
			this.ItemSubmit = new BarButtonItem();
			this.btnPrintList = new BarButtonItem();
			this.ItemSave = new BarButtonItem();
			this.ItemAdd = new BarButtonItem();
			this.DeleteItem = new BarButtonItem();
			this.subItemMore = new BarSubItem();
			this.btnRemoveFile = new BarButtonItem();
			this.btnExport = new BarButtonItem();
			this.btnSettings = new BarButtonItem();
			this.btnHelp = new BarButtonItem();
			this.btnAbout = new BarButtonItem();
			this.btnStop = new BarButtonItem();
			this.btnExportList = new BarButtonItem();
			this.dockTop = new BarDockControl();
			this.dockBottom = new BarDockControl();
			this.dockLeft = new BarDockControl();
			this.dockRight = new BarDockControl();
			this.dockManager = new SnapDockManager(this.components);
			this.dockPanel = new DockPanel();
			this.dockContainer = new ControlContainer();
			this.lblTitle = new Label();
			this.lblRemaining = new Label();
			this.lblFailure = new Label();
			this.lblTotal = new Label();
			this.lblSuccess = new Label();
			this.btnNewBatch = new BarButtonItem();
			this.btnOpenFolder = new BarButtonItem();
			this.btnRetryFailed = new BarButtonItem();
			this.btnLogs = new BarButtonItem();
			this.btnImportList = new BarButtonItem();
			this.gridContextMenu = new ContextMenuStrip(this.components);
			this.menuDelete = new ToolStripMenuItem();
			this.menuSeparator = new ToolStripSeparator();
			this.menuRefresh = new ToolStripMenuItem();
			this.GridPictures = new GridControl();
			this.PictureGridView = new GridView();
			this.colPictureName = new GridColumn();
			this.colPath = new GridColumn();
			this.colRemark = new GridColumn();
			this.colRecordSite = new GridColumn();
			this.colBillNo = new GridColumn();
			this.colState = new GridColumn();
			this.openFileDialog = new OpenFileDialog();
			this.panelControl = new PanelControl();
			this.lblHint = new LabelControl();
			this.cmbFilter = new ComboBoxEdit();
			this.lblNote = new LabelControl();
			this.lblDate = new LabelControl();
			this.BtnConfirm = new SimpleButton();
			this.BtnBrowse = new SimpleButton();
			this.FolderTextEdit = new TextEdit();
			this.lblPath = new LabelControl();
			this.ComboCity = new ComboBoxEdit();
			this.lblBatch = new LabelControl();
			this.lblUser = new LabelControl();
			this.lblSite = new LabelControl();
			this.ComboThreadNumber = new ComboBoxEdit();
			this.CheckDeleteOrgFile = new CheckBox();
			this.CheckThumbnail = new CheckBox();
			this.StatusLabel = new LabelControl();
			this.folderBrowser = new FolderBrowserDialog();
			((ISupportInitialize)this.barManager).BeginInit();
			((ISupportInitialize)this.dockManager).BeginInit();
			this.dockPanel.SuspendLayout();
			this.dockContainer.SuspendLayout();
			this.gridContextMenu.SuspendLayout();
			((ISupportInitialize)this.GridPictures).BeginInit();
			((ISupportInitialize)this.PictureGridView).BeginInit();
			((ISupportInitialize)this.panelControl).BeginInit();
			this.panelControl.SuspendLayout();
			((ISupportInitialize)this.cmbFilter.Properties).BeginInit();
			((ISupportInitialize)this.FolderTextEdit.Properties).BeginInit();
			((ISupportInitialize)this.ComboCity.Properties).BeginInit();
			((ISupportInitialize)this.ComboThreadNumber.Properties).BeginInit();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange(new Bar[] { this.mainBar });
			this.barManager.DockControls.Add(this.dockTop);
			this.barManager.DockControls.Add(this.dockBottom);
			this.barManager.DockControls.Add(this.dockLeft);
			this.barManager.DockControls.Add(this.dockRight);
			this.barManager.DockManager = this.dockManager;
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new BarItem[] {
				this.AddItem,
				this.ItemSubmit,
				this.ItemAdd,
				this.btnNewBatch,
				this.btnOpenFolder,
				this.btnRetryFailed,
				this.ItemSave,
				this.DeleteItem,
				this.btnRemoveFile,
				this.btnExport,
				this.btnSettings,
				this.btnHelp,
				this.btnLogs,
				this.btnAbout,
				this.btnStop,
				this.subItemMore,
				this.btnImportList,
				this.btnExportList,
				this.btnPrintList});
			this.barManager.MaxItemId = 24;
			// 
			// mainBar
			// 
			this.mainBar.BarName = "工具";
			this.mainBar.CanDockStyle = BarCanDockStyle.Top;
			this.mainBar.DockCol = 0;
			this.mainBar.DockRow = 0;
			this.mainBar.DockStyle = BarDockStyle.Top;
			this.mainBar.FloatLocation = new Point(700, 246);
			this.mainBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.AddItem, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.ItemSubmit, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btnPrintList, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.ItemSave, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.ItemAdd, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.DeleteItem, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.subItemMore, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btnStop, "", true, true, false, 0, null, BarItemPaintStyle.CaptionGlyph),
				new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.btnExportList, "", true, true, false, 0, null, BarItemPaintStyle.CaptionGlyph)});
			this.mainBar.OptionsBar.AllowQuickCustomization = false;
			this.mainBar.OptionsBar.UseWholeRow = true;
			this.mainBar.Text = "工具";
			// 
			// AddItem
			// 
			this.AddItem.Caption = "添加(F3)";
			this.AddItem.Description = "F3";
			this.AddItem.Glyph = (Image)resources.GetObject("btnAdd.Glyph");
			this.AddItem.Id = 0;
			this.AddItem.LargeGlyph = (Image)resources.GetObject("btnAdd.LargeGlyph");
			this.AddItem.Name = "btnAdd";
			this.AddItem.ItemClick += new ItemClickEventHandler(this.UploadPictures);
			// 
			// ItemSubmit
			// 
			this.ItemSubmit.Caption = "删除(Del)";
			this.ItemSubmit.Description = "Delete";
			this.ItemSubmit.Glyph = (Image)resources.GetObject("btnDelete.Glyph");
			this.ItemSubmit.Id = 2;
			this.ItemSubmit.LargeGlyph = (Image)resources.GetObject("btnDelete.LargeGlyph");
			this.ItemSubmit.Name = "btnDelete";
			this.ItemSubmit.ItemClick += new ItemClickEventHandler(this.DeleteSelectedRecords);
			// 
			// btnPrintList
			// 
			this.btnPrintList.Caption = "清空数据";
			this.btnPrintList.Glyph = GetClearImage();
			this.btnPrintList.Id = 23;
			this.btnPrintList.Name = "btnClearData";
			this.btnPrintList.ItemClick += new ItemClickEventHandler(this.ClearRecords);
			// 
			// ItemSave
			// 
			this.ItemSave.Caption = "取消(Q)";
			this.ItemSave.Description = "Ctrl+Q";
			this.ItemSave.Enabled = false;
			this.ItemSave.Glyph = GetCancelImage();
			this.ItemSave.Id = 10;
			this.ItemSave.Name = "btnCancel";
			this.ItemSave.ItemClick += new ItemClickEventHandler(this.RefreshButtonStates);
			// 
			// ItemAdd
			// 
			this.ItemAdd.Caption = "刷新(F5)";
			this.ItemAdd.Glyph = (Image)resources.GetObject("btnRefresh.Glyph");
			this.ItemAdd.Id = 3;
			this.ItemAdd.LargeGlyph = (Image)resources.GetObject("btnRefresh.LargeGlyph");
			this.ItemAdd.Name = "btnRefresh";
			this.ItemAdd.ItemClick += new ItemClickEventHandler(this.LoadPictureRecords);
			// 
			// DeleteItem
			// 
			this.DeleteItem.Caption = "上传服务器(F2)";
			this.DeleteItem.Description = "F2";
			this.DeleteItem.Glyph = (Image)resources.GetObject("btnSave.Glyph");
			this.DeleteItem.Id = 3;
			this.DeleteItem.LargeGlyph = (Image)resources.GetObject("btnSave.LargeGlyph");
			this.DeleteItem.Name = "btnSave";
			this.DeleteItem.ItemClick += new ItemClickEventHandler(this.UploadBillPictures);
			// 
			// subItemMore
			// 
			this.subItemMore.Caption = "导出";
			this.subItemMore.Glyph = GetExportImage();
			this.subItemMore.Id = 20;
			this.subItemMore.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
				new LinkPersistInfo(this.btnRemoveFile),
				new LinkPersistInfo(this.btnExport),
				new LinkPersistInfo(this.btnSettings),
				new LinkPersistInfo(this.btnHelp),
				new LinkPersistInfo(this.btnAbout)});
			this.subItemMore.Name = "btnExportData";
			// 
			// btnRemoveFile
			// 
			this.btnRemoveFile.Caption = "Word";
			this.btnRemoveFile.Enabled = false;
			this.btnRemoveFile.Glyph = GetWordImage();
			this.btnRemoveFile.Id = 10;
			this.btnRemoveFile.Name = "btnExportWord";
			this.btnRemoveFile.Visibility = BarItemVisibility.Never;
			this.btnRemoveFile.ItemClick += new ItemClickEventHandler(this.ExportToWord);
			// 
			// btnExport
			// 
			this.btnExport.Caption = "PDF";
			this.btnExport.Enabled = false;
			this.btnExport.Glyph = GetPdfImage();
			this.btnExport.Id = 11;
			this.btnExport.Name = "btnExportPDF";
			this.btnExport.Visibility = BarItemVisibility.Never;
			this.btnExport.ItemClick += new ItemClickEventHandler(this.ExportGridAsText);
			// 
			// btnSettings
			// 
			this.btnSettings.Caption = "CSV";
			this.btnSettings.Glyph = GetCsvImage();
			this.btnSettings.Id = 12;
			this.btnSettings.Name = "btnExportCSV";
			this.btnSettings.ItemClick += new ItemClickEventHandler(this.ExportGridAsExcel);
			// 
			// btnHelp
			// 
			this.btnHelp.Caption = "Excel(xls)";
			this.btnHelp.Glyph = GetXlsImage();
			this.btnHelp.Id = 13;
			this.btnHelp.Name = "btnExportExcelForxls";
			this.btnHelp.ItemClick += new ItemClickEventHandler(this.ExportGridAsPdf);
			// 
			// btnAbout
			// 
			this.btnAbout.Caption = "HTML";
			this.btnAbout.Glyph = GetHtmlImage();
			this.btnAbout.Id = 15;
			this.btnAbout.Name = "btnExportHTML";
			this.btnAbout.ItemClick += new ItemClickEventHandler(this.ExportGridAsRtf);
			// 
			// btnStop
			// 
			this.btnStop.Caption = "Bug反馈(B)";
			this.btnStop.Description = "CTRL+B";
			this.btnStop.Glyph = (Image)resources.GetObject("btnBug.Glyph");
			this.btnStop.Id = 18;
			this.btnStop.Name = "btnBug";
			this.btnStop.ItemClick += new ItemClickEventHandler(this.OnHelpClick);
			// 
			// btnExportList
			// 
			this.btnExportList.Caption = "检查网络";
			this.btnExportList.Id = 22;
			this.btnExportList.Name = "btnCheckNetWork";
			this.btnExportList.ItemClick += new ItemClickEventHandler(this.ShowAbout);
			// 
			// dockTop
			// 
			this.dockTop.CausesValidation = false;
			this.dockTop.Dock = DockStyle.Top;
			this.dockTop.Location = new Point(0, 0);
			this.dockTop.Size = new Size(1020, 37);
			// 
			// dockBottom
			// 
			this.dockBottom.CausesValidation = false;
			this.dockBottom.Dock = DockStyle.Bottom;
			this.dockBottom.Location = new Point(0, 561);
			this.dockBottom.Size = new Size(1020, 0);
			// 
			// dockLeft
			// 
			this.dockLeft.CausesValidation = false;
			this.dockLeft.Dock = DockStyle.Left;
			this.dockLeft.Location = new Point(0, 37);
			this.dockLeft.Size = new Size(0, 524);
			// 
			// dockRight
			// 
			this.dockRight.CausesValidation = false;
			this.dockRight.Dock = DockStyle.Right;
			this.dockRight.Location = new Point(1020, 37);
			this.dockRight.Size = new Size(0, 524);
			// 
			// dockManager
			// 
			this.dockManager.Form = this;
			this.dockManager.MenuManager = this.barManager;
			this.dockManager.RootPanels.AddRange(new DockPanel[] { this.dockPanel });
			this.dockManager.SnapControl = null;
			this.dockManager.TopZIndexControls.AddRange(new string[] {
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
			this.dockPanel.Appearance.Font = GetNoteFont();
			this.dockPanel.Appearance.Options.UseFont = true;
			this.dockPanel.Controls.Add(this.dockContainer);
			this.dockPanel.Dock = DockingStyle.Right;
			this.dockPanel.ID = new Guid("a242c38e-1d80-4fe6-b460-b7f05fabf586");
			this.dockPanel.Location = new Point(763, 37);
			this.dockPanel.Name = "dockPanel2";
			this.dockPanel.OriginalSize = new Size(257, 200);
			this.dockPanel.Size = new Size(257, 524);
			this.dockPanel.Text = "录单图片注意事项";
			// 
			// dockContainer
			// 
			this.dockContainer.Controls.Add(this.lblTitle);
			this.dockContainer.Controls.Add(this.lblRemaining);
			this.dockContainer.Controls.Add(this.lblFailure);
			this.dockContainer.Controls.Add(this.lblTotal);
			this.dockContainer.Controls.Add(this.lblSuccess);
			this.dockContainer.Location = new Point(4, 23);
			this.dockContainer.Name = "dockPanel2_Container";
			this.dockContainer.Size = new Size(249, 497);
			this.dockContainer.TabIndex = 0;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = GetNoteFont();
			this.lblTitle.Location = new Point(3, 129);
			this.lblTitle.Name = "label4";
			this.lblTitle.Size = new Size(159, 14);
			this.lblTitle.TabIndex = 8;
			this.lblTitle.Text = "5.QQ讨论群号：100000001";
			// 
			// lblRemaining
			// 
			this.lblRemaining.AutoSize = true;
			this.lblRemaining.Font = GetNoteFont();
			this.lblRemaining.Location = new Point(3, 13);
			this.lblRemaining.Name = "label1";
			this.lblRemaining.Size = new Size(162, 14);
			this.lblRemaining.TabIndex = 1;
			this.lblRemaining.Text = "1.录单图片名称必须是运单号";
			// 
			// lblFailure
			// 
			this.lblFailure.AutoSize = true;
			this.lblFailure.Font = GetNoteFont();
			this.lblFailure.Location = new Point(3, 41);
			this.lblFailure.Name = "label2";
			this.lblFailure.Size = new Size(138, 14);
			this.lblFailure.TabIndex = 2;
			this.lblFailure.Text = "2.必须符合示例快递面单规则";
			// 
			// lblTotal
			// 
			this.lblTotal.AutoSize = true;
			this.lblTotal.Font = GetNoteFont();
			this.lblTotal.Location = new Point(3, 72);
			this.lblTotal.Name = "label3";
			this.lblTotal.Size = new Size(173, 14);
			this.lblTotal.TabIndex = 3;
			this.lblTotal.Text = "3.录单图片大小不可超过100KB";
			// 
			// lblSuccess
			// 
			this.lblSuccess.AutoSize = true;
			this.lblSuccess.Font = GetNoteFont();
			this.lblSuccess.Location = new Point(3, 100);
			this.lblSuccess.Name = "label12";
			this.lblSuccess.Size = new Size(178, 14);
			this.lblSuccess.TabIndex = 5;
			this.lblSuccess.Text = "4.系统负责人QQ：200000002";
			// 
			// btnNewBatch
			// 
			this.btnNewBatch.Caption = "保存服务器";
			this.btnNewBatch.Glyph = (Image)resources.GetObject("btnSave1.Glyph");
			this.btnNewBatch.Id = 8;
			this.btnNewBatch.LargeGlyph = (Image)resources.GetObject("btnSave1.LargeGlyph");
			this.btnNewBatch.Name = "btnSave1";
			// 
			// btnOpenFolder
			// 
			this.btnOpenFolder.Caption = "导出";
			this.btnOpenFolder.Glyph = (Image)resources.GetObject("btnExport.Glyph");
			this.btnOpenFolder.Id = 4;
			this.btnOpenFolder.Name = "btnExport";
			// 
			// btnRetryFailed
			// 
			this.btnRetryFailed.Caption = "导入";
			this.btnRetryFailed.Glyph = (Image)resources.GetObject("btnImport1.Glyph");
			this.btnRetryFailed.Id = 5;
			this.btnRetryFailed.Name = "btnImport1";
			// 
			// btnLogs
			// 
			this.btnLogs.Caption = "Excel(xlsx)";
			this.btnLogs.Glyph = GetXlsxImage();
			this.btnLogs.Id = 14;
			this.btnLogs.Name = "btnExcelForxlsx";
			this.btnLogs.ItemClick += new ItemClickEventHandler(this.ExportGridAsHtml);
			// 
			// btnImportList
			// 
			this.btnImportList.Caption = "barButtonItem1";
			this.btnImportList.Id = 21;
			this.btnImportList.Name = "barButtonItem1";
			// 
			// gridContextMenu
			// 
			this.gridContextMenu.Items.AddRange(new ToolStripItem[] {
				this.menuDelete,
				this.menuSeparator,
				this.menuRefresh});
			this.gridContextMenu.Name = "contextMenuStrip1";
			this.gridContextMenu.Size = new Size(101, 54);
			// 
			// menuDelete
			// 
			this.menuDelete.Image = GetDeleteImage();
			this.menuDelete.Name = "tsmDelete";
			this.menuDelete.Size = new Size(100, 22);
			this.menuDelete.Text = "删除";
			this.menuDelete.Click += new EventHandler(this.RaiseSubmitClick);
			// 
			// menuSeparator
			// 
			this.menuSeparator.Name = "toolStripSeparator1";
			this.menuSeparator.Size = new Size(97, 6);
			// 
			// menuRefresh
			// 
			this.menuRefresh.Image = GetRefreshImage();
			this.menuRefresh.Name = "tsmRefresh";
			this.menuRefresh.Size = new Size(100, 22);
			this.menuRefresh.Text = "刷新";
			this.menuRefresh.Click += new EventHandler(this.HandleConfirmClick);
			// 
			// GridPictures
			// 
			this.GridPictures.ContextMenuStrip = this.gridContextMenu;
			this.GridPictures.Dock = DockStyle.Fill;
			this.GridPictures.Location = new Point(0, 125);
			this.GridPictures.MainView = this.PictureGridView;
			this.GridPictures.Name = "gridFile";
			this.GridPictures.Size = new Size(763, 436);
			this.GridPictures.TabIndex = 8;
			this.GridPictures.ViewCollection.AddRange(new BaseView[] { this.PictureGridView });
			// 
			// PictureGridView
			// 
			this.PictureGridView.Columns.AddRange(new GridColumn[] {
				this.colPictureName,
				this.colPath,
				this.colRemark,
				this.colRecordSite,
				this.colBillNo,
				this.colState});
			this.PictureGridView.GridControl = this.GridPictures;
			this.PictureGridView.IndicatorWidth = 40;
			this.PictureGridView.Name = "gridView2";
			this.PictureGridView.OptionsView.ColumnAutoWidth = false;
			this.PictureGridView.OptionsView.EnableAppearanceEvenRow = true;
			this.PictureGridView.OptionsView.EnableAppearanceOddRow = true;
			this.PictureGridView.OptionsView.ShowGroupPanel = false;
			this.PictureGridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.DrawRowIndicator);
			// 
			// colPictureName
			// 
			this.colPictureName.FieldName = "Selected";
			this.colPictureName.Name = "colSelected";
			this.colPictureName.OptionsColumn.AllowSort = DefaultBoolean.False;
			this.colPictureName.Visible = true;
			this.colPictureName.VisibleIndex = 0;
			this.colPictureName.Width = 20;
			// 
			// colPath
			// 
			this.colPath.AppearanceCell.Options.UseTextOptions = true;
			this.colPath.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.colPath.Caption = "运单编号";
			this.colPath.FieldName = "BILL_CODE";
			this.colPath.Name = "colBILL_CODE";
			this.colPath.OptionsColumn.ReadOnly = true;
			this.colPath.Visible = true;
			this.colPath.VisibleIndex = 1;
			this.colPath.Width = 120;
			// 
			// colRemark
			// 
			this.colRemark.AppearanceCell.Options.UseTextOptions = true;
			this.colRemark.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.colRemark.Caption = "录入人";
			this.colRemark.FieldName = "RECORD_MAN";
			this.colRemark.Name = "colRECORD_MAN";
			this.colRemark.OptionsColumn.ReadOnly = true;
			this.colRemark.Visible = true;
			this.colRemark.VisibleIndex = 2;
			this.colRemark.Width = 120;
			// 
			// colRecordSite
			// 
			this.colRecordSite.AppearanceCell.Options.UseTextOptions = true;
			this.colRecordSite.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.colRecordSite.Caption = "录入网点";
			this.colRecordSite.FieldName = "RECORD_SITE";
			this.colRecordSite.Name = "colRECORD_SITE";
			this.colRecordSite.OptionsColumn.ReadOnly = true;
			this.colRecordSite.Visible = true;
			this.colRecordSite.VisibleIndex = 3;
			this.colRecordSite.Width = 160;
			// 
			// colBillNo
			// 
			this.colBillNo.AppearanceCell.Options.UseTextOptions = true;
			this.colBillNo.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.colBillNo.Caption = "文件路径";
			this.colBillNo.FieldName = "PICTURE_PATH";
			this.colBillNo.Name = "colPICTURE_PATH";
			this.colBillNo.OptionsColumn.ReadOnly = true;
			this.colBillNo.Visible = true;
			this.colBillNo.VisibleIndex = 4;
			this.colBillNo.Width = 200;
			// 
			// colState
			// 
			this.colState.AppearanceCell.Options.UseTextOptions = true;
			this.colState.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
			this.colState.Caption = "状态";
			this.colState.FieldName = "DATA_STATE";
			this.colState.Name = "colDATA_STATE";
			this.colState.OptionsColumn.ReadOnly = true;
			this.colState.Visible = true;
			this.colState.VisibleIndex = 5;
			this.colState.Width = 200;
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.tif,*.tiff,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff;*.png";
			this.openFileDialog.Multiselect = true;
			// 
			// panelControl
			// 
			this.panelControl.Controls.Add(this.lblHint);
			this.panelControl.Controls.Add(this.cmbFilter);
			this.panelControl.Controls.Add(this.lblNote);
			this.panelControl.Controls.Add(this.lblDate);
			this.panelControl.Controls.Add(this.BtnConfirm);
			this.panelControl.Controls.Add(this.BtnBrowse);
			this.panelControl.Controls.Add(this.FolderTextEdit);
			this.panelControl.Controls.Add(this.lblPath);
			this.panelControl.Controls.Add(this.ComboCity);
			this.panelControl.Controls.Add(this.lblBatch);
			this.panelControl.Controls.Add(this.lblUser);
			this.panelControl.Controls.Add(this.lblSite);
			this.panelControl.Controls.Add(this.ComboThreadNumber);
			this.panelControl.Controls.Add(this.CheckDeleteOrgFile);
			this.panelControl.Controls.Add(this.CheckThumbnail);
			this.panelControl.Controls.Add(this.StatusLabel);
			this.panelControl.Dock = DockStyle.Top;
			this.panelControl.Location = new Point(0, 37);
			this.panelControl.Name = "panelSignInput";
			this.panelControl.Size = new Size(763, 88);
			this.panelControl.TabIndex = 15;
			// 
			// lblHint
			// 
			this.lblHint.Location = new Point(117, 36);
			this.lblHint.Name = "labelControl6";
			this.lblHint.Size = new Size(48, 14);
			this.lblHint.TabIndex = 41;
			this.lblHint.Text = "机打面单";
			// 
			// cmbFilter
			// 
			this.cmbFilter.EditValue = "机打";
			this.cmbFilter.Location = new Point(193, 122);
			this.cmbFilter.MenuManager = this.barManager;
			this.cmbFilter.Name = "OCR";
			this.cmbFilter.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.cmbFilter.Properties.Items.AddRange(new object[] { "机打", "手写" });
			this.cmbFilter.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cmbFilter.Size = new Size(47, 20);
			this.cmbFilter.TabIndex = 40;
			// 
			// lblNote
			// 
			this.lblNote.Location = new Point(56, 36);
			this.lblNote.Name = "labelControl5";
			this.lblNote.Size = new Size(60, 14);
			this.lblNote.TabIndex = 39;
			this.lblNote.Text = "面单类型：";
			// 
			// lblDate
			// 
			this.lblDate.Location = new Point(141, 183);
			this.lblDate.Name = "labelControl4";
			this.lblDate.Size = new Size(24, 14);
			this.lblDate.TabIndex = 38;
			this.lblDate.Text = "上海";
			// 
			// BtnConfirm
			// 
			this.BtnConfirm.Location = new Point(552, 31);
			this.BtnConfirm.Name = "btnLoadPicture";
			this.BtnConfirm.Size = new Size(75, 23);
			this.BtnConfirm.TabIndex = 37;
			this.BtnConfirm.Text = "加载图片";
			this.BtnConfirm.Click += new EventHandler(this.UploadPictures);
			// 
			// BtnBrowse
			// 
			this.BtnBrowse.Location = new Point(471, 31);
			this.BtnBrowse.Name = "btnSetWorkFloder";
			this.BtnBrowse.Size = new Size(75, 23);
			this.BtnBrowse.TabIndex = 36;
			this.BtnBrowse.Text = "选择文件夹";
			this.BtnBrowse.Click += new EventHandler(this.SelectWorkFolder);
			// 
			// FolderTextEdit
			// 
			this.FolderTextEdit.Enabled = false;
			this.FolderTextEdit.Location = new Point(243, 33);
			this.FolderTextEdit.Name = "txtWorkFolder";
			this.FolderTextEdit.Size = new Size(222, 20);
			this.FolderTextEdit.TabIndex = 35;
			// 
			// lblPath
			// 
			this.lblPath.Location = new Point(180, 36);
			this.lblPath.Name = "lblWorkFolder";
			this.lblPath.Size = new Size(60, 14);
			this.lblPath.TabIndex = 34;
			this.lblPath.Text = "工作目录：";
			// 
			// ComboCity
			// 
			this.ComboCity.EditValue = "上海";
			this.ComboCity.Enabled = false;
			this.ComboCity.Location = new Point(67, 151);
			this.ComboCity.MenuManager = this.barManager;
			this.ComboCity.Name = "cmbUrlType";
			this.ComboCity.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.ComboCity.Properties.Items.AddRange(new object[] { "上海", "湖州" });
			this.ComboCity.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.ComboCity.Size = new Size(123, 20);
			this.ComboCity.TabIndex = 33;
			this.ComboCity.Visible = false;
			// 
			// lblBatch
			// 
			this.lblBatch.Location = new Point(67, 183);
			this.lblBatch.Name = "labelControl3";
			this.lblBatch.Size = new Size(72, 14);
			this.lblBatch.TabIndex = 32;
			this.lblBatch.Text = "当前服务器：";
			// 
			// lblUser
			// 
			this.lblUser.Appearance.ForeColor = GetHintColor();
			this.lblUser.Location = new Point(174, 9);
			this.lblUser.Name = "labelControl2";
			this.lblUser.Size = new Size(324, 14);
			this.lblUser.TabIndex = 31;
			this.lblUser.Text = "请根据网络状况选择，线程越大对网络要求越高，速度越快！";
			// 
			// lblSite
			// 
			this.lblSite.Location = new Point(56, 9);
			this.lblSite.Name = "labelControl1";
			this.lblSite.Size = new Size(60, 14);
			this.lblSite.TabIndex = 30;
			this.lblSite.Text = "线程数量：";
			// 
			// ComboThreadNumber
			// 
			this.ComboThreadNumber.EditValue = "1";
			this.ComboThreadNumber.Location = new Point(117, 6);
			this.ComboThreadNumber.MenuManager = this.barManager;
			this.ComboThreadNumber.Name = "cmbThreadNo";
			this.ComboThreadNumber.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.ComboThreadNumber.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.ComboThreadNumber.Size = new Size(46, 20);
			this.ComboThreadNumber.TabIndex = 29;
			// 
			// CheckDeleteOrgFile
			// 
			this.CheckDeleteOrgFile.AutoSize = true;
			this.CheckDeleteOrgFile.Location = new Point(504, 8);
			this.CheckDeleteOrgFile.Name = "chbDeleteOrgFile";
			this.CheckDeleteOrgFile.Size = new Size(158, 18);
			this.CheckDeleteOrgFile.TabIndex = 28;
			this.CheckDeleteOrgFile.Text = "删除成功上传的图片文件";
			this.CheckDeleteOrgFile.UseVisualStyleBackColor = true;
			this.CheckDeleteOrgFile.Visible = false;
			// 
			// CheckThumbnail
			// 
			this.CheckThumbnail.AutoSize = true;
			this.CheckThumbnail.Location = new Point(67, 124);
			this.CheckThumbnail.Name = "chbThumbnailPicture";
			this.CheckThumbnail.Size = new Size(98, 18);
			this.CheckThumbnail.TabIndex = 27;
			this.CheckThumbnail.Text = "图片自动压缩";
			this.CheckThumbnail.UseVisualStyleBackColor = true;
			this.CheckThumbnail.Visible = false;
			// 
			// StatusLabel
			// 
			this.StatusLabel.Location = new Point(56, 62);
			this.StatusLabel.Name = "lblUploadStatus";
			this.StatusLabel.Size = new Size(48, 14);
			this.StatusLabel.TabIndex = 26;
			this.StatusLabel.Text = "操作状态";
			// 
			// FrmImageUpload
			// 
			this.ClientSize = new Size(1020, 561);
			this.Controls.Add(this.GridPictures);
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.dockLeft);
			this.Controls.Add(this.dockRight);
			this.Controls.Add(this.dockBottom);
			this.Controls.Add(this.dockTop);
			this.Name = "FrmImageUpload";
			this.Text = "图片上传   当前上传服务器：上海";
			this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
			this.KeyDown += new KeyEventHandler(this.HandleKeyDown);
			((ISupportInitialize)this.barManager).EndInit();
			((ISupportInitialize)this.dockManager).EndInit();
			this.dockPanel.ResumeLayout(false);
			this.dockContainer.ResumeLayout(false);
			this.dockContainer.PerformLayout();
			this.gridContextMenu.ResumeLayout(false);
			((ISupportInitialize)this.GridPictures).EndInit();
			((ISupportInitialize)this.PictureGridView).EndInit();
			((ISupportInitialize)this.panelControl).EndInit();
			this.panelControl.ResumeLayout(false);
			this.panelControl.PerformLayout();
			((ISupportInitialize)this.cmbFilter.Properties).EndInit();
			((ISupportInitialize)this.FolderTextEdit.Properties).EndInit();
			((ISupportInitialize)this.ComboCity.Properties).EndInit();
			((ISupportInitialize)this.ComboThreadNumber.Properties).EndInit();
			this.ResumeLayout(false);
		}
	}
}
