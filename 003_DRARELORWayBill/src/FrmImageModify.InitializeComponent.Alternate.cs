namespace DRARELOR.WayBill
{
	public partial class FrmImageModify : DotNet.WinForm.BaseForm
	{
		private void InitializeComponent()
		{
			this.Components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager Resource1 = new System.ComponentModel.ComponentResourceManager(typeof(FrmImageModify));
			this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DRARELOR.WayBill.WaitForm1), true, true);
			this.barManager = new DevExpress.XtraBars.BarManager(this.Components);
			this.topDock = new DevExpress.XtraBars.BarDockControl();
			this.bottomDock = new DevExpress.XtraBars.BarDockControl();
			this.leftDock = new DevExpress.XtraBars.BarDockControl();
			this.rightDock = new DevExpress.XtraBars.BarDockControl();
			this.dockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.Components);
			this.selectImageItem = new DevExpress.XtraBars.BarButtonItem();
			this.cropItem = new DevExpress.XtraBars.BarButtonItem();
			this.resetItem = new DevExpress.XtraBars.BarButtonItem();
			this.undoItem = new DevExpress.XtraBars.BarButtonItem();
			this.saveItem = new DevExpress.XtraBars.BarButtonItem();
			this.deleteItem = new DevExpress.XtraBars.BarButtonItem();
			this.clearItem = new DevExpress.XtraBars.BarButtonItem();
			this.closeItem = new DevExpress.XtraBars.BarButtonItem();
			this.rotateItem = new DevExpress.XtraBars.BarButtonItem();
			this.zoomItem = new DevExpress.XtraBars.BarButtonItem();
			this.printItem = new DevExpress.XtraBars.BarButtonItem();
			this.exitItem = new DevExpress.XtraBars.BarButtonItem();
			this.imageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
			this.contextDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.contextOpenItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageOpenDialog = new System.Windows.Forms.OpenFileDialog();
			this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.browseButton = new DevExpress.XtraEditors.SimpleButton();
			this.uploadButton = new DevExpress.XtraEditors.SimpleButton();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.infoGroup = new System.Windows.Forms.GroupBox();
			this.addressLabel = new DevExpress.XtraEditors.LabelControl();
			this.areaLabel = new DevExpress.XtraEditors.LabelControl();
			this.dateLabel = new DevExpress.XtraEditors.LabelControl();
			this.titleLabel = new DevExpress.XtraEditors.LabelControl();
			this.infoPanel = new System.Windows.Forms.Panel();
			this.detailGroup = new System.Windows.Forms.GroupBox();
			this.toolPanel = new System.Windows.Forms.Panel();
			this.toolPanelLabel = new DevExpress.XtraEditors.LabelControl();
			this.SerialLabel = new DevExpress.XtraEditors.LabelControl();
			this.AreaLabel = new DevExpress.XtraEditors.LabelControl();
			this.DetailLabel = new DevExpress.XtraEditors.LabelControl();
			this.remarkLabel = new DevExpress.XtraEditors.LabelControl();
			this.weightLabel = new DevExpress.XtraEditors.LabelControl();
			this.receiverLabel = new DevExpress.XtraEditors.LabelControl();
			this.senderLabel = new DevExpress.XtraEditors.LabelControl();
			this.DetailEdit = new DevExpress.XtraEditors.TextEdit();
			this.ProvinceEdit = new DevExpress.XtraEditors.TextEdit();
			this.detailPanel = new System.Windows.Forms.Panel();
			this.pictureGroup = new System.Windows.Forms.GroupBox();
			this.CityLookup = new DevExpress.XtraEditors.GridLookUpEdit();
			this.optionView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.levelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RemarkMemo = new DevExpress.XtraEditors.MemoEdit();
			this.SenderLookup = new DevExpress.XtraEditors.GridLookUpEdit();
			this.areaView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.areaNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.areaCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.areaLevelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pictureHostPanel = new System.Windows.Forms.Panel();
			this.previewGroup = new System.Windows.Forms.GroupBox();
			this.statusLabel = new DevExpress.XtraEditors.LabelControl();
			this.noteLabel = new DevExpress.XtraEditors.LabelControl();
			this.timeLabel = new DevExpress.XtraEditors.LabelControl();
			this.serialLabel = new DevExpress.XtraEditors.LabelControl();
			this.pathPanel = new System.Windows.Forms.Panel();
			this.pathGroup = new System.Windows.Forms.GroupBox();
			this.ContentMemo = new DevExpress.XtraEditors.MemoEdit();
			this.AddressEdit = new DevExpress.XtraEditors.TextEdit();
			this.NameEdit = new DevExpress.XtraEditors.TextEdit();
			this.optionPanel = new System.Windows.Forms.Panel();
			this.optionGroup = new System.Windows.Forms.GroupBox();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.NameLabel = new DevExpress.XtraEditors.LabelControl();
			this.DateLabel = new DevExpress.XtraEditors.LabelControl();
			this.PhoneLabel = new DevExpress.XtraEditors.LabelControl();
			this.ReceiverLabel = new DevExpress.XtraEditors.LabelControl();
			this.countLabel = new DevExpress.XtraEditors.LabelControl();
			this.unitLabel = new DevExpress.XtraEditors.LabelControl();
			this.contactLabel = new DevExpress.XtraEditors.LabelControl();
			this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
			this.imageContextMenu.SuspendLayout();
			this.headerPanel.SuspendLayout();
			this.infoGroup.SuspendLayout();
			this.infoPanel.SuspendLayout();
			this.detailGroup.SuspendLayout();
			this.toolPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DetailEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ProvinceEdit.Properties)).BeginInit();
			this.detailPanel.SuspendLayout();
			this.pictureGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CityLookup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.optionView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RemarkMemo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SenderLookup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.areaView)).BeginInit();
			this.pictureHostPanel.SuspendLayout();
			this.previewGroup.SuspendLayout();
			this.pathPanel.SuspendLayout();
			this.pathGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ContentMemo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AddressEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NameEdit.Properties)).BeginInit();
			this.optionPanel.SuspendLayout();
			this.optionGroup.SuspendLayout();
			this.footerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.topDock);
			this.barManager.DockControls.Add(this.bottomDock);
			this.barManager.DockControls.Add(this.leftDock);
			this.barManager.DockControls.Add(this.rightDock);
			this.barManager.DockManager = this.dockManager;
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.selectImageItem,
            this.cropItem,
            this.resetItem,
            this.undoItem,
            this.saveItem,
            this.deleteItem,
            this.clearItem,
            this.closeItem,
            this.rotateItem,
            this.zoomItem,
            this.printItem,
            this.exitItem});
			this.barManager.MaxItemId = 24;
			// 
			// topDock
			// 
			this.topDock.CausesValidation = false;
			this.topDock.Dock = System.Windows.Forms.DockStyle.Top;
			this.topDock.Location = new System.Drawing.Point(0, 0);
			this.topDock.Size = new System.Drawing.Size(525, 0);
			// 
			// bottomDock
			// 
			this.bottomDock.CausesValidation = false;
			this.bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomDock.Location = new System.Drawing.Point(0, 480);
			this.bottomDock.Size = new System.Drawing.Size(525, 0);
			// 
			// leftDock
			// 
			this.leftDock.CausesValidation = false;
			this.leftDock.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftDock.Location = new System.Drawing.Point(0, 0);
			this.leftDock.Size = new System.Drawing.Size(0, 480);
			// 
			// rightDock
			// 
			this.rightDock.CausesValidation = false;
			this.rightDock.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightDock.Location = new System.Drawing.Point(525, 0);
			this.rightDock.Size = new System.Drawing.Size(0, 480);
			// 
			// dockManager
			// 
			this.dockManager.Form = this;
			this.dockManager.MenuManager = this.barManager;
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
			// selectImageItem
			// 
			this.selectImageItem.Caption = "保存(E)";
			this.selectImageItem.Description = "Ctrl+E";
			this.selectImageItem.Enabled = false;
			this.selectImageItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnEdit.Glyph")));
			this.selectImageItem.Id = 1;
			this.selectImageItem.LargeGlyph = ((System.Drawing.Image)(Resource1.GetObject("btnEdit.LargeGlyph")));
			this.selectImageItem.Name = "btnEdit";
			// 
			// cropItem
			// 
			this.cropItem.Caption = "保存服务器";
			this.cropItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnSave1.Glyph")));
			this.cropItem.Id = 8;
			this.cropItem.LargeGlyph = ((System.Drawing.Image)(Resource1.GetObject("btnSave1.LargeGlyph")));
			this.cropItem.Name = "btnSave1";
			// 
			// resetItem
			// 
			this.resetItem.Caption = "导出";
			this.resetItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnExport.Glyph")));
			this.resetItem.Id = 4;
			this.resetItem.Name = "btnExport";
			// 
			// undoItem
			// 
			this.undoItem.Caption = "导入";
			this.undoItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnImport1.Glyph")));
			this.undoItem.Id = 5;
			this.undoItem.Name = "btnImport1";
			// 
			// saveItem
			// 
			this.saveItem.Caption = "取消(Q)";
			this.saveItem.Description = "Ctrl+Q";
			this.saveItem.Enabled = false;
			this.saveItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnCancel.Glyph")));
			this.saveItem.Id = 10;
			this.saveItem.Name = "btnCancel";
			this.saveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SaveItemClick);
			// 
			// deleteItem
			// 
			this.deleteItem.Caption = "Word";
			this.deleteItem.Enabled = false;
			this.deleteItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnExportWord.Glyph")));
			this.deleteItem.Id = 10;
			this.deleteItem.Name = "btnExportWord";
			this.deleteItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// clearItem
			// 
			this.clearItem.Caption = "PDF";
			this.clearItem.Enabled = false;
			this.clearItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnExportPDF.Glyph")));
			this.clearItem.Id = 11;
			this.clearItem.Name = "btnExportPDF";
			this.clearItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// closeItem
			// 
			this.closeItem.Caption = "CSV";
			this.closeItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnExportCSV.Glyph")));
			this.closeItem.Id = 12;
			this.closeItem.Name = "btnExportCSV";
			// 
			// rotateItem
			// 
			this.rotateItem.Caption = "Excel(xls)";
			this.rotateItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnExportExcelForxls.Glyph")));
			this.rotateItem.Id = 13;
			this.rotateItem.Name = "btnExportExcelForxls";
			// 
			// zoomItem
			// 
			this.zoomItem.Caption = "Excel(xlsx)";
			this.zoomItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnExcelForxlsx.Glyph")));
			this.zoomItem.Id = 14;
			this.zoomItem.Name = "btnExcelForxlsx";
			// 
			// printItem
			// 
			this.printItem.Caption = "HTML";
			this.printItem.Glyph = ((System.Drawing.Image)(Resource1.GetObject("btnExportHTML.Glyph")));
			this.printItem.Id = 15;
			this.printItem.Name = "btnExportHTML";
			// 
			// exitItem
			// 
			this.exitItem.Caption = "barButtonItem1";
			this.exitItem.Id = 21;
			this.exitItem.Name = "barButtonItem1";
			// 
			// imageContextMenu
			// 
			this.imageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextDeleteItem,
            this.contextSeparator,
            this.contextOpenItem});
			this.imageContextMenu.Name = "contextMenuStrip1";
			this.imageContextMenu.Size = new System.Drawing.Size(101, 54);
			// 
			// contextDeleteItem
			// 
			this.contextDeleteItem.Image = ((System.Drawing.Image)(Resource1.GetObject("tsmDelete.Image")));
			this.contextDeleteItem.Name = "tsmDelete";
			this.contextDeleteItem.Size = new System.Drawing.Size(100, 22);
			this.contextDeleteItem.Text = "删除数据";
			// 
			// contextSeparator
			// 
			this.contextSeparator.Name = "toolStripSeparator1";
			this.contextSeparator.Size = new System.Drawing.Size(97, 6);
			// 
			// contextOpenItem
			// 
			this.contextOpenItem.Image = ((System.Drawing.Image)(Resource1.GetObject("tsmRefresh.Image")));
			this.contextOpenItem.Name = "tsmRefresh";
			this.contextOpenItem.Size = new System.Drawing.Size(100, 22);
			this.contextOpenItem.Text = "";
			// 
			// imageOpenDialog
			// 
			this.imageOpenDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.tif,*.tiff,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.tif;*.tiff;*.png";
			this.imageOpenDialog.Multiselect = true;
			// 
			// browseButton
			// 
			this.browseButton.Location = new System.Drawing.Point(142, 423);
			this.browseButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.browseButton.Name = "btnSearchByMultiple";
			this.browseButton.Size = new System.Drawing.Size(95, 30);
			this.browseButton.TabIndex = 118;
			this.browseButton.Text = "保存修改";
			this.browseButton.Click += new System.EventHandler(this.SaveModification);
			// 
			// uploadButton
			// 
			this.uploadButton.Location = new System.Drawing.Point(283, 423);
			this.uploadButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.uploadButton.Name = "btnReset";
			this.uploadButton.Size = new System.Drawing.Size(95, 30);
			this.uploadButton.TabIndex = 117;
			this.uploadButton.Text = "取消修改";
			this.uploadButton.Click += new System.EventHandler(this.CancelButtonClick);
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.infoGroup);
			this.headerPanel.Location = new System.Drawing.Point(3, 11);
			this.headerPanel.Name = "panel1";
			this.headerPanel.Size = new System.Drawing.Size(254, 75);
			this.headerPanel.TabIndex = 123;
			// 
			// infoGroup
			// 
			this.infoGroup.Controls.Add(this.addressLabel);
			this.infoGroup.Controls.Add(this.areaLabel);
			this.infoGroup.Controls.Add(this.dateLabel);
			this.infoGroup.Controls.Add(this.titleLabel);
			this.infoGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.infoGroup.Location = new System.Drawing.Point(0, 0);
			this.infoGroup.Name = "groupBox1";
			this.infoGroup.Size = new System.Drawing.Size(254, 75);
			this.infoGroup.TabIndex = 99;
			this.infoGroup.TabStop = false;
			this.infoGroup.Text = "基本信息";
			// 
			// addressLabel
			// 
			this.addressLabel.Location = new System.Drawing.Point(85, 50);
			this.addressLabel.Name = "LBSEND_SITE";
			this.addressLabel.Size = new System.Drawing.Size(24, 14);
			this.addressLabel.TabIndex = 89;
			this.addressLabel.Text = "数据";
			// 
			// areaLabel
			// 
			this.areaLabel.Location = new System.Drawing.Point(85, 24);
			this.areaLabel.Name = "LBBILL_CODE";
			this.areaLabel.Size = new System.Drawing.Size(24, 14);
			this.areaLabel.TabIndex = 88;
			this.areaLabel.Text = "数据";
			// 
			// dateLabel
			// 
			this.dateLabel.Location = new System.Drawing.Point(19, 50);
			this.dateLabel.Name = "labelControl5";
			this.dateLabel.Size = new System.Drawing.Size(60, 14);
			this.dateLabel.TabIndex = 83;
			this.dateLabel.Text = "寄件网点：";
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(19, 24);
			this.titleLabel.Name = "lblWorkFolder";
			this.titleLabel.Size = new System.Drawing.Size(60, 14);
			this.titleLabel.TabIndex = 82;
			this.titleLabel.Text = "运单编号：";
			// 
			// infoPanel
			// 
			this.infoPanel.Controls.Add(this.detailGroup);
			this.infoPanel.Location = new System.Drawing.Point(3, 92);
			this.infoPanel.Name = "panel2";
			this.infoPanel.Size = new System.Drawing.Size(254, 154);
			this.infoPanel.TabIndex = 128;
			// 
			// detailGroup
			// 
			this.detailGroup.Controls.Add(this.toolPanel);
			this.detailGroup.Controls.Add(this.SerialLabel);
			this.detailGroup.Controls.Add(this.AreaLabel);
			this.detailGroup.Controls.Add(this.DetailLabel);
			this.detailGroup.Controls.Add(this.remarkLabel);
			this.detailGroup.Controls.Add(this.weightLabel);
			this.detailGroup.Controls.Add(this.receiverLabel);
			this.detailGroup.Controls.Add(this.senderLabel);
			this.detailGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.detailGroup.Location = new System.Drawing.Point(0, 0);
			this.detailGroup.Name = "groupBox2";
			this.detailGroup.Size = new System.Drawing.Size(254, 154);
			this.detailGroup.TabIndex = 104;
			this.detailGroup.TabStop = false;
			this.detailGroup.Text = "寄件信息";
			// 
			// toolPanel
			// 
			this.toolPanel.Controls.Add(this.toolPanelLabel);
			this.toolPanel.Location = new System.Drawing.Point(109, 102);
			this.toolPanel.Name = "panel7";
			this.toolPanel.Size = new System.Drawing.Size(159, 46);
			this.toolPanel.TabIndex = 116;
			// 
			// toolPanelLabel
			// 
			this.toolPanelLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.toolPanelLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolPanelLabel.Location = new System.Drawing.Point(0, 0);
			this.toolPanelLabel.Name = "labelControl17";
			this.toolPanelLabel.Size = new System.Drawing.Size(159, 14);
			this.toolPanelLabel.TabIndex = 117;
			this.toolPanelLabel.Text = "数据";
			// 
			// SerialLabel
			// 
			this.SerialLabel.Location = new System.Drawing.Point(97, 76);
			this.SerialLabel.Name = "LBSEND_PROVINCE";
			this.SerialLabel.Size = new System.Drawing.Size(24, 14);
			this.SerialLabel.TabIndex = 113;
			this.SerialLabel.Text = "数据";
			// 
			// AreaLabel
			// 
			this.AreaLabel.Location = new System.Drawing.Point(97, 50);
			this.AreaLabel.Name = "LBSEND_PHONE";
			this.AreaLabel.Size = new System.Drawing.Size(24, 14);
			this.AreaLabel.TabIndex = 112;
			this.AreaLabel.Text = "数据";
			// 
			// DetailLabel
			// 
			this.DetailLabel.Location = new System.Drawing.Point(97, 24);
			this.DetailLabel.Name = "LBSEND_MAN";
			this.DetailLabel.Size = new System.Drawing.Size(24, 14);
			this.DetailLabel.TabIndex = 90;
			this.DetailLabel.Text = "数据";
			// 
			// remarkLabel
			// 
			this.remarkLabel.Location = new System.Drawing.Point(19, 102);
			this.remarkLabel.Name = "labelControl6";
			this.remarkLabel.Size = new System.Drawing.Size(84, 14);
			this.remarkLabel.TabIndex = 99;
			this.remarkLabel.Text = "寄件详细地址：";
			// 
			// weightLabel
			// 
			this.weightLabel.Location = new System.Drawing.Point(19, 24);
			this.weightLabel.Name = "labelControl4";
			this.weightLabel.Size = new System.Drawing.Size(72, 14);
			this.weightLabel.TabIndex = 97;
			this.weightLabel.Text = "寄件人姓名：";
			// 
			// receiverLabel
			// 
			this.receiverLabel.Location = new System.Drawing.Point(19, 50);
			this.receiverLabel.Name = "labelControl3";
			this.receiverLabel.Size = new System.Drawing.Size(72, 14);
			this.receiverLabel.TabIndex = 96;
			this.receiverLabel.Text = "寄件人电话：";
			// 
			// senderLabel
			// 
			this.senderLabel.Location = new System.Drawing.Point(19, 76);
			this.senderLabel.Name = "labelControl2";
			this.senderLabel.Size = new System.Drawing.Size(72, 14);
			this.senderLabel.TabIndex = 95;
			this.senderLabel.Text = "寄件省市区：";
			// 
			// DetailEdit
			// 
			this.DetailEdit.Location = new System.Drawing.Point(19, 21);
			this.DetailEdit.Name = "txtSEND_MAN";
			this.DetailEdit.Size = new System.Drawing.Size(230, 20);
			this.DetailEdit.TabIndex = 107;
			// 
			// ProvinceEdit
			// 
			this.ProvinceEdit.Location = new System.Drawing.Point(19, 47);
			this.ProvinceEdit.Name = "txtSEND_PHONE";
			this.ProvinceEdit.Size = new System.Drawing.Size(230, 20);
			this.ProvinceEdit.TabIndex = 105;
			// 
			// detailPanel
			// 
			this.detailPanel.Controls.Add(this.pictureGroup);
			this.detailPanel.Location = new System.Drawing.Point(263, 92);
			this.detailPanel.Name = "panel4";
			this.detailPanel.Size = new System.Drawing.Size(259, 154);
			this.detailPanel.TabIndex = 138;
			// 
			// pictureGroup
			// 
			this.pictureGroup.Controls.Add(this.CityLookup);
			this.pictureGroup.Controls.Add(this.RemarkMemo);
			this.pictureGroup.Controls.Add(this.DetailEdit);
			this.pictureGroup.Controls.Add(this.ProvinceEdit);
			this.pictureGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.pictureGroup.Location = new System.Drawing.Point(0, 0);
			this.pictureGroup.Name = "groupBox4";
			this.pictureGroup.Size = new System.Drawing.Size(259, 154);
			this.pictureGroup.TabIndex = 0;
			this.pictureGroup.TabStop = false;
			this.pictureGroup.Text = "核对寄件信息";
			// 
			// CityLookup
			// 
			this.CityLookup.Location = new System.Drawing.Point(19, 73);
			this.CityLookup.Name = "dgvSearchSendArea";
			this.CityLookup.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.CityLookup.Properties.Appearance.Options.UseBackColor = true;
			this.CityLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CityLookup.Properties.MaxLength = 50;
			this.CityLookup.Properties.NullText = "";
			this.CityLookup.Properties.NullValuePrompt = "格式：湖北省-宜昌市-宜都市";
			this.CityLookup.Properties.NullValuePromptShowForEmptyValue = true;
			this.CityLookup.Properties.View = this.optionView;
			this.CityLookup.Size = new System.Drawing.Size(230, 20);
			this.CityLookup.TabIndex = 120;
			// 
			// optionView
			// 
			this.optionView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.levelColumn,
            this.codeColumn,
            this.nameColumn});
			this.optionView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.optionView.Name = "gridView1";
			this.optionView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.optionView.OptionsView.ShowGroupPanel = false;
			// 
			// levelColumn
			// 
			this.levelColumn.Caption = "区域名称";
			this.levelColumn.FieldName = "FullName";
			this.levelColumn.Name = "gridColumn1";
			this.levelColumn.Visible = true;
			this.levelColumn.VisibleIndex = 0;
			this.levelColumn.Width = 260;
			// 
			// codeColumn
			// 
			this.codeColumn.Caption = "区县简拼";
			this.codeColumn.FieldName = "SimpleSpelling";
			this.codeColumn.Name = "gridColumn2";
			this.codeColumn.Visible = true;
			this.codeColumn.VisibleIndex = 1;
			this.codeColumn.Width = 124;
			// 
			// nameColumn
			// 
			this.nameColumn.Caption = "Id";
			this.nameColumn.FieldName = "Id";
			this.nameColumn.Name = "gridColumn3";
			// 
			// RemarkMemo
			// 
			this.RemarkMemo.EditValue = "";
			this.RemarkMemo.Location = new System.Drawing.Point(19, 99);
			this.RemarkMemo.Name = "txtLOAD_DEPARTURE";
			this.RemarkMemo.Size = new System.Drawing.Size(230, 49);
			this.RemarkMemo.TabIndex = 118;
			// 
			// SenderLookup
			// 
			this.SenderLookup.Location = new System.Drawing.Point(19, 73);
			this.SenderLookup.Name = "dgvSearchReceiveArea";
			this.SenderLookup.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.SenderLookup.Properties.Appearance.Options.UseBackColor = true;
			this.SenderLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.SenderLookup.Properties.MaxLength = 50;
			this.SenderLookup.Properties.NullText = "";
			this.SenderLookup.Properties.NullValuePrompt = "格式：湖北省-宜昌市-宜都市";
			this.SenderLookup.Properties.NullValuePromptShowForEmptyValue = true;
			this.SenderLookup.Properties.View = this.areaView;
			this.SenderLookup.Size = new System.Drawing.Size(230, 20);
			this.SenderLookup.TabIndex = 120;
			// 
			// areaView
			// 
			this.areaView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.areaNameColumn,
            this.areaCodeColumn,
            this.areaLevelColumn});
			this.areaView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.areaView.Name = "gridView6";
			this.areaView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.areaView.OptionsView.ShowGroupPanel = false;
			// 
			// areaNameColumn
			// 
			this.areaNameColumn.Caption = "区域名称";
			this.areaNameColumn.FieldName = "FullName";
			this.areaNameColumn.Name = "colFullName";
			this.areaNameColumn.Visible = true;
			this.areaNameColumn.VisibleIndex = 0;
			this.areaNameColumn.Width = 260;
			// 
			// areaCodeColumn
			// 
			this.areaCodeColumn.Caption = "区县简拼";
			this.areaCodeColumn.FieldName = "SimpleSpelling";
			this.areaCodeColumn.Name = "colSimpleSpelling";
			this.areaCodeColumn.Visible = true;
			this.areaCodeColumn.VisibleIndex = 1;
			this.areaCodeColumn.Width = 124;
			// 
			// areaLevelColumn
			// 
			this.areaLevelColumn.Caption = "Id";
			this.areaLevelColumn.FieldName = "Id";
			this.areaLevelColumn.Name = "colId";
			// 
			// pictureHostPanel
			// 
			this.pictureHostPanel.Controls.Add(this.previewGroup);
			this.pictureHostPanel.Location = new System.Drawing.Point(263, 11);
			this.pictureHostPanel.Name = "panel6";
			this.pictureHostPanel.Size = new System.Drawing.Size(259, 76);
			this.pictureHostPanel.TabIndex = 144;
			// 
			// previewGroup
			// 
			this.previewGroup.Controls.Add(this.statusLabel);
			this.previewGroup.Controls.Add(this.noteLabel);
			this.previewGroup.Controls.Add(this.timeLabel);
			this.previewGroup.Controls.Add(this.serialLabel);
			this.previewGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.previewGroup.Location = new System.Drawing.Point(0, 0);
			this.previewGroup.Name = "groupBox6";
			this.previewGroup.Size = new System.Drawing.Size(259, 76);
			this.previewGroup.TabIndex = 100;
			this.previewGroup.TabStop = false;
			this.previewGroup.Text = "基本信息";
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(85, 50);
			this.statusLabel.Name = "labelControl28";
			this.statusLabel.Size = new System.Drawing.Size(24, 14);
			this.statusLabel.TabIndex = 89;
			this.statusLabel.Text = "数据";
			// 
			// noteLabel
			// 
			this.noteLabel.Location = new System.Drawing.Point(85, 24);
			this.noteLabel.Name = "labelControl29";
			this.noteLabel.Size = new System.Drawing.Size(24, 14);
			this.noteLabel.TabIndex = 88;
			this.noteLabel.Text = "数据";
			// 
			// timeLabel
			// 
			this.timeLabel.Location = new System.Drawing.Point(19, 50);
			this.timeLabel.Name = "labelControl30";
			this.timeLabel.Size = new System.Drawing.Size(60, 14);
			this.timeLabel.TabIndex = 83;
			this.timeLabel.Text = "寄件网点：";
			// 
			// serialLabel
			// 
			this.serialLabel.Location = new System.Drawing.Point(19, 24);
			this.serialLabel.Name = "labelControl31";
			this.serialLabel.Size = new System.Drawing.Size(60, 14);
			this.serialLabel.TabIndex = 82;
			this.serialLabel.Text = "运单编号：";
			// 
			// pathPanel
			// 
			this.pathPanel.Controls.Add(this.pathGroup);
			this.pathPanel.Location = new System.Drawing.Point(263, 252);
			this.pathPanel.Name = "panel3";
			this.pathPanel.Size = new System.Drawing.Size(259, 154);
			this.pathPanel.TabIndex = 155;
			// 
			// pathGroup
			// 
			this.pathGroup.Controls.Add(this.SenderLookup);
			this.pathGroup.Controls.Add(this.ContentMemo);
			this.pathGroup.Controls.Add(this.AddressEdit);
			this.pathGroup.Controls.Add(this.NameEdit);
			this.pathGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pathGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.pathGroup.Location = new System.Drawing.Point(0, 0);
			this.pathGroup.Name = "groupBox3";
			this.pathGroup.Size = new System.Drawing.Size(259, 154);
			this.pathGroup.TabIndex = 0;
			this.pathGroup.TabStop = false;
			this.pathGroup.Text = "核对收件信息";
			// 
			// ContentMemo
			// 
			this.ContentMemo.EditValue = "";
			this.ContentMemo.Location = new System.Drawing.Point(19, 99);
			this.ContentMemo.Name = "txtLOAD_DESTINATION";
			this.ContentMemo.Size = new System.Drawing.Size(230, 49);
			this.ContentMemo.TabIndex = 118;
			// 
			// AddressEdit
			// 
			this.AddressEdit.Location = new System.Drawing.Point(19, 21);
			this.AddressEdit.Name = "txtRECEIVE_MAN";
			this.AddressEdit.Size = new System.Drawing.Size(230, 20);
			this.AddressEdit.TabIndex = 107;
			// 
			// NameEdit
			// 
			this.NameEdit.Location = new System.Drawing.Point(19, 47);
			this.NameEdit.Name = "txtRECEIVE_PHONE";
			this.NameEdit.Size = new System.Drawing.Size(230, 20);
			this.NameEdit.TabIndex = 105;
			// 
			// optionPanel
			// 
			this.optionPanel.Controls.Add(this.optionGroup);
			this.optionPanel.Location = new System.Drawing.Point(3, 252);
			this.optionPanel.Name = "panel5";
			this.optionPanel.Size = new System.Drawing.Size(254, 154);
			this.optionPanel.TabIndex = 154;
			// 
			// optionGroup
			// 
			this.optionGroup.Controls.Add(this.footerPanel);
			this.optionGroup.Controls.Add(this.DateLabel);
			this.optionGroup.Controls.Add(this.PhoneLabel);
			this.optionGroup.Controls.Add(this.ReceiverLabel);
			this.optionGroup.Controls.Add(this.countLabel);
			this.optionGroup.Controls.Add(this.unitLabel);
			this.optionGroup.Controls.Add(this.contactLabel);
			this.optionGroup.Controls.Add(this.descriptionLabel);
			this.optionGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.optionGroup.Location = new System.Drawing.Point(0, 0);
			this.optionGroup.Name = "groupBox5";
			this.optionGroup.Size = new System.Drawing.Size(254, 154);
			this.optionGroup.TabIndex = 104;
			this.optionGroup.TabStop = false;
			this.optionGroup.Text = "收件信息";
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.NameLabel);
			this.footerPanel.Location = new System.Drawing.Point(109, 102);
			this.footerPanel.Name = "panel8";
			this.footerPanel.Size = new System.Drawing.Size(159, 46);
			this.footerPanel.TabIndex = 116;
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.NameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NameLabel.Location = new System.Drawing.Point(0, 0);
			this.NameLabel.Name = "labelControl1";
			this.NameLabel.Size = new System.Drawing.Size(159, 14);
			this.NameLabel.TabIndex = 117;
			this.NameLabel.Text = "数据";
			// 
			// DateLabel
			// 
			this.DateLabel.Location = new System.Drawing.Point(97, 76);
			this.DateLabel.Name = "LBRECEIVE_PROVINCE";
			this.DateLabel.Size = new System.Drawing.Size(24, 14);
			this.DateLabel.TabIndex = 113;
			this.DateLabel.Text = "数据";
			// 
			// PhoneLabel
			// 
			this.PhoneLabel.Location = new System.Drawing.Point(97, 50);
			this.PhoneLabel.Name = "LBRECEIVE_PHONE";
			this.PhoneLabel.Size = new System.Drawing.Size(0, 14);
			this.PhoneLabel.TabIndex = 112;
			// 
			// ReceiverLabel
			// 
			this.ReceiverLabel.Location = new System.Drawing.Point(97, 24);
			this.ReceiverLabel.Name = "LBRECEIVE_MAN";
			this.ReceiverLabel.Size = new System.Drawing.Size(24, 14);
			this.ReceiverLabel.TabIndex = 90;
			this.ReceiverLabel.Text = "数据";
			// 
			// countLabel
			// 
			this.countLabel.Location = new System.Drawing.Point(19, 102);
			this.countLabel.Name = "labelControl15";
			this.countLabel.Size = new System.Drawing.Size(84, 14);
			this.countLabel.TabIndex = 99;
			this.countLabel.Text = "收件详细地址：";
			// 
			// unitLabel
			// 
			this.unitLabel.Location = new System.Drawing.Point(19, 24);
			this.unitLabel.Name = "labelControl16";
			this.unitLabel.Size = new System.Drawing.Size(72, 14);
			this.unitLabel.TabIndex = 97;
			this.unitLabel.Text = "收件人姓名：";
			// 
			// contactLabel
			// 
			this.contactLabel.Location = new System.Drawing.Point(19, 50);
			this.contactLabel.Name = "labelControl18";
			this.contactLabel.Size = new System.Drawing.Size(72, 14);
			this.contactLabel.TabIndex = 96;
			this.contactLabel.Text = "收件人电话：";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(19, 76);
			this.descriptionLabel.Name = "labelControl19";
			this.descriptionLabel.Size = new System.Drawing.Size(72, 14);
			this.descriptionLabel.TabIndex = 95;
			this.descriptionLabel.Text = "收件省市区：";
			// 
			// FrmImageModify
			// 
			this.ClientSize = new System.Drawing.Size(525, 480);
			this.Controls.Add(this.pathPanel);
			this.Controls.Add(this.optionPanel);
			this.Controls.Add(this.pictureHostPanel);
			this.Controls.Add(this.detailPanel);
			this.Controls.Add(this.infoPanel);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.uploadButton);
			this.Controls.Add(this.leftDock);
			this.Controls.Add(this.rightDock);
			this.Controls.Add(this.bottomDock);
			this.Controls.Add(this.topDock);
			this.Name = "FrmImageModify";
			this.Text = "图片上传";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmFormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IgnoredKeyDown);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
			this.imageContextMenu.ResumeLayout(false);
			this.headerPanel.ResumeLayout(false);
			this.infoGroup.ResumeLayout(false);
			this.infoGroup.PerformLayout();
			this.infoPanel.ResumeLayout(false);
			this.detailGroup.ResumeLayout(false);
			this.detailGroup.PerformLayout();
			this.toolPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DetailEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ProvinceEdit.Properties)).EndInit();
			this.detailPanel.ResumeLayout(false);
			this.pictureGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CityLookup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.optionView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RemarkMemo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SenderLookup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.areaView)).EndInit();
			this.pictureHostPanel.ResumeLayout(false);
			this.previewGroup.ResumeLayout(false);
			this.previewGroup.PerformLayout();
			this.pathPanel.ResumeLayout(false);
			this.pathGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ContentMemo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AddressEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NameEdit.Properties)).EndInit();
			this.optionPanel.ResumeLayout(false);
			this.optionGroup.ResumeLayout(false);
			this.optionGroup.PerformLayout();
			this.footerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
