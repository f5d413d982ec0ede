using DRARELOR.WayBill;
namespace DRARELOR.WayBill
{
    partial class FrmImageModify
    {
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImageModify));
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::DRARELOR.WayBill.WaitForm), true, true);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.topDock = new DevExpress.XtraBars.BarDockControl();
            this.bottomDock = new DevExpress.XtraBars.BarDockControl();
            this.leftDock = new DevExpress.XtraBars.BarDockControl();
            this.rightDock = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.Snap.Extensions.SnapDockManager(this.components);
            this.saveItem = new DevExpress.XtraBars.BarButtonItem();
            this.openItem = new DevExpress.XtraBars.BarButtonItem();
            this.printItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshItem = new DevExpress.XtraBars.BarButtonItem();
            this.uploadItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.selectItem = new DevExpress.XtraBars.BarButtonItem();
            this.browseItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearItem = new DevExpress.XtraBars.BarButtonItem();
            this.previewItem = new DevExpress.XtraBars.BarButtonItem();
            this.rotateItem = new DevExpress.XtraBars.BarButtonItem();
            this.exportItem = new DevExpress.XtraBars.BarButtonItem();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextOpenItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.pictureGroup = new System.Windows.Forms.GroupBox();
            this.labelFooterTwo = new DevExpress.XtraEditors.LabelControl();
            this.labelFooterOne = new DevExpress.XtraEditors.LabelControl();
            this.labelSubheading = new DevExpress.XtraEditors.LabelControl();
            this.labelHeading = new DevExpress.XtraEditors.LabelControl();
            this.pictureInfoPanel = new System.Windows.Forms.Panel();
            this.pictureInfoGroup = new System.Windows.Forms.GroupBox();
            this.receiverPanel = new System.Windows.Forms.Panel();
            this.LoadDepartureLabel = new DevExpress.XtraEditors.LabelControl();
            this.SendAreaLabel = new DevExpress.XtraEditors.LabelControl();
            this.SendPhoneLabel = new DevExpress.XtraEditors.LabelControl();
            this.SendManLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.pictureNoLabel = new DevExpress.XtraEditors.LabelControl();
            this.SendManEdit = new DevExpress.XtraEditors.TextEdit();
            this.SendPhoneEdit = new DevExpress.XtraEditors.TextEdit();
            this.billPanel = new System.Windows.Forms.Panel();
            this.senderGroup = new System.Windows.Forms.GroupBox();
            this.SendAreaLookUp = new DevExpress.XtraEditors.GridLookUpEdit();
            this.dimensionGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.countyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.provinceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LoadDepartureMemo = new DevExpress.XtraEditors.MemoEdit();
            this.ReceiveAreaLookUp = new DevExpress.XtraEditors.GridLookUpEdit();
            this.areaGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.areaNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.areaCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.areaLevelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.senderPanel = new System.Windows.Forms.Panel();
            this.receiverGroup = new System.Windows.Forms.GroupBox();
            this.senderNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.senderPhoneLabel = new DevExpress.XtraEditors.LabelControl();
            this.receiverNameTitle = new DevExpress.XtraEditors.LabelControl();
            this.receiverAddressTitle = new DevExpress.XtraEditors.LabelControl();
            this.countyPanel = new System.Windows.Forms.Panel();
            this.countyGroup = new System.Windows.Forms.GroupBox();
            this.LoadDestinationMemo = new DevExpress.XtraEditors.MemoEdit();
            this.ReceiveManEdit = new DevExpress.XtraEditors.TextEdit();
            this.ReceivePhoneEdit = new DevExpress.XtraEditors.TextEdit();
            this.areaPanel = new System.Windows.Forms.Panel();
            this.areaGroup = new System.Windows.Forms.GroupBox();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.LoadDestinationLabel = new DevExpress.XtraEditors.LabelControl();
            this.ReceiveAreaLabel = new DevExpress.XtraEditors.LabelControl();
            this.ReceivePhoneLabel = new DevExpress.XtraEditors.LabelControl();
            this.ReceiveManLabel = new DevExpress.XtraEditors.LabelControl();
            this.signTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.signLabel = new DevExpress.XtraEditors.LabelControl();
            this.noteTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.noteLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.toolPanel.SuspendLayout();
            this.pictureGroup.SuspendLayout();
            this.pictureInfoPanel.SuspendLayout();
            this.pictureInfoGroup.SuspendLayout();
            this.receiverPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SendManEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendPhoneEdit.Properties)).BeginInit();
            this.billPanel.SuspendLayout();
            this.senderGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SendAreaLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadDepartureMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveAreaLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaGridView)).BeginInit();
            this.senderPanel.SuspendLayout();
            this.receiverGroup.SuspendLayout();
            this.countyPanel.SuspendLayout();
            this.countyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LoadDestinationMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveManEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceivePhoneEdit.Properties)).BeginInit();
            this.areaPanel.SuspendLayout();
            this.areaGroup.SuspendLayout();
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
            this.saveItem,
            this.openItem,
            this.printItem,
            this.refreshItem,
            this.uploadItem,
            this.deleteItem,
            this.selectItem,
            this.browseItem,
            this.clearItem,
            this.previewItem,
            this.rotateItem,
            this.exportItem});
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
            // saveItem
            // 
            this.saveItem.Caption = "保存(E)";
            this.saveItem.Description = "Ctrl+E";
            SetBarItemOption(this.saveItem, false);
            this.saveItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.Glyph")));
            this.saveItem.Id = 1;
            this.saveItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnEdit.LargeGlyph")));
            this.saveItem.Name = "btnEdit";
            // 
            // openItem
            // 
            this.openItem.Caption = "保存服务器";
            this.openItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.Glyph")));
            this.openItem.Id = 8;
            this.openItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSave1.LargeGlyph")));
            this.openItem.Name = "btnSave1";
            // 
            // printItem
            // 
            this.printItem.Caption = "导出";
            this.printItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExport.Glyph")));
            this.printItem.Id = 4;
            this.printItem.Name = "btnExport";
            // 
            // refreshItem
            // 
            this.refreshItem.Caption = "导入";
            this.refreshItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnImport1.Glyph")));
            this.refreshItem.Id = 5;
            this.refreshItem.Name = "btnImport1";
            // 
            // uploadItem
            // 
            this.uploadItem.Caption = "取消(Q)";
            this.uploadItem.Description = "Ctrl+Q";
            SetBarItemOption(this.uploadItem, false);
            this.uploadItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCancel.Glyph")));
            this.uploadItem.Id = 10;
            this.uploadItem.Name = "btnCancel";
            this.uploadItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUploadItemClick);
            // 
            // deleteItem
            // 
            this.deleteItem.Caption = "Word";
            SetBarItemOption(this.deleteItem, false);
            this.deleteItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportWord.Glyph")));
            this.deleteItem.Id = 10;
            this.deleteItem.Name = "btnExportWord";
            this.deleteItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // selectItem
            // 
            this.selectItem.Caption = "PDF";
            SetBarItemOption(this.selectItem, false);
            this.selectItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportPDF.Glyph")));
            this.selectItem.Id = 11;
            this.selectItem.Name = "btnExportPDF";
            this.selectItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // browseItem
            // 
            this.browseItem.Caption = "CSV";
            this.browseItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportCSV.Glyph")));
            this.browseItem.Id = 12;
            this.browseItem.Name = "btnExportCSV";
            // 
            // clearItem
            // 
            this.clearItem.Caption = "Excel(xls)";
            this.clearItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportExcelForxls.Glyph")));
            this.clearItem.Id = 13;
            this.clearItem.Name = "btnExportExcelForxls";
            // 
            // previewItem
            // 
            this.previewItem.Caption = "Excel(xlsx)";
            this.previewItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExcelForxlsx.Glyph")));
            this.previewItem.Id = 14;
            this.previewItem.Name = "btnExcelForxlsx";
            // 
            // rotateItem
            // 
            this.rotateItem.Caption = "HTML";
            this.rotateItem.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExportHTML.Glyph")));
            this.rotateItem.Id = 15;
            this.rotateItem.Name = "btnExportHTML";
            // 
            // exportItem
            // 
            this.exportItem.Caption = "barButtonItem1";
            this.exportItem.Id = 21;
            this.exportItem.Name = "barButtonItem1";
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextOpenItem,
            this.contextSeparator,
            this.contextDeleteItem});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(101, 54);
            // 
            // contextOpenItem
            // 
            this.contextOpenItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmDelete.Image")));
            this.contextOpenItem.Name = "tsmDelete";
            this.contextOpenItem.Size = new System.Drawing.Size(100, 22);
            this.contextOpenItem.Text = "删除";
            // 
            // contextSeparator
            // 
            this.contextSeparator.Name = "toolStripSeparator1";
            this.contextSeparator.Size = new System.Drawing.Size(97, 6);
            // 
            // contextDeleteItem
            // 
            this.contextDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("tsmRefresh.Image")));
            this.contextDeleteItem.Name = "tsmRefresh";
            this.contextDeleteItem.Size = new System.Drawing.Size(100, 22);
            this.contextDeleteItem.Text = "刷新";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "(*.xlsx)|*.xlsx";
            this.openFileDialog.Multiselect = true;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(142, 423);
            this.browseButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.browseButton.Name = "btnSearchByMultiple";
            this.browseButton.Size = new System.Drawing.Size(95, 30);
            this.browseButton.TabIndex = 118;
            this.browseButton.Text = "保存修改";
            this.browseButton.Click += new System.EventHandler(this.SavePictureData);
            // 
            // confirmButton
            // 
            this.confirmButton.Location = new System.Drawing.Point(283, 423);
            this.confirmButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.confirmButton.Name = "btnReset";
            this.confirmButton.Size = new System.Drawing.Size(95, 30);
            this.confirmButton.TabIndex = 117;
            this.confirmButton.Text = "取消修改";
            this.confirmButton.Click += new System.EventHandler(this.HandleCancel);
            // 
            // toolPanel
            // 
            this.toolPanel.Controls.Add(this.pictureGroup);
            this.toolPanel.Location = new System.Drawing.Point(3, 11);
            this.toolPanel.Name = "panel1";
            this.toolPanel.Size = new System.Drawing.Size(254, 75);
            this.toolPanel.TabIndex = 123;
            // 
            // pictureGroup
            // 
            this.pictureGroup.Controls.Add(this.labelFooterTwo);
            this.pictureGroup.Controls.Add(this.labelFooterOne);
            this.pictureGroup.Controls.Add(this.labelSubheading);
            this.pictureGroup.Controls.Add(this.labelHeading);
            this.pictureGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.pictureGroup.Location = new System.Drawing.Point(0, 0);
            this.pictureGroup.Name = "groupBox1";
            this.pictureGroup.Size = new System.Drawing.Size(254, 75);
            this.pictureGroup.TabIndex = 99;
            this.pictureGroup.TabStop = false;
            this.pictureGroup.Text = "基本信息";
            // 
            // labelFooterTwo
            // 
            this.labelFooterTwo.Location = new System.Drawing.Point(85, 50);
            this.labelFooterTwo.Name = "LBSEND_SITE";
            this.labelFooterTwo.Size = new System.Drawing.Size(24, 14);
            this.labelFooterTwo.TabIndex = 89;
            this.labelFooterTwo.Text = "数据";
            // 
            // labelFooterOne
            // 
            this.labelFooterOne.Location = new System.Drawing.Point(85, 24);
            this.labelFooterOne.Name = "LBBILL_CODE";
            this.labelFooterOne.Size = new System.Drawing.Size(24, 14);
            this.labelFooterOne.TabIndex = 88;
            this.labelFooterOne.Text = "数据";
            // 
            // labelSubheading
            // 
            this.labelSubheading.Location = new System.Drawing.Point(19, 50);
            this.labelSubheading.Name = "labelControl5";
            this.labelSubheading.Size = new System.Drawing.Size(60, 14);
            this.labelSubheading.TabIndex = 83;
            this.labelSubheading.Text = "寄件网点：";
            // 
            // labelHeading
            // 
            this.labelHeading.Location = new System.Drawing.Point(19, 24);
            this.labelHeading.Name = "lblWorkFolder";
            this.labelHeading.Size = new System.Drawing.Size(60, 14);
            this.labelHeading.TabIndex = 82;
            this.labelHeading.Text = "运单编号：";
            // 
            // pictureInfoPanel
            // 
            this.pictureInfoPanel.Controls.Add(this.pictureInfoGroup);
            this.pictureInfoPanel.Location = new System.Drawing.Point(3, 92);
            this.pictureInfoPanel.Name = "panel2";
            this.pictureInfoPanel.Size = new System.Drawing.Size(254, 154);
            this.pictureInfoPanel.TabIndex = 128;
            // 
            // pictureInfoGroup
            // 
            this.pictureInfoGroup.Controls.Add(this.receiverPanel);
            this.pictureInfoGroup.Controls.Add(this.SendAreaLabel);
            this.pictureInfoGroup.Controls.Add(this.SendPhoneLabel);
            this.pictureInfoGroup.Controls.Add(this.SendManLabel);
            this.pictureInfoGroup.Controls.Add(this.pictureDateLabel);
            this.pictureInfoGroup.Controls.Add(this.pictureSizeLabel);
            this.pictureInfoGroup.Controls.Add(this.pictureTypeLabel);
            this.pictureInfoGroup.Controls.Add(this.pictureNoLabel);
            this.pictureInfoGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureInfoGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.pictureInfoGroup.Location = new System.Drawing.Point(0, 0);
            this.pictureInfoGroup.Name = "groupBox2";
            this.pictureInfoGroup.Size = new System.Drawing.Size(254, 154);
            this.pictureInfoGroup.TabIndex = 104;
            this.pictureInfoGroup.TabStop = false;
            this.pictureInfoGroup.Text = "寄件信息";
            // 
            // receiverPanel
            // 
            this.receiverPanel.Controls.Add(this.LoadDepartureLabel);
            this.receiverPanel.Location = new System.Drawing.Point(109, 102);
            this.receiverPanel.Name = "panel7";
            this.receiverPanel.Size = new System.Drawing.Size(159, 46);
            this.receiverPanel.TabIndex = 116;
            // 
            // LoadDepartureLabel
            // 
            this.LoadDepartureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LoadDepartureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadDepartureLabel.Location = new System.Drawing.Point(0, 0);
            this.LoadDepartureLabel.Name = "labelControl17";
            this.LoadDepartureLabel.Size = new System.Drawing.Size(159, 14);
            this.LoadDepartureLabel.TabIndex = 117;
            this.LoadDepartureLabel.Text = "数据";
            // 
            // SendAreaLabel
            // 
            this.SendAreaLabel.Location = new System.Drawing.Point(97, 76);
            this.SendAreaLabel.Name = "LBSEND_PROVINCE";
            this.SendAreaLabel.Size = new System.Drawing.Size(24, 14);
            this.SendAreaLabel.TabIndex = 113;
            this.SendAreaLabel.Text = "数据";
            // 
            // SendPhoneLabel
            // 
            this.SendPhoneLabel.Location = new System.Drawing.Point(97, 50);
            this.SendPhoneLabel.Name = "LBSEND_PHONE";
            this.SendPhoneLabel.Size = new System.Drawing.Size(24, 14);
            this.SendPhoneLabel.TabIndex = 112;
            this.SendPhoneLabel.Text = "数据";
            // 
            // SendManLabel
            // 
            this.SendManLabel.Location = new System.Drawing.Point(97, 24);
            this.SendManLabel.Name = "LBSEND_MAN";
            this.SendManLabel.Size = new System.Drawing.Size(24, 14);
            this.SendManLabel.TabIndex = 90;
            this.SendManLabel.Text = "数据";
            // 
            // pictureDateLabel
            // 
            this.pictureDateLabel.Location = new System.Drawing.Point(19, 102);
            this.pictureDateLabel.Name = "labelControl6";
            this.pictureDateLabel.Size = new System.Drawing.Size(84, 14);
            this.pictureDateLabel.TabIndex = 99;
            this.pictureDateLabel.Text = "寄件详细地址：";
            // 
            // pictureSizeLabel
            // 
            this.pictureSizeLabel.Location = new System.Drawing.Point(19, 24);
            this.pictureSizeLabel.Name = "labelControl4";
            this.pictureSizeLabel.Size = new System.Drawing.Size(72, 14);
            this.pictureSizeLabel.TabIndex = 97;
            this.pictureSizeLabel.Text = "寄件人姓名：";
            // 
            // pictureTypeLabel
            // 
            this.pictureTypeLabel.Location = new System.Drawing.Point(19, 50);
            this.pictureTypeLabel.Name = "labelControl3";
            this.pictureTypeLabel.Size = new System.Drawing.Size(72, 14);
            this.pictureTypeLabel.TabIndex = 96;
            this.pictureTypeLabel.Text = "寄件人电话：";
            // 
            // pictureNoLabel
            // 
            this.pictureNoLabel.Location = new System.Drawing.Point(19, 76);
            this.pictureNoLabel.Name = "labelControl2";
            this.pictureNoLabel.Size = new System.Drawing.Size(72, 14);
            this.pictureNoLabel.TabIndex = 95;
            this.pictureNoLabel.Text = "寄件省市区：";
            // 
            // SendManEdit
            // 
            this.SendManEdit.Location = new System.Drawing.Point(19, 21);
            this.SendManEdit.Name = "txtSEND_MAN";
            this.SendManEdit.Size = new System.Drawing.Size(230, 20);
            this.SendManEdit.TabIndex = 107;
            // 
            // SendPhoneEdit
            // 
            this.SendPhoneEdit.Location = new System.Drawing.Point(19, 47);
            this.SendPhoneEdit.Name = "txtSEND_PHONE";
            this.SendPhoneEdit.Size = new System.Drawing.Size(230, 20);
            this.SendPhoneEdit.TabIndex = 105;
            // 
            // billPanel
            // 
            this.billPanel.Controls.Add(this.senderGroup);
            this.billPanel.Location = new System.Drawing.Point(263, 92);
            this.billPanel.Name = "panel4";
            this.billPanel.Size = new System.Drawing.Size(259, 154);
            this.billPanel.TabIndex = 138;
            // 
            // senderGroup
            // 
            this.senderGroup.Controls.Add(this.SendAreaLookUp);
            this.senderGroup.Controls.Add(this.LoadDepartureMemo);
            this.senderGroup.Controls.Add(this.SendManEdit);
            this.senderGroup.Controls.Add(this.SendPhoneEdit);
            this.senderGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.senderGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.senderGroup.Location = new System.Drawing.Point(0, 0);
            this.senderGroup.Name = "groupBox4";
            this.senderGroup.Size = new System.Drawing.Size(259, 154);
            this.senderGroup.TabIndex = 0;
            this.senderGroup.TabStop = false;
            this.senderGroup.Text = "核对寄件信息";
            // 
            // SendAreaLookUp
            // 
            this.SendAreaLookUp.Location = new System.Drawing.Point(19, 73);
            this.SendAreaLookUp.Name = "dgvSearchSendArea";
            this.SendAreaLookUp.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.SendAreaLookUp.Properties.Appearance.Options.UseBackColor = true;
            this.SendAreaLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SendAreaLookUp.Properties.MaxLength = 50;
            this.SendAreaLookUp.Properties.NullText = "";
            this.SendAreaLookUp.Properties.NullValuePrompt = "格式：湖北省-宜昌市-宜都市";
            this.SendAreaLookUp.Properties.NullValuePromptShowForEmptyValue = true;
            this.SendAreaLookUp.Properties.View = this.dimensionGridView;
            this.SendAreaLookUp.Size = new System.Drawing.Size(230, 20);
            this.SendAreaLookUp.TabIndex = 120;
            // 
            // dimensionGridView
            // 
            this.dimensionGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.countyColumn,
            this.cityColumn,
            this.provinceColumn});
            this.dimensionGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dimensionGridView.Name = "gridView1";
            this.dimensionGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dimensionGridView.OptionsView.ShowGroupPanel = false;
            // 
            // countyColumn
            // 
            this.countyColumn.Caption = "区域名称";
            this.countyColumn.FieldName = "FullName";
            this.countyColumn.Name = "gridColumn1";
            this.countyColumn.Visible = true;
            this.countyColumn.VisibleIndex = 0;
            this.countyColumn.Width = 260;
            // 
            // cityColumn
            // 
            this.cityColumn.Caption = "区县简拼";
            this.cityColumn.FieldName = "SimpleSpelling";
            this.cityColumn.Name = "gridColumn2";
            this.cityColumn.Visible = true;
            this.cityColumn.VisibleIndex = 1;
            this.cityColumn.Width = 124;
            // 
            // provinceColumn
            // 
            this.provinceColumn.Caption = "Id";
            this.provinceColumn.FieldName = "Id";
            this.provinceColumn.Name = "gridColumn3";
            // 
            // LoadDepartureMemo
            // 
            this.LoadDepartureMemo.EditValue = "";
            this.LoadDepartureMemo.Location = new System.Drawing.Point(19, 99);
            this.LoadDepartureMemo.Name = "txtLOAD_DEPARTURE";
            this.LoadDepartureMemo.Size = new System.Drawing.Size(230, 49);
            this.LoadDepartureMemo.TabIndex = 118;
            // 
            // ReceiveAreaLookUp
            // 
            this.ReceiveAreaLookUp.Location = new System.Drawing.Point(19, 73);
            this.ReceiveAreaLookUp.Name = "dgvSearchReceiveArea";
            this.ReceiveAreaLookUp.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.ReceiveAreaLookUp.Properties.Appearance.Options.UseBackColor = true;
            this.ReceiveAreaLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ReceiveAreaLookUp.Properties.MaxLength = 50;
            this.ReceiveAreaLookUp.Properties.NullText = "";
            this.ReceiveAreaLookUp.Properties.NullValuePrompt = "格式：湖北省-宜昌市-宜都市";
            this.ReceiveAreaLookUp.Properties.NullValuePromptShowForEmptyValue = true;
            this.ReceiveAreaLookUp.Properties.View = this.areaGridView;
            this.ReceiveAreaLookUp.Size = new System.Drawing.Size(230, 20);
            this.ReceiveAreaLookUp.TabIndex = 120;
            // 
            // areaGridView
            // 
            this.areaGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.areaNameColumn,
            this.areaCodeColumn,
            this.areaLevelColumn});
            this.areaGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.areaGridView.Name = "gridView6";
            this.areaGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.areaGridView.OptionsView.ShowGroupPanel = false;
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
            // senderPanel
            // 
            this.senderPanel.Controls.Add(this.receiverGroup);
            this.senderPanel.Location = new System.Drawing.Point(263, 11);
            this.senderPanel.Name = "panel6";
            this.senderPanel.Size = new System.Drawing.Size(259, 76);
            this.senderPanel.TabIndex = 144;
            // 
            // receiverGroup
            // 
            this.receiverGroup.Controls.Add(this.senderNameLabel);
            this.receiverGroup.Controls.Add(this.senderPhoneLabel);
            this.receiverGroup.Controls.Add(this.receiverNameTitle);
            this.receiverGroup.Controls.Add(this.receiverAddressTitle);
            this.receiverGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiverGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.receiverGroup.Location = new System.Drawing.Point(0, 0);
            this.receiverGroup.Name = "groupBox6";
            this.receiverGroup.Size = new System.Drawing.Size(259, 76);
            this.receiverGroup.TabIndex = 100;
            this.receiverGroup.TabStop = false;
            this.receiverGroup.Text = "基本信息";
            // 
            // senderNameLabel
            // 
            this.senderNameLabel.Location = new System.Drawing.Point(85, 50);
            this.senderNameLabel.Name = "labelControl28";
            this.senderNameLabel.Size = new System.Drawing.Size(24, 14);
            this.senderNameLabel.TabIndex = 89;
            this.senderNameLabel.Text = "数据";
            // 
            // senderPhoneLabel
            // 
            this.senderPhoneLabel.Location = new System.Drawing.Point(85, 24);
            this.senderPhoneLabel.Name = "labelControl29";
            this.senderPhoneLabel.Size = new System.Drawing.Size(24, 14);
            this.senderPhoneLabel.TabIndex = 88;
            this.senderPhoneLabel.Text = "数据";
            // 
            // receiverNameTitle
            // 
            this.receiverNameTitle.Location = new System.Drawing.Point(19, 50);
            this.receiverNameTitle.Name = "labelControl30";
            this.receiverNameTitle.Size = new System.Drawing.Size(60, 14);
            this.receiverNameTitle.TabIndex = 83;
            this.receiverNameTitle.Text = "寄件网点：";
            // 
            // receiverAddressTitle
            // 
            this.receiverAddressTitle.Location = new System.Drawing.Point(19, 24);
            this.receiverAddressTitle.Name = "labelControl31";
            this.receiverAddressTitle.Size = new System.Drawing.Size(60, 14);
            this.receiverAddressTitle.TabIndex = 82;
            this.receiverAddressTitle.Text = "运单编号：";
            // 
            // countyPanel
            // 
            this.countyPanel.Controls.Add(this.countyGroup);
            this.countyPanel.Location = new System.Drawing.Point(263, 252);
            this.countyPanel.Name = "panel3";
            this.countyPanel.Size = new System.Drawing.Size(259, 154);
            this.countyPanel.TabIndex = 155;
            // 
            // countyGroup
            // 
            this.countyGroup.Controls.Add(this.ReceiveAreaLookUp);
            this.countyGroup.Controls.Add(this.LoadDestinationMemo);
            this.countyGroup.Controls.Add(this.ReceiveManEdit);
            this.countyGroup.Controls.Add(this.ReceivePhoneEdit);
            this.countyGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.countyGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.countyGroup.Location = new System.Drawing.Point(0, 0);
            this.countyGroup.Name = "groupBox3";
            this.countyGroup.Size = new System.Drawing.Size(259, 154);
            this.countyGroup.TabIndex = 0;
            this.countyGroup.TabStop = false;
            this.countyGroup.Text = "核对收件信息";
            // 
            // LoadDestinationMemo
            // 
            this.LoadDestinationMemo.EditValue = "";
            this.LoadDestinationMemo.Location = new System.Drawing.Point(19, 99);
            this.LoadDestinationMemo.Name = "txtLOAD_DESTINATION";
            this.LoadDestinationMemo.Size = new System.Drawing.Size(230, 49);
            this.LoadDestinationMemo.TabIndex = 118;
            // 
            // ReceiveManEdit
            // 
            this.ReceiveManEdit.Location = new System.Drawing.Point(19, 21);
            this.ReceiveManEdit.Name = "txtRECEIVE_MAN";
            this.ReceiveManEdit.Size = new System.Drawing.Size(230, 20);
            this.ReceiveManEdit.TabIndex = 107;
            // 
            // ReceivePhoneEdit
            // 
            this.ReceivePhoneEdit.Location = new System.Drawing.Point(19, 47);
            this.ReceivePhoneEdit.Name = "txtRECEIVE_PHONE";
            this.ReceivePhoneEdit.Size = new System.Drawing.Size(230, 20);
            this.ReceivePhoneEdit.TabIndex = 105;
            // 
            // areaPanel
            // 
            this.areaPanel.Controls.Add(this.areaGroup);
            this.areaPanel.Location = new System.Drawing.Point(3, 252);
            this.areaPanel.Name = "panel5";
            this.areaPanel.Size = new System.Drawing.Size(254, 154);
            this.areaPanel.TabIndex = 154;
            // 
            // areaGroup
            // 
            this.areaGroup.Controls.Add(this.footerPanel);
            this.areaGroup.Controls.Add(this.ReceiveAreaLabel);
            this.areaGroup.Controls.Add(this.ReceivePhoneLabel);
            this.areaGroup.Controls.Add(this.ReceiveManLabel);
            this.areaGroup.Controls.Add(this.signTitleLabel);
            this.areaGroup.Controls.Add(this.signLabel);
            this.areaGroup.Controls.Add(this.noteTitleLabel);
            this.areaGroup.Controls.Add(this.noteLabel);
            this.areaGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.areaGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.areaGroup.Location = new System.Drawing.Point(0, 0);
            this.areaGroup.Name = "groupBox5";
            this.areaGroup.Size = new System.Drawing.Size(254, 154);
            this.areaGroup.TabIndex = 104;
            this.areaGroup.TabStop = false;
            this.areaGroup.Text = "收件信息";
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.Add(this.LoadDestinationLabel);
            this.footerPanel.Location = new System.Drawing.Point(109, 102);
            this.footerPanel.Name = "panel8";
            this.footerPanel.Size = new System.Drawing.Size(159, 46);
            this.footerPanel.TabIndex = 116;
            // 
            // LoadDestinationLabel
            // 
            this.LoadDestinationLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.LoadDestinationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadDestinationLabel.Location = new System.Drawing.Point(0, 0);
            this.LoadDestinationLabel.Name = "labelControl1";
            this.LoadDestinationLabel.Size = new System.Drawing.Size(159, 14);
            this.LoadDestinationLabel.TabIndex = 117;
            this.LoadDestinationLabel.Text = "数据";
            // 
            // ReceiveAreaLabel
            // 
            this.ReceiveAreaLabel.Location = new System.Drawing.Point(97, 76);
            this.ReceiveAreaLabel.Name = "LBRECEIVE_PROVINCE";
            this.ReceiveAreaLabel.Size = new System.Drawing.Size(24, 14);
            this.ReceiveAreaLabel.TabIndex = 113;
            this.ReceiveAreaLabel.Text = "数据";
            // 
            // ReceivePhoneLabel
            // 
            this.ReceivePhoneLabel.Location = new System.Drawing.Point(97, 50);
            this.ReceivePhoneLabel.Name = "LBRECEIVE_PHONE";
            this.ReceivePhoneLabel.Size = new System.Drawing.Size(0, 14);
            this.ReceivePhoneLabel.TabIndex = 112;
            // 
            // ReceiveManLabel
            // 
            this.ReceiveManLabel.Location = new System.Drawing.Point(97, 24);
            this.ReceiveManLabel.Name = "LBRECEIVE_MAN";
            this.ReceiveManLabel.Size = new System.Drawing.Size(24, 14);
            this.ReceiveManLabel.TabIndex = 90;
            this.ReceiveManLabel.Text = "数据";
            // 
            // signTitleLabel
            // 
            this.signTitleLabel.Location = new System.Drawing.Point(19, 102);
            this.signTitleLabel.Name = "labelControl15";
            this.signTitleLabel.Size = new System.Drawing.Size(84, 14);
            this.signTitleLabel.TabIndex = 99;
            this.signTitleLabel.Text = "收件详细地址：";
            // 
            // signLabel
            // 
            this.signLabel.Location = new System.Drawing.Point(19, 24);
            this.signLabel.Name = "labelControl16";
            this.signLabel.Size = new System.Drawing.Size(72, 14);
            this.signLabel.TabIndex = 97;
            this.signLabel.Text = "收件人姓名：";
            // 
            // noteTitleLabel
            // 
            this.noteTitleLabel.Location = new System.Drawing.Point(19, 50);
            this.noteTitleLabel.Name = "labelControl18";
            this.noteTitleLabel.Size = new System.Drawing.Size(72, 14);
            this.noteTitleLabel.TabIndex = 96;
            this.noteTitleLabel.Text = "收件人电话：";
            // 
            // noteLabel
            // 
            this.noteLabel.Location = new System.Drawing.Point(19, 76);
            this.noteLabel.Name = "labelControl19";
            this.noteLabel.Size = new System.Drawing.Size(72, 14);
            this.noteLabel.TabIndex = 95;
            this.noteLabel.Text = "收件省市区：";
            // 
            // FrmImageModify
            // 
            this.ClientSize = new System.Drawing.Size(525, 480);
            this.Controls.Add(this.countyPanel);
            this.Controls.Add(this.areaPanel);
            this.Controls.Add(this.senderPanel);
            this.Controls.Add(this.billPanel);
            this.Controls.Add(this.pictureInfoPanel);
            this.Controls.Add(this.toolPanel);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.confirmButton);
            this.Controls.Add(this.leftDock);
            this.Controls.Add(this.rightDock);
            this.Controls.Add(this.bottomDock);
            this.Controls.Add(this.topDock);
            this.Name = "FrmImageModify";
            this.Text = "图片上传";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImageModify_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEmptyKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.toolPanel.ResumeLayout(false);
            this.pictureGroup.ResumeLayout(false);
            this.pictureGroup.PerformLayout();
            this.pictureInfoPanel.ResumeLayout(false);
            this.pictureInfoGroup.ResumeLayout(false);
            this.pictureInfoGroup.PerformLayout();
            this.receiverPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SendManEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SendPhoneEdit.Properties)).EndInit();
            this.billPanel.ResumeLayout(false);
            this.senderGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SendAreaLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadDepartureMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveAreaLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areaGridView)).EndInit();
            this.senderPanel.ResumeLayout(false);
            this.receiverGroup.ResumeLayout(false);
            this.receiverGroup.PerformLayout();
            this.countyPanel.ResumeLayout(false);
            this.countyGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LoadDestinationMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiveManEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceivePhoneEdit.Properties)).EndInit();
            this.areaPanel.ResumeLayout(false);
            this.areaGroup.ResumeLayout(false);
            this.areaGroup.PerformLayout();
            this.footerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion



    }
}
