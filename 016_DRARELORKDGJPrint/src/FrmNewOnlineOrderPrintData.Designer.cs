namespace DRARELOR.KDGJPrint
{
    partial class FrmNewOnlineOrderPrintData
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.orderDetail1 = new DRARELOR.KDGJPrint.CommonModule.UserControl.OrderDetail(0);
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewOnlineOrderPrintData));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            this.btnAddBill = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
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
            this.tspBuyPrinterFromZtBest = new System.Windows.Forms.ToolStripMenuItem();
            this.gridViewBills = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnDeleteOrder = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.brtnPrintDZMD = new DevExpress.XtraEditors.SimpleButton();
            this.brtnPrintPTMD = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateDrarelorPrintMark = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.pageCtrl1 = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.cbmOrderType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.chkScanning = new DevExpress.XtraEditors.CheckEdit();
            this.cbmShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblShop = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.cbmPrintState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPrintState = new DevExpress.XtraEditors.LabelControl();
            this.cbmOrderSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderSource = new DevExpress.XtraEditors.LabelControl();
            this.cbmbusinessType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOderType = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrderState)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmPrintState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmbusinessType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecPhone.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddBill
            // 
            this.btnAddBill.Caption = "新增";
            this.btnAddBill.Glyph = ((System.Drawing.Image)(resources.GetObject("btnAddBill.Glyph")));
            this.btnAddBill.Id = 0;
            this.btnAddBill.Name = "btnAddBill";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAddBill,
            this.barEditItem1});
            this.barManager1.MaxItemId = 60;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemPictureEdit1});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1135, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 548);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1135, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 548);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1135, 0);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 548);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemPictureEdit1;
            this.barEditItem1.Id = 58;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // cbOrderState
            // 
            this.cbOrderState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrderState.ContextMenuStrip = this.contextMenuStrip1;
            gridLevelNode1.RelationName = "Level1";
            this.cbOrderState.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.cbOrderState.Location = new System.Drawing.Point(0, 112);
            this.cbOrderState.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbOrderState.MainView = this.gridViewBills;
            this.cbOrderState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbOrderState.Name = "cbOrderState";
            this.cbOrderState.Size = new System.Drawing.Size(1133, 371);
            this.cbOrderState.TabIndex = 5;
            this.cbOrderState.TabStop = false;
            this.cbOrderState.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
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
            this.tspBuyPrinterFromZtBest});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(233, 292);
            // 
            // tspCopyCellText
            // 
            this.tspCopyCellText.Image = ((System.Drawing.Image)(resources.GetObject("tspCopyCellText.Image")));
            this.tspCopyCellText.Name = "tspCopyCellText";
            this.tspCopyCellText.Size = new System.Drawing.Size(232, 22);
            this.tspCopyCellText.Text = "复制单元格内容";
            this.tspCopyCellText.Click += new System.EventHandler(this.tspCopyCellText_Click);
            // 
            // tspSelectAll
            // 
            this.tspSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tspSelectAll.Image")));
            this.tspSelectAll.Name = "tspSelectAll";
            this.tspSelectAll.Size = new System.Drawing.Size(232, 22);
            this.tspSelectAll.Text = "全选";
            this.tspSelectAll.Click += new System.EventHandler(this.tspSelectAll_Click);
            // 
            // tspChooseUnBillCodeRecord
            // 
            this.tspChooseUnBillCodeRecord.Name = "tspChooseUnBillCodeRecord";
            this.tspChooseUnBillCodeRecord.Size = new System.Drawing.Size(232, 22);
            this.tspChooseUnBillCodeRecord.Text = "选中未获取大头笔的记录";
            this.tspChooseUnBillCodeRecord.Click += new System.EventHandler(this.tspChooseUnBillCodeRecord_Click);
            // 
            // tspUnSelectAll
            // 
            this.tspUnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tspUnSelectAll.Image")));
            this.tspUnSelectAll.Name = "tspUnSelectAll";
            this.tspUnSelectAll.Size = new System.Drawing.Size(232, 22);
            this.tspUnSelectAll.Text = "反选";
            this.tspUnSelectAll.Click += new System.EventHandler(this.tspUnSelectAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(229, 6);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(229, 6);
            // 
            // tspOpenElecFolder
            // 
            this.tspOpenElecFolder.Image = ((System.Drawing.Image)(resources.GetObject("tspOpenElecFolder.Image")));
            this.tspOpenElecFolder.Name = "tspOpenElecFolder";
            this.tspOpenElecFolder.Size = new System.Drawing.Size(232, 22);
            this.tspOpenElecFolder.Text = "打开保存电子面单底单文件夹";
            this.tspOpenElecFolder.Click += new System.EventHandler(this.TspOpenElecFolderClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(229, 6);
            // 
            // tspNotePad
            // 
            this.tspNotePad.Image = ((System.Drawing.Image)(resources.GetObject("tspNotePad.Image")));
            this.tspNotePad.Name = "tspNotePad";
            this.tspNotePad.Size = new System.Drawing.Size(232, 22);
            this.tspNotePad.Text = "Windows记事本";
            this.tspNotePad.Click += new System.EventHandler(this.TspNotePadClick);
            // 
            // tspCalculator
            // 
            this.tspCalculator.Image = ((System.Drawing.Image)(resources.GetObject("tspCalculator.Image")));
            this.tspCalculator.Name = "tspCalculator";
            this.tspCalculator.Size = new System.Drawing.Size(232, 22);
            this.tspCalculator.Text = "Windows计算器";
            this.tspCalculator.Click += new System.EventHandler(this.tspCalculator_Click);
            // 
            // tspbtnSetFont
            // 
            this.tspbtnSetFont.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnSetFont.Image")));
            this.tspbtnSetFont.Name = "tspbtnSetFont";
            this.tspbtnSetFont.Size = new System.Drawing.Size(232, 22);
            this.tspbtnSetFont.Text = "设置表格字体";
            this.tspbtnSetFont.Click += new System.EventHandler(this.tspbtnSetFont_Click);
            // 
            // tspCheckNetWork
            // 
            this.tspCheckNetWork.Image = ((System.Drawing.Image)(resources.GetObject("tspCheckNetWork.Image")));
            this.tspCheckNetWork.Name = "tspCheckNetWork";
            this.tspCheckNetWork.Size = new System.Drawing.Size(232, 22);
            this.tspCheckNetWork.Text = "检查网络";
            this.tspCheckNetWork.Click += new System.EventHandler(this.TspCheckNetWorkClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(229, 6);
            // 
            // tspBuyPrinterFromJD
            // 
            this.tspBuyPrinterFromJD.Image = ((System.Drawing.Image)(resources.GetObject("tspBuyPrinterFromJD.Image")));
            this.tspBuyPrinterFromJD.Name = "tspBuyPrinterFromJD";
            this.tspBuyPrinterFromJD.Size = new System.Drawing.Size(232, 22);
            this.tspBuyPrinterFromJD.Text = "从京东购买热敏打印机";
            this.tspBuyPrinterFromJD.Click += new System.EventHandler(this.tspBuyPrinterFromJD_Click);
            // 
            // tspBuyPrinterFromTaoBao
            // 
            this.tspBuyPrinterFromTaoBao.Image = ((System.Drawing.Image)(resources.GetObject("tspBuyPrinterFromTaoBao.Image")));
            this.tspBuyPrinterFromTaoBao.Name = "tspBuyPrinterFromTaoBao";
            this.tspBuyPrinterFromTaoBao.Size = new System.Drawing.Size(232, 22);
            this.tspBuyPrinterFromTaoBao.Text = "从淘宝购买热敏打印机";
            this.tspBuyPrinterFromTaoBao.Click += new System.EventHandler(this.tspBuyPrinterFromTaoBao_Click);
            // 
            // tspBuyPrinterFromZtBest
            // 
            this.tspBuyPrinterFromZtBest.Name = "tspBuyPrinterFromZtBest";
            this.tspBuyPrinterFromZtBest.Size = new System.Drawing.Size(232, 22);
            this.tspBuyPrinterFromZtBest.Text = "从星辰商城购买热敏打印机";
            this.tspBuyPrinterFromZtBest.Click += new System.EventHandler(this.tspBuyPrinterFromZtBest_Click);
            // 
            // gridViewBills
            // 
            this.gridViewBills.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewBills.Appearance.FooterPanel.Options.UseFont = true;
            this.gridViewBills.GridControl = this.cbOrderState;
            this.gridViewBills.IndicatorWidth = 50;
            this.gridViewBills.Name = "gridViewBills";
            this.gridViewBills.OptionsBehavior.Editable = false;
            this.gridViewBills.OptionsDetail.AllowZoomDetail = false;
            this.gridViewBills.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewBills.OptionsSelection.MultiSelect = true;
            this.gridViewBills.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewBills.OptionsView.ColumnAutoWidth = false;
            this.gridViewBills.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewBills_CustomDrawColumnHeader);
            this.gridViewBills.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewBills_CustomDrawRowIndicator);
            this.gridViewBills.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewBills_RowCellStyle);
            this.gridViewBills.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewBills_SelectionChanged);
            this.gridViewBills.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewBills_CustomColumnDisplayText);
            this.gridViewBills.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewBills_MouseDown);
            this.gridViewBills.ColumnFilterChanged += new System.EventHandler(this.gridViewBills_ColumnFilterChanged);
            this.gridViewBills.DoubleClick += new System.EventHandler(this.gridViewBills_DoubleClick);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1135, 548);
            this.panelControl2.TabIndex = 60;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.btnDeleteOrder);
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.brtnPrintDZMD);
            this.panelControl3.Controls.Add(this.brtnPrintPTMD);
            this.panelControl3.Controls.Add(this.btnUpdateDrarelorPrintMark);
            this.panelControl3.Controls.Add(this.panelControl1);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Controls.Add(this.cbOrderState);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1131, 544);
            this.panelControl3.TabIndex = 8;
            // 
            // btnDeleteOrder
            // 
            this.btnDeleteOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteOrder.Image")));
            this.btnDeleteOrder.Location = new System.Drawing.Point(370, 82);
            this.btnDeleteOrder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDeleteOrder.Name = "btnDeleteOrder";
            this.btnDeleteOrder.Size = new System.Drawing.Size(60, 25);
            toolTipTitleItem1.Text = "提示信息";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "删除数据后,可以在回收站中找回";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.btnDeleteOrder.SuperTip = superToolTip1;
            this.btnDeleteOrder.TabIndex = 28;
            this.btnDeleteOrder.Text = "删除";
            this.btnDeleteOrder.Click += new System.EventHandler(this.btnDeleteOrder_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl2.Location = new System.Drawing.Point(1076, 83);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(21, 16);
            this.labelControl2.TabIndex = 65;
            this.labelControl2.Text = "↑↑↑";
            this.labelControl2.Visible = false;
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // brtnPrintDZMD
            // 
            this.brtnPrintDZMD.Image = ((System.Drawing.Image)(resources.GetObject("brtnPrintDZMD.Image")));
            this.brtnPrintDZMD.Location = new System.Drawing.Point(259, 82);
            this.brtnPrintDZMD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.brtnPrintDZMD.Name = "brtnPrintDZMD";
            this.brtnPrintDZMD.Size = new System.Drawing.Size(105, 25);
            toolTipTitleItem2.Text = "系统提示";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "电子面单打印：需要先获取运单号才能打印，并且根据订单类型去选择模板。";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.brtnPrintDZMD.SuperTip = superToolTip2;
            this.brtnPrintDZMD.TabIndex = 27;
            this.brtnPrintDZMD.Text = "打印电子面单";
            this.brtnPrintDZMD.Click += new System.EventHandler(this.brtnPrintDZMD_Click);
            // 
            // brtnPrintPTMD
            // 
            this.brtnPrintPTMD.Image = ((System.Drawing.Image)(resources.GetObject("brtnPrintPTMD.Image")));
            this.brtnPrintPTMD.Location = new System.Drawing.Point(148, 82);
            this.brtnPrintPTMD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.brtnPrintPTMD.Name = "brtnPrintPTMD";
            this.brtnPrintPTMD.Size = new System.Drawing.Size(105, 25);
            toolTipTitleItem3.Text = "系统提示";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "普通面单打印：可直接打印。并填写面单纸上第一个运单号。";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.brtnPrintPTMD.SuperTip = superToolTip3;
            this.brtnPrintPTMD.TabIndex = 26;
            this.brtnPrintPTMD.Text = "打印普通面单";
            this.brtnPrintPTMD.Click += new System.EventHandler(this.brtnPrintPTMD_Click);
            // 
            // btnUpdateDrarelorPrintMark
            // 
            this.btnUpdateDrarelorPrintMark.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateDrarelorPrintMark.Image")));
            this.btnUpdateDrarelorPrintMark.Location = new System.Drawing.Point(7, 82);
            this.btnUpdateDrarelorPrintMark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpdateDrarelorPrintMark.Name = "btnUpdateDrarelorPrintMark";
            this.btnUpdateDrarelorPrintMark.Size = new System.Drawing.Size(135, 25);
            toolTipTitleItem4.Text = "系统提示：";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "提示信息/根据当前店铺对应的发件人信息更新大头笔和获取运单信息。";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btnUpdateDrarelorPrintMark.SuperTip = superToolTip4;
            this.btnUpdateDrarelorPrintMark.TabIndex = 25;
            this.btnUpdateDrarelorPrintMark.Text = "获取运单号和大头笔";
            this.btnUpdateDrarelorPrintMark.Click += new System.EventHandler(this.btnUpdateDrarelorPrintMark_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl5);
            this.panelControl1.Controls.Add(this.orderDetail1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 483);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1131, 61);
            this.panelControl1.TabIndex = 9;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.pageCtrl1);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(2, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(1127, 26);
            this.panelControl5.TabIndex = 9;
            // 
            // pageCtrl1
            // 
            this.pageCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageCtrl1.Location = new System.Drawing.Point(2, 2);
            this.pageCtrl1.Name = "pageCtrl1";
            this.pageCtrl1.PageIndex = 1;
            this.pageCtrl1.PageSize = 500;
            this.pageCtrl1.RecordCount = 0;
            this.pageCtrl1.Size = new System.Drawing.Size(1123, 22);
            this.pageCtrl1.TabIndex = 7;
            this.pageCtrl1.CurrentPageChange += new System.EventHandler(this.pageCtrl1_OnToggleStatus);
            // 
            // orderDetail1
            // 
            this.orderDetail1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.orderDetail1.ItemCount = 0;
            this.orderDetail1.Location = new System.Drawing.Point(2, 32);
            this.orderDetail1.Name = "orderDetail1";
            this.orderDetail1.OrderList = null;
            this.orderDetail1.Padding = new System.Windows.Forms.Padding(1);
            this.orderDetail1.Size = new System.Drawing.Size(1127, 27);
            this.orderDetail1.TabIndex = 8;
            this.orderDetail1.SelectionChanged += new System.EventHandler(this.orderDetail1_SelectionChanged);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.cbmOrderType);
            this.panelControl4.Controls.Add(this.labelControl6);
            this.panelControl4.Controls.Add(this.panelControl6);
            this.panelControl4.Controls.Add(this.chkScanning);
            this.panelControl4.Controls.Add(this.cbmShop);
            this.panelControl4.Controls.Add(this.lblShop);
            this.panelControl4.Controls.Add(this.checkEdit2);
            this.panelControl4.Controls.Add(this.checkEdit1);
            this.panelControl4.Controls.Add(this.cbmPrintState);
            this.panelControl4.Controls.Add(this.lblPrintState);
            this.panelControl4.Controls.Add(this.cbmOrderSource);
            this.panelControl4.Controls.Add(this.lblOrderSource);
            this.panelControl4.Controls.Add(this.cbmbusinessType);
            this.panelControl4.Controls.Add(this.lblOderType);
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
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1131, 80);
            this.panelControl4.TabIndex = 6;
            // 
            // cbmOrderType
            // 
            this.cbmOrderType.EditValue = "全部";
            this.cbmOrderType.Location = new System.Drawing.Point(670, 47);
            this.cbmOrderType.Name = "cbmOrderType";
            this.cbmOrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmOrderType.Properties.Items.AddRange(new object[] {
            "全部",
            "普通订单",
            "代收货款",
            "到付",
            "优鲜送"});
            this.cbmOrderType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmOrderType.Size = new System.Drawing.Size(138, 20);
            toolTipTitleItem5.Text = "系统提示";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "普通订单 - 电商平台拉取或者线下导入的普通订单\r\n代收货款 - 本地线下导入的代收货款订单\r\n到付" +
    "订单 - 本地线下导入的到付订单\r\n优鲜送订单 - 本地线下导入的优鲜送订单";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.cbmOrderType.SuperTip = superToolTip5;
            this.cbmOrderType.TabIndex = 41;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(612, 51);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 14);
            this.labelControl6.TabIndex = 40;
            this.labelControl6.Text = "订单类型:";
            // 
            // panelControl6
            // 
            this.panelControl6.Location = new System.Drawing.Point(2, 78);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(1094, 30);
            this.panelControl6.TabIndex = 10;
            // 
            // chkScanning
            // 
            this.chkScanning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkScanning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkScanning.Location = new System.Drawing.Point(199, 53);
            this.chkScanning.Name = "chkScanning";
            this.chkScanning.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkScanning.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkScanning.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.chkScanning.Properties.Appearance.Options.UseBackColor = true;
            this.chkScanning.Properties.Appearance.Options.UseFont = true;
            this.chkScanning.Properties.Appearance.Options.UseForeColor = true;
            this.chkScanning.Properties.Caption = "扫描打印";
            this.chkScanning.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkScanning.Properties.PictureChecked = global::DRARELOR.KDGJPrint.Properties.Resources.chk_checked;
            this.chkScanning.Properties.PictureGrayed = global::DRARELOR.KDGJPrint.Properties.Resources.chk_unchecked;
            this.chkScanning.Properties.PictureUnchecked = global::DRARELOR.KDGJPrint.Properties.Resources.chk_unchecked;
            this.chkScanning.Size = new System.Drawing.Size(78, 22);
            toolTipTitleItem6.Text = "系统提示";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "设置过默认打印机和模板的可以勾选,扫描订单号打印";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.chkScanning.SuperTip = superToolTip6;
            this.chkScanning.TabIndex = 33;
            this.chkScanning.CheckedChanged += new System.EventHandler(this.chkScanning_CheckedChanged);
            // 
            // cbmShop
            // 
            this.cbmShop.EditValue = "";
            this.cbmShop.Location = new System.Drawing.Point(670, 10);
            this.cbmShop.Name = "cbmShop";
            this.cbmShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmShop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmShop.Size = new System.Drawing.Size(139, 20);
            this.cbmShop.TabIndex = 29;
            // 
            // lblShop
            // 
            this.lblShop.Location = new System.Drawing.Point(611, 13);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(52, 14);
            this.lblShop.TabIndex = 28;
            this.lblShop.Text = "店      铺:";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(199, 30);
            this.checkEdit2.MenuManager = this.barManager1;
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "运单号";
            this.checkEdit2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit2.Properties.RadioGroupIndex = 100;
            this.checkEdit2.Size = new System.Drawing.Size(59, 19);
            this.checkEdit2.TabIndex = 27;
            this.checkEdit2.TabStop = false;
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new System.Drawing.Point(199, 4);
            this.checkEdit1.MenuManager = this.barManager1;
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "订单号";
            this.checkEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit1.Properties.RadioGroupIndex = 100;
            this.checkEdit1.Size = new System.Drawing.Size(62, 19);
            this.checkEdit1.TabIndex = 26;
            // 
            // cbmPrintState
            // 
            this.cbmPrintState.EditValue = "全 部";
            this.cbmPrintState.Location = new System.Drawing.Point(872, 11);
            this.cbmPrintState.Name = "cbmPrintState";
            this.cbmPrintState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmPrintState.Properties.Items.AddRange(new object[] {
            "全 部",
            "未打印",
            "待打印"});
            this.cbmPrintState.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmPrintState.Size = new System.Drawing.Size(92, 20);
            toolTipTitleItem7.Text = "系统提示";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "未打印 - 没有获取过运单号的订单\r\n\r\n待打印 - 已经获取过运单号的订单\r\n";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.cbmPrintState.SuperTip = superToolTip7;
            this.cbmPrintState.TabIndex = 25;
            // 
            // lblPrintState
            // 
            this.lblPrintState.Location = new System.Drawing.Point(814, 12);
            this.lblPrintState.Name = "lblPrintState";
            this.lblPrintState.Size = new System.Drawing.Size(52, 14);
            this.lblPrintState.TabIndex = 24;
            this.lblPrintState.Text = "打印状态:";
            // 
            // cbmOrderSource
            // 
            this.cbmOrderSource.EditValue = "线下导入";
            this.cbmOrderSource.Location = new System.Drawing.Point(872, 48);
            this.cbmOrderSource.Name = "cbmOrderSource";
            this.cbmOrderSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmOrderSource.Properties.Items.AddRange(new object[] {
            "线上订单",
            "线下导入"});
            this.cbmOrderSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmOrderSource.Size = new System.Drawing.Size(92, 20);
            toolTipTitleItem8.Text = "系统提示";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "线下导入 -  通过本地导入上传的订单\r\n\r\n线上订单 -  通过电商平台授权拉取的订单";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.cbmOrderSource.SuperTip = superToolTip8;
            this.cbmOrderSource.TabIndex = 23;
            this.cbmOrderSource.SelectedIndexChanged += new System.EventHandler(this.cbmOrderSource_SelectedIndexChanged);
            // 
            // lblOrderSource
            // 
            this.lblOrderSource.Location = new System.Drawing.Point(814, 50);
            this.lblOrderSource.Name = "lblOrderSource";
            this.lblOrderSource.Size = new System.Drawing.Size(52, 14);
            this.lblOrderSource.TabIndex = 22;
            this.lblOrderSource.Text = "订单来源:";
            // 
            // cbmbusinessType
            // 
            this.cbmbusinessType.EditValue = "普通(无发件人)";
            this.cbmbusinessType.Location = new System.Drawing.Point(1024, 9);
            this.cbmbusinessType.Name = "cbmbusinessType";
            this.cbmbusinessType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmbusinessType.Properties.Items.AddRange(new object[] {
            "普通(无发件人)",
            "散客(有发件人)"});
            this.cbmbusinessType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmbusinessType.Size = new System.Drawing.Size(105, 20);
            toolTipItem9.Text = "“散客订单”从订单类型变更为业务类型，变更后的字段为“散客（有发件人）”。筛选原散客订单，请选择业务类型，散客(有发件人)。";
            superToolTip9.Items.Add(toolTipItem9);
            this.cbmbusinessType.SuperTip = superToolTip9;
            this.cbmbusinessType.TabIndex = 21;
            this.cbmbusinessType.SelectedIndexChanged += new System.EventHandler(this.cbmbusinessType_SelectedIndexChanged);
            // 
            // lblOderType
            // 
            this.lblOderType.Location = new System.Drawing.Point(970, 12);
            this.lblOderType.Name = "lblOderType";
            this.lblOderType.Size = new System.Drawing.Size(52, 14);
            this.lblOderType.TabIndex = 20;
            this.lblOderType.Text = "是否散客:";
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
            this.txtOrders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOrders_KeyDown);
            this.txtOrders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOrders_MouseDown);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(970, 41);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(91, 34);
            this.simpleButton1.TabIndex = 16;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(422, 10);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "收件人姓名:";
            // 
            // txtStartData
            // 
            this.txtStartData.EditValue = null;
            this.txtStartData.Location = new System.Drawing.Point(280, 6);
            this.txtStartData.MenuManager = this.barManager1;
            this.txtStartData.Name = "txtStartData";
            this.txtStartData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtStartData.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtStartData.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartData.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtStartData.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartData.Properties.Mask.EditMask = "";
            this.txtStartData.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStartData.Properties.NullValuePrompt = "请选择开始时间";
            this.txtStartData.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtStartData.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtStartData.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.txtStartData.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.txtStartData.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtStartData.Properties.VistaTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.txtStartData.Properties.VistaTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartData.Properties.VistaTimeProperties.EditFormat.FormatString = "HH:mm";
            this.txtStartData.Properties.VistaTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtStartData.Properties.VistaTimeProperties.Mask.EditMask = "HH:mm";
            this.txtStartData.Size = new System.Drawing.Size(137, 20);
            this.txtStartData.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(280, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "创建时间:";
            // 
            // txtEndData
            // 
            this.txtEndData.EditValue = null;
            this.txtEndData.Location = new System.Drawing.Point(280, 52);
            this.txtEndData.MenuManager = this.barManager1;
            this.txtEndData.Name = "txtEndData";
            this.txtEndData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.txtEndData.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtEndData.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtEndData.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.txtEndData.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtEndData.Properties.Mask.EditMask = "";
            this.txtEndData.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtEndData.Properties.NullValuePrompt = "请选择结束时间";
            this.txtEndData.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtEndData.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtEndData.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.txtEndData.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.txtEndData.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEndData.Properties.VistaTimeProperties.DisplayFormat.FormatString = "HH:mm";
            this.txtEndData.Properties.VistaTimeProperties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtEndData.Properties.VistaTimeProperties.EditFormat.FormatString = "HH:mm";
            this.txtEndData.Properties.VistaTimeProperties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtEndData.Properties.VistaTimeProperties.Mask.EditMask = "HH:mm";
            this.txtEndData.Size = new System.Drawing.Size(137, 20);
            this.txtEndData.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(338, 32);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "至";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(422, 53);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(64, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "收件人电话:";
            // 
            // txtRecName
            // 
            this.txtRecName.Location = new System.Drawing.Point(492, 10);
            this.txtRecName.MenuManager = this.barManager1;
            this.txtRecName.Name = "txtRecName";
            this.txtRecName.Properties.NullValuePrompt = "请输入收件人姓名";
            this.txtRecName.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtRecName.Size = new System.Drawing.Size(111, 20);
            this.txtRecName.TabIndex = 8;
            // 
            // txtRecPhone
            // 
            this.txtRecPhone.Location = new System.Drawing.Point(492, 50);
            this.txtRecPhone.MenuManager = this.barManager1;
            this.txtRecPhone.Name = "txtRecPhone";
            this.txtRecPhone.Properties.NullValuePrompt = "请输入收件人电话";
            this.txtRecPhone.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtRecPhone.Size = new System.Drawing.Size(111, 20);
            this.txtRecPhone.TabIndex = 9;
            this.txtRecPhone.EditValueChanged += new System.EventHandler(this.txtRecPhone_EditValueChanged);
            // 
            // alertControl1
            // 
            this.alertControl1.ShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveHorizontal;
            this.alertControl1.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(this.alertControl1_AlertClick);
            // 
            // btnRefreshBill
            // 
            this.btnRefreshBill.Caption = "刷新";
            this.btnRefreshBill.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefreshBill.Glyph")));
            this.btnRefreshBill.Id = 7;
            this.btnRefreshBill.Name = "btnRefreshBill";
            // 
            // FrmNewOnlineOrderPrintData
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1135, 548);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmNewOnlineOrderPrintData";
            this.Text = "未打印订单";
            this.Load += new System.EventHandler(this.FrmNewOnlineOrderPrintData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrderState)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmPrintState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmbusinessType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecPhone.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem btnAddBill;
        private DevExpress.XtraBars.BarButtonItem btnRefreshBill;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private System.Windows.Forms.ToolStripMenuItem tspBuyPrinterFromTaoBao;
        private System.Windows.Forms.ToolStripMenuItem tspNotePad;
        private System.Windows.Forms.ToolStripMenuItem tspCheckNetWork;
        private System.Windows.Forms.ToolStripMenuItem tspCalculator;
        private System.Windows.Forms.ToolStripMenuItem tspUnSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tspChooseUnBillCodeRecord;
        private System.Windows.Forms.ToolStripMenuItem tspSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tspCopyCellText;
        private System.Windows.Forms.ToolStripMenuItem tspbtnSetFont;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tspOpenElecFolder;
        private System.Windows.Forms.ToolStripMenuItem tspBuyPrinterFromZtBest;
        private System.Windows.Forms.ToolStripMenuItem tspBuyPrinterFromJD;
        private DevExpress.XtraEditors.SimpleButton brtnPrintDZMD;
        private DevExpress.XtraEditors.SimpleButton brtnPrintPTMD;
        private DevExpress.XtraEditors.SimpleButton btnUpdateDrarelorPrintMark;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblOrderSource;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit cbmShop;
        private DevExpress.XtraEditors.ComboBoxEdit cbmOrderType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnDeleteOrder;
        private DevExpress.XtraEditors.DateEdit txtStartData;
        private DevExpress.XtraEditors.DateEdit txtEndData;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cbmbusinessType;
        private DevExpress.XtraEditors.LabelControl lblOderType;
        private DevExpress.XtraEditors.ComboBoxEdit cbmPrintState;
        private DevExpress.XtraEditors.LabelControl lblPrintState;
        private DevExpress.XtraEditors.TextEdit txtRecPhone;
        private DevExpress.XtraEditors.TextEdit txtRecName;
        private DevExpress.XtraEditors.ComboBoxEdit cbmOrderSource;
        private DevExpress.XtraEditors.LabelControl lblShop;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.MemoEdit txtOrders;
        private DevExpress.XtraEditors.CheckEdit chkScanning;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private CommonModule.UserControl.OrderDetail orderDetail1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private CommonModule.UserControl.PageCtrl pageCtrl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl cbOrderState;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBills;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
    }
}
