namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJTBOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {        
        private void InitializeComponent()
        {
            #region 自动生成的代码
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKDGJTBOrderPrintData));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.barTools = new DevExpress.XtraBars.Bar();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnExport2003Excel = new DevExpress.XtraBars.BarButtonItem();
            this.btnExport2007Excel = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.brtnPrintPTMD = new DevExpress.XtraBars.BarButtonItem();
            this.brtnPrintDZMD = new DevExpress.XtraBars.BarButtonItem();
            this.brtn_CXDY = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpdateDrarelorPrintMark = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteBill = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetSenderInfo = new DevExpress.XtraBars.BarButtonItem();
            this.btnImport = new DevExpress.XtraBars.BarSubItem();
            this.btnImportExcel = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportFreeExcel = new DevExpress.XtraBars.BarButtonItem();
            this.btnAddBill = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbOrderState = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tspCopyCellText = new System.Windows.Forms.ToolStripMenuItem();
            this.tspSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tspChooseUnBillCodeRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tspUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tspOpenElecFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tspNotePad = new System.Windows.Forms.ToolStripMenuItem();
            this.tspCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.tspbtnSetFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tspCheckNetWork = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tspBuyPrinterFromJD = new System.Windows.Forms.ToolStripMenuItem();
            this.tspBuyPrinterFromTaoBao = new System.Windows.Forms.ToolStripMenuItem();
            this.tspBuyPrinterFromBrateLix = new System.Windows.Forms.ToolStripMenuItem();
            this.tspBuildBarCode = new System.Windows.Forms.ToolStripMenuItem();
            this.gridViewBills = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.prbMessage = new System.Windows.Forms.ProgressBar();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pageCtrl1 = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.cbmShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShop = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.cbmPrintState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPrintState = new DevExpress.XtraEditors.LabelControl();
            this.cbmOrderState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderState = new DevExpress.XtraEditors.LabelControl();
            this.cbmExpress = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExpress = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtOrders = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtStartData = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtEndData = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtRecName = new DevExpress.XtraEditors.TextEdit();
            this.txtRecPhone = new DevExpress.XtraEditors.TextEdit();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.WaitForm), true, true);
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.btnRefreshBill = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbOrderState)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewBills)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmPrintState.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmOrderState.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmExpress.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtOrders.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties.CalendarTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties.CalendarTimeProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtRecName.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtRecPhone.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barTools
            // 
            this.barTools.BarName = "Tools";
            this.barTools.DockCol = 0;
            this.barTools.DockRow = 0;
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.FloatLocation = new global::System.Drawing.Point(390, 376);
            this.barTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barSubItem2, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.brtn_CXDY, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnUpdateDrarelorPrintMark, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDeleteBill, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSetSenderInfo, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barTools.OptionsBar.DrawDragBorder = false;
            this.barTools.OptionsBar.UseWholeRow = true;
            this.barTools.Text = "Tools";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "导出当前数据...";
            this.barSubItem1.Id = 18;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExport2003Excel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExport2007Excel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportCSV)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnExport2003Excel
            // 
            this.btnExport2003Excel.Caption = "Excel(xls)";
            this.btnExport2003Excel.Glyph = ((global::System.Drawing.Image)(resources.GetObject("btnExport2003Excel.Glyph")));
            this.btnExport2003Excel.Id = 19;
            this.btnExport2003Excel.Name = "btnExport2003Excel";
            this.btnExport2003Excel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnExport2003Excel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportOrder_Click);
            // 
            // btnExport2007Excel
            // 
            this.btnExport2007Excel.Caption = "Excel(xlsx)";
            this.btnExport2007Excel.Glyph = ((global::System.Drawing.Image)(resources.GetObject("btnExport2007Excel.Glyph")));
            this.btnExport2007Excel.Id = 20;
            this.btnExport2007Excel.Name = "btnExport2007Excel";
            this.btnExport2007Excel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExport_ItemClick);
            // 
            // btnExportCSV
            // 
            this.btnExportCSV.Caption = "CSV";
            this.btnExportCSV.Glyph = ((global::System.Drawing.Image)(resources.GetObject("btnExportCSV.Glyph")));
            this.btnExportCSV.Id = 21;
            this.btnExportCSV.Name = "btnExportCSV";
            this.btnExportCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportCSV_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "打印面单";
            this.barSubItem2.Id = 43;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.brtnPrintPTMD, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.brtnPrintDZMD, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // brtnPrintPTMD
            // 
            this.brtnPrintPTMD.Caption = "普通面单打印";
            this.brtnPrintPTMD.Glyph = ((global::System.Drawing.Image)(resources.GetObject("brtnPrintPTMD.Glyph")));
            this.brtnPrintPTMD.Id = 44;
            this.brtnPrintPTMD.Name = "brtnPrintPTMD";
            this.brtnPrintPTMD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mBinBtnPrintStockInDaiNao_ItemClick);
            // 
            // brtnPrintDZMD
            // 
            this.brtnPrintDZMD.Caption = "电子面单打印";
            this.brtnPrintDZMD.Glyph = ((global::System.Drawing.Image)(resources.GetObject("brtnPrintDZMD.Glyph")));
            this.brtnPrintDZMD.Id = 45;
            this.brtnPrintDZMD.Name = "brtnPrintDZMD";
            this.brtnPrintDZMD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mBinBtnPrintDizhimiandan_ItemClick);
            // 
            // brtn_CXDY
            // 
            this.brtn_CXDY.Caption = "重新打印";
            this.brtn_CXDY.Glyph = ((global::System.Drawing.Image)(resources.GetObject("brtn_CXDY.Glyph")));
            this.brtn_CXDY.Id = 49;
            this.brtn_CXDY.Name = "brtn_CXDY";
            toolTipTitleItem1.Text = "提示信息";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "可以重新打印已打印数据";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.brtn_CXDY.SuperTip = superToolTip1;
            this.brtn_CXDY.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mBinBtnPrintAgain_ItemClick);
            // 
            // btnUpdateDrarelorPrintMark
            // 
            this.btnUpdateDrarelorPrintMark.Caption = "更新大头笔和发件人";
            this.btnUpdateDrarelorPrintMark.Id = 41;
            this.btnUpdateDrarelorPrintMark.Name = "btnUpdateDrarelorPrintMark";
            toolTipItem2.Text = "提示信息/根据当前店铺对应的发件人信息更新大头笔和发件人信息";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnUpdateDrarelorPrintMark.SuperTip = superToolTip2;
            this.btnUpdateDrarelorPrintMark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mBinBtnPrintDaiNao_ItemClick);
            // 
            // btnDeleteBill
            // 
            this.btnDeleteBill.Caption = "发货";
            this.btnDeleteBill.Id = 2;
            this.btnDeleteBill.Name = "btnDeleteBill";
            this.btnDeleteBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.openOrder_Click);
            // 
            // btnSetSenderInfo
            // 
            this.btnSetSenderInfo.Caption = "设置发件人信息";
            this.btnSetSenderInfo.Id = 53;
            this.btnSetSenderInfo.Name = "btnSetSenderInfo";
            this.btnSetSenderInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mBinBtnSetting_ItemClick);
            // 
            // btnImport
            // 
            this.btnImport.Caption = "批量导入...";
            this.btnImport.Glyph = ((global::System.Drawing.Image)(resources.GetObject("btnImport.Glyph")));
            this.btnImport.Id = 15;
            this.btnImport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportExcel),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportFreeExcel)});
            this.btnImport.Name = "btnImport";
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.Caption = "导入指定Excel";
            this.btnImportExcel.Glyph = ((global::System.Drawing.Image)(resources.GetObject("btnImportExcel.Glyph")));
            this.btnImportExcel.Id = 16;
            this.btnImportExcel.Name = "btnImportExcel";
            // 
            // btnImportFreeExcel
            // 
            this.btnImportFreeExcel.Caption = "导入任意Excel";
            this.btnImportFreeExcel.Glyph = ((global::System.Drawing.Image)(resources.GetObject("btnImportFreeExcel.Glyph")));
            this.btnImportFreeExcel.Id = 17;
            this.btnImportFreeExcel.Name = "btnImportFreeExcel";
            // 
            // btnAddBill
            // 
            this.btnAddBill.Caption = "新增";
            this.btnAddBill.Glyph = ((global::System.Drawing.Image)(resources.GetObject("btnAddBill.Glyph")));
            this.btnAddBill.Id = 0;
            this.btnAddBill.Name = "btnAddBill";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTools});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAddBill,
            this.btnDeleteBill,
            this.btnImport,
            this.btnImportExcel,
            this.btnImportFreeExcel,
            this.barSubItem1,
            this.btnExport2003Excel,
            this.btnExport2007Excel,
            this.btnExportCSV,
            this.btnUpdateDrarelorPrintMark,
            this.barSubItem2,
            this.brtnPrintPTMD,
            this.brtnPrintDZMD,
            this.brtn_CXDY,
            this.btnSetSenderInfo});
            this.barManager1.MaxItemId = 54;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new global::System.Drawing.Size(1354, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 548);
            this.barDockControlBottom.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new global::System.Drawing.Size(1354, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 31);
            this.barDockControlLeft.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 517);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(1354, 31);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 517);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // cbOrderState
            // 
            this.cbOrderState.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrderState.ContextMenuStrip = this.contextMenuStrip1;
            gridLevelNode1.RelationName = "Level1";
            this.cbOrderState.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.cbOrderState.Location = new global::System.Drawing.Point(5, 80);
            this.cbOrderState.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbOrderState.MainView = this.gridViewBills;
            this.cbOrderState.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbOrderState.Name = "cbOrderState";
            this.cbOrderState.Size = new global::System.Drawing.Size(1346, 377);
            this.cbOrderState.TabIndex = 5;
            this.cbOrderState.TabStop = false;
            this.cbOrderState.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBills});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspCopyCellText,
            this.tspSelectAll,
            this.tspChooseUnBillCodeRecord,
            this.tspUnSelectAll,
            this.toolStripSeparator4,
            this.toolStripSeparator3,
            this.tspOpenElecFolder,
            this.toolStripSeparator1,
            this.tspNotePad,
            this.tspCalculator,
            this.tspbtnSetFont,
            this.tspCheckNetWork,
            this.toolStripSeparator2,
            this.tspBuyPrinterFromJD,
            this.tspBuyPrinterFromTaoBao,
            this.tspBuyPrinterFromBrateLix,
            this.tspBuildBarCode});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new global::System.Drawing.Size(233, 314);
            // 
            // tspCopyCellText
            // 
            this.tspCopyCellText.Image = ((global::System.Drawing.Image)(resources.GetObject("tspCopyCellText.Image")));
            this.tspCopyCellText.Name = "tspCopyCellText";
            this.tspCopyCellText.Size = new global::System.Drawing.Size(232, 22);
            this.tspCopyCellText.Text = "复制单元格内容";
            this.tspCopyCellText.Click += new global::System.EventHandler(this.tsmCopyCell_Click);
            // 
            // tspSelectAll
            // 
            this.tspSelectAll.Image = ((global::System.Drawing.Image)(resources.GetObject("tspSelectAll.Image")));
            this.tspSelectAll.Name = "tspSelectAll";
            this.tspSelectAll.Size = new global::System.Drawing.Size(232, 22);
            this.tspSelectAll.Text = "全选";
            this.tspSelectAll.Click += new global::System.EventHandler(this.tsmCheckAll_Click);
            // 
            // tspChooseUnBillCodeRecord
            // 
            this.tspChooseUnBillCodeRecord.Name = "tspChooseUnBillCodeRecord";
            this.tspChooseUnBillCodeRecord.Size = new global::System.Drawing.Size(232, 22);
            this.tspChooseUnBillCodeRecord.Text = "选中未获取大头笔的记录";
            this.tspChooseUnBillCodeRecord.Click += new global::System.EventHandler(this.barBtnPrintNew_Click);
            // 
            // tspUnSelectAll
            // 
            this.tspUnSelectAll.Image = ((global::System.Drawing.Image)(resources.GetObject("tspUnSelectAll.Image")));
            this.tspUnSelectAll.Name = "tspUnSelectAll";
            this.tspUnSelectAll.Size = new global::System.Drawing.Size(232, 22);
            this.tspUnSelectAll.Text = "反选";
            this.tspUnSelectAll.Click += new global::System.EventHandler(this.tsmUnCheckAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new global::System.Drawing.Size(229, 6);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new global::System.Drawing.Size(229, 6);
            // 
            // tspOpenElecFolder
            // 
            this.tspOpenElecFolder.Image = ((global::System.Drawing.Image)(resources.GetObject("tspOpenElecFolder.Image")));
            this.tspOpenElecFolder.Name = "tspOpenElecFolder";
            this.tspOpenElecFolder.Size = new global::System.Drawing.Size(232, 22);
            this.tspOpenElecFolder.Text = "打开保存电子面单底单文件夹";
            this.tspOpenElecFolder.Click += new global::System.EventHandler(this.tsmOpenSaveFilePath_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new global::System.Drawing.Size(229, 6);
            // 
            // tspNotePad
            // 
            this.tspNotePad.Image = ((global::System.Drawing.Image)(resources.GetObject("tspNotePad.Image")));
            this.tspNotePad.Name = "tspNotePad";
            this.tspNotePad.Size = new global::System.Drawing.Size(232, 22);
            this.tspNotePad.Text = "Windows记事本";
            this.tspNotePad.Click += new global::System.EventHandler(this.tsmNotePad_Click);
            // 
            // tspCalculator
            // 
            this.tspCalculator.Image = ((global::System.Drawing.Image)(resources.GetObject("tspCalculator.Image")));
            this.tspCalculator.Name = "tspCalculator";
            this.tspCalculator.Size = new global::System.Drawing.Size(232, 22);
            this.tspCalculator.Text = "Windows计算器";
            this.tspCalculator.Click += new global::System.EventHandler(this.tsmCalculator_Click);
            // 
            // tspbtnSetFont
            // 
            this.tspbtnSetFont.Image = ((global::System.Drawing.Image)(resources.GetObject("tspbtnSetFont.Image")));
            this.tspbtnSetFont.Name = "tspbtnSetFont";
            this.tspbtnSetFont.Size = new global::System.Drawing.Size(232, 22);
            this.tspbtnSetFont.Text = "设置表格字体";
            this.tspbtnSetFont.Click += new global::System.EventHandler(this.tsmPrintfontName_Click);
            // 
            // tspCheckNetWork
            // 
            this.tspCheckNetWork.Image = ((global::System.Drawing.Image)(resources.GetObject("tspCheckNetWork.Image")));
            this.tspCheckNetWork.Name = "tspCheckNetWork";
            this.tspCheckNetWork.Size = new global::System.Drawing.Size(232, 22);
            this.tspCheckNetWork.Text = "检查网络";
            this.tspCheckNetWork.Click += new global::System.EventHandler(this.TspCheckNetWorkClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new global::System.Drawing.Size(229, 6);
            // 
            // tspBuyPrinterFromJD
            // 
            this.tspBuyPrinterFromJD.Image = ((global::System.Drawing.Image)(resources.GetObject("tspBuyPrinterFromJD.Image")));
            this.tspBuyPrinterFromJD.Name = "tspBuyPrinterFromJD";
            this.tspBuyPrinterFromJD.Size = new global::System.Drawing.Size(232, 22);
            this.tspBuyPrinterFromJD.Text = "从京东购买热敏打印机";
            this.tspBuyPrinterFromJD.Click += new global::System.EventHandler(this.tsbJd_Click);
            // 
            // tspBuyPrinterFromTaoBao
            // 
            this.tspBuyPrinterFromTaoBao.Image = ((global::System.Drawing.Image)(resources.GetObject("tspBuyPrinterFromTaoBao.Image")));
            this.tspBuyPrinterFromTaoBao.Name = "tspBuyPrinterFromTaoBao";
            this.tspBuyPrinterFromTaoBao.Size = new global::System.Drawing.Size(232, 22);
            this.tspBuyPrinterFromTaoBao.Text = "从淘宝购买热敏打印机";
            this.tspBuyPrinterFromTaoBao.Click += new global::System.EventHandler(this.tsbTaoBao_Click);
            // 
            // tspBuyPrinterFromBrateLix
            // 
            this.tspBuyPrinterFromBrateLix.Name = "tspBuyPrinterFromBrateLix";
            this.tspBuyPrinterFromBrateLix.Size = new global::System.Drawing.Size(232, 22);
            this.tspBuyPrinterFromBrateLix.Text = "从优品商城购买热敏打印机";
            this.tspBuyPrinterFromBrateLix.Click += new global::System.EventHandler(this.tsbShop_Click);
            // 
            // tspBuildBarCode
            // 
            this.tspBuildBarCode.Name = "tspBuildBarCode";
            this.tspBuildBarCode.Size = new global::System.Drawing.Size(232, 22);
            this.tspBuildBarCode.Text = "生成条形码";
            this.tspBuildBarCode.Click += new global::System.EventHandler(this.btnQRCode_ItemClick_1);
            // 
            // gridViewBills
            // 
            this.gridViewBills.Appearance.HeaderPanel.Font = new global::System.Drawing.Font("Tahoma", 9F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewBills.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewBills.GridControl = this.cbOrderState;
            this.gridViewBills.IndicatorWidth = 50;
            this.gridViewBills.Name = "gridViewBills";
            this.gridViewBills.OptionsBehavior.Editable = false;
            this.gridViewBills.OptionsCustomization.AllowGroup = false;
            this.gridViewBills.OptionsSelection.MultiSelect = true;
            this.gridViewBills.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewBills.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewBills.OptionsView.ShowGroupPanel = false;
            this.gridViewBills.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this._gridView_CustomDrawColumnHeader);
            this.gridViewBills.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            this.gridViewBills.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView4_RowCellStyle);
            this.gridViewBills.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvDataMaint_SelectionChanged);
            this.gridViewBills.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvDataMaint_CustomColumnDisplayText);
            this.gridViewBills.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.gridView4_MouseDown);
            this.gridViewBills.DoubleClick += new global::System.EventHandler(this.repositoryItemButtonEdit2_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.prbMessage);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new global::System.Drawing.Point(0, 519);
            this.panelControl1.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new global::System.Drawing.Size(1354, 29);
            this.panelControl1.TabIndex = 59;
            // 
            // prbMessage
            // 
            this.prbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prbMessage.Location = new System.Drawing.Point(2, 2);
            this.prbMessage.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.prbMessage.Name = "prbMessage";
            this.prbMessage.Size = new global::System.Drawing.Size(1350, 25);
            this.prbMessage.TabIndex = 61;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new global::System.Drawing.Point(0, 31);
            this.panelControl2.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new global::System.Drawing.Size(1354, 488);
            this.panelControl2.TabIndex = 60;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.pageCtrl1);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Controls.Add(this.cbOrderState);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new global::System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new global::System.Drawing.Size(1350, 484);
            this.panelControl3.TabIndex = 8;
            // 
            // pageCtrl1
            // 
            this.pageCtrl1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pageCtrl1.Location = new global::System.Drawing.Point(2, 458);
            this.pageCtrl1.Name = "pageCtrl1";
            this.pageCtrl1.PageIndex = 1;
            this.pageCtrl1.PageSize = 100;
            this.pageCtrl1.Size = new global::System.Drawing.Size(1346, 24);
            this.pageCtrl1.TabIndex = 7;
            this.pageCtrl1.CurrentPageChange += new global::System.EventHandler(this.bindData);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.cbmShop);
            this.panelControl4.Controls.Add(this.lblShop);
            this.panelControl4.Controls.Add(this.checkEdit2);
            this.panelControl4.Controls.Add(this.checkEdit1);
            this.panelControl4.Controls.Add(this.cbmPrintState);
            this.panelControl4.Controls.Add(this.lblPrintState);
            this.panelControl4.Controls.Add(this.cbmOrderState);
            this.panelControl4.Controls.Add(this.lblOrderState);
            this.panelControl4.Controls.Add(this.cbmExpress);
            this.panelControl4.Controls.Add(this.lblExpress);
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.txtOrders);
            this.panelControl4.Controls.Add(this.simpleButton1);
            this.panelControl4.Controls.Add(this.labelControl4);
            this.panelControl4.Controls.Add(this.txtStartData);
            this.panelControl4.Controls.Add(this.labelControl1);
            this.panelControl4.Controls.Add(this.txtEndData);
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Controls.Add(this.labelControl5);
            this.panelControl4.Controls.Add(this.txtRecName);
            this.panelControl4.Controls.Add(this.txtRecPhone);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1346, 80);
            this.panelControl4.TabIndex = 6;
            // 
            // cbmShop
            // 
            this.cbmShop.EditValue = "";
            this.cbmShop.Location = new global::System.Drawing.Point(709, 9);
            this.cbmShop.Name = "cbmShop";
            this.cbmShop.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmShop.Size = new global::System.Drawing.Size(139, 20);
            this.cbmShop.TabIndex = 29;
            // 
            // lblShop
            // 
            this.lblShop.Location = new global::System.Drawing.Point(651, 12);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new global::System.Drawing.Size(52, 14);
            this.lblShop.TabIndex = 28;
            this.lblShop.Text = "店      铺:";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new global::System.Drawing.Point(199, 49);
            this.checkEdit2.MenuManager = this.barManager1;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "运单号";
            this.checkEdit2.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2.Properties.RadioGroupIndex = 100;
            this.checkEdit2.Size = new global::System.Drawing.Size(59, 19);
            this.checkEdit2.TabIndex = 27;
            this.checkEdit2.TabStop = false;
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new global::System.Drawing.Point(199, 10);
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "订单号";
            this.checkEdit1.Properties.CheckStyle = global::DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit1.Properties.RadioGroupIndex = 100;
            this.checkEdit1.Size = new global::System.Drawing.Size(62, 19);
            this.checkEdit1.TabIndex = 26;
            // 
            // cbmPrintState
            // 
            this.cbmPrintState.EditValue = "未打印";
            this.cbmPrintState.Location = new global::System.Drawing.Point(912, 9);
            this.cbmPrintState.Name = "cbmPrintState";
            this.cbmPrintState.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmPrintState.Properties.Items.AddRange(new object[] {
            "未打印",
            "已打印"});
            this.cbmPrintState.Size = new global::System.Drawing.Size(139, 20);
            this.cbmPrintState.TabIndex = 25;
            // 
            // lblPrintState
            // 
            this.lblPrintState.Location = new global::System.Drawing.Point(854, 10);
            this.lblPrintState.Name = "lblPrintState";
            this.lblPrintState.Size = new global::System.Drawing.Size(52, 14);
            this.lblPrintState.TabIndex = 24;
            this.lblPrintState.Text = "打印状态:";
            // 
            // cbmOrderState
            // 
            this.cbmOrderState.EditValue = "买家已付款";
            this.cbmOrderState.Location = new global::System.Drawing.Point(912, 48);
            this.cbmOrderState.Name = "cbmOrderState";
            this.cbmOrderState.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmOrderState.Properties.Items.AddRange(new object[] {
            "买家已付款",
            "卖家部分发货",
            "卖家已发货",
            "交易成功",
            "交易自动关闭",
            "主动关闭"});
            this.cbmOrderState.Size = new global::System.Drawing.Size(139, 20);
            this.cbmOrderState.TabIndex = 23;
            // 
            // lblOrderState
            // 
            this.lblOrderState.Location = new global::System.Drawing.Point(854, 54);
            this.lblOrderState.Name = "lblOrderState";
            this.lblOrderState.Size = new global::System.Drawing.Size(52, 14);
            this.lblOrderState.TabIndex = 22;
            this.lblOrderState.Text = "订单状态:";
            // 
            // cbmExpress
            // 
            this.cbmExpress.EditValue = "";
            this.cbmExpress.Location = new global::System.Drawing.Point(709, 49);
            this.cbmExpress.Name = "cbmExpress";
            this.cbmExpress.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmExpress.Size = new global::System.Drawing.Size(139, 20);
            this.cbmExpress.TabIndex = 21;
            // 
            // lblExpress
            // 
            this.lblExpress.Location = new global::System.Drawing.Point(651, 52);
            this.lblExpress.Name = "lblExpress";
            this.lblExpress.Size = new global::System.Drawing.Size(52, 14);
            this.lblExpress.TabIndex = 20;
            this.lblExpress.Text = "面单公司:";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labelControl2.Location = new global::System.Drawing.Point(356, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new global::System.Drawing.Size(72, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "清空订单单号";
            this.labelControl2.Visible = false;
            this.labelControl2.Click += new global::System.EventHandler(this.btnClearWaybillNumber_Click);
            // 
            // txtOrders
            // 
            this.txtOrders.Location = new System.Drawing.Point(2, 6);
            this.txtOrders.MenuManager = this.barManager1;
            this.txtOrders.Name = "txtOrders";
            this.txtOrders.Properties.NullValuePrompt = "请输入订单号(按Enter换行,最多500个)";
            this.txtOrders.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtOrders.Size = new System.Drawing.Size(191, 70);
            this.txtOrders.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(1084, 29);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new global::System.Drawing.Size(91, 34);
            this.simpleButton1.TabIndex = 16;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new global::System.EventHandler(this.btnSearch_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new global::System.Drawing.Point(436, 9);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new global::System.Drawing.Size(64, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "收件人姓名:";
            // 
            // txtStartData
            // 
            this.txtStartData.EditValue = null;
            this.txtStartData.Location = new System.Drawing.Point(267, 6);
            this.txtStartData.MenuManager = this.barManager1;
            this.txtStartData.Name = "txtStartData";
            this.txtStartData.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStartData.Properties.Mask.EditMask = "";
            this.txtStartData.Properties.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStartData.Properties.NullValuePrompt = "请选择导入开始时间";
            this.txtStartData.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtStartData.Properties.CalendarTimeProperties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtStartData.Size = new global::System.Drawing.Size(135, 20);
            this.txtStartData.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new global::System.Drawing.Point(267, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new global::System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "下单时间:";
            // 
            // txtEndData
            // 
            this.txtEndData.EditValue = null;
            this.txtEndData.Location = new global::System.Drawing.Point(267, 52);
            this.txtEndData.MenuManager = this.barManager1;
            this.txtEndData.Name = "txtEndData";
            this.txtEndData.Properties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndData.Properties.Mask.EditMask = "";
            this.txtEndData.Properties.Mask.MaskType = global::DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtEndData.Properties.NullValuePrompt = "请选择导入结束时间";
            this.txtEndData.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtEndData.Properties.CalendarTimeProperties.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEndData.Size = new global::System.Drawing.Size(135, 20);
            this.txtEndData.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(325, 32);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new global::System.Drawing.Size(12, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "至";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new global::System.Drawing.Point(436, 52);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new global::System.Drawing.Size(64, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "收件人电话:";
            // 
            // txtRecName
            // 
            this.txtRecName.Location = new System.Drawing.Point(506, 9);
            this.txtRecName.MenuManager = this.barManager1;
            this.txtRecName.Name = "txtRecName";
            this.txtRecName.Properties.NullValuePrompt = "请输入收件人姓名";
            this.txtRecName.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtRecName.Size = new global::System.Drawing.Size(139, 20);
            this.txtRecName.TabIndex = 8;
            // 
            // txtRecPhone
            // 
            this.txtRecPhone.Location = new System.Drawing.Point(506, 49);
            this.txtRecPhone.MenuManager = this.barManager1;
            this.txtRecPhone.Name = "txtRecPhone";
            this.txtRecPhone.Properties.NullValuePrompt = "请输入收件人电话";
            this.txtRecPhone.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtRecPhone.Size = new global::System.Drawing.Size(139, 20);
            this.txtRecPhone.TabIndex = 9;
            // 
            // alertControl1
            // 
            this.alertControl1.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveHorizontal;
            this.alertControl1.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(this.alertControl1_AlertClick);
            // 
            // btnRefreshBill
            // 
            this.btnRefreshBill.Caption = "刷新";
            this.btnRefreshBill.Glyph = ((global::System.Drawing.Image)(resources.GetObject("btnRefreshBill.Glyph")));
            this.btnRefreshBill.Id = 7;
            this.btnRefreshBill.Name = "btnRefreshBill";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = global::System.Drawing.Color.Red;
            this.labelControl6.Location = new System.Drawing.Point(634, 10);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new global::System.Drawing.Size(64, 14);
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = "当前发件人:";
            // 
            // FrmKDGJTBOrderPrintData
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(1354, 548);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new global::System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmKDGJTBOrderPrintData";
            this.Text = "淘宝订单";
            this.Load += new global::System.EventHandler(this.FrmKDGJTBOrderPrintData_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbOrderState)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.gridViewBills)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmPrintState.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmOrderState.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbmExpress.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtOrders.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties.CalendarTimeProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties.CalendarTimeProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtRecName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtRecPhone.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            #endregion
        }
    }
}
