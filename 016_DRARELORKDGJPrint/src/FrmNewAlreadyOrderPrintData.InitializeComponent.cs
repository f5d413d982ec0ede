namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAlreadyOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewAlreadyOrderPrintData));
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
            this.cbOrderState = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tspCopyCellText = new System.Windows.Forms.ToolStripMenuItem();
            this.AddOrderInfoByHostry = new System.Windows.Forms.ToolStripMenuItem();
            this.addPrintOrder = new System.Windows.Forms.ToolStripMenuItem();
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
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnSendOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btn_CXDY = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportAllExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportSelectExcel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.pageCtrl1 = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.orderDetail1 = new DRARELOR.KDGJPrint.CommonModule.UserControl.OrderDetailOnlyDisplay();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.cbmOrderType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cbmOrderState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cmbtemplateType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbmShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbmbusinessType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExpress = new DevExpress.XtraEditors.LabelControl();
            this.lblShop = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.cbmOrderSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderState = new DevExpress.XtraEditors.LabelControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.cbOrderState)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbtemplateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmbusinessType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRecPhone.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbOrderState
            // 
            this.cbOrderState.ContextMenuStrip = this.contextMenuStrip1;
            this.cbOrderState.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.cbOrderState.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.cbOrderState.Location = new System.Drawing.Point(2, 112);
            this.cbOrderState.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cbOrderState.MainView = this.gridViewBills;
            this.cbOrderState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbOrderState.Name = "cbOrderState";
            this.cbOrderState.Size = new System.Drawing.Size(1205, 373);
            this.cbOrderState.TabIndex = 5;
            this.cbOrderState.UseEmbeddedNavigator = false;
            this.cbOrderState.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBills});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspCopyCellText,
            this.AddOrderInfoByHostry,
            this.addPrintOrder,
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
            this.contextMenuStrip1.Size = new System.Drawing.Size(245, 336);
            // 
            // tspCopyCellText
            // 
            this.tspCopyCellText.Image = ((System.Drawing.Image)(resources.GetObject("tspCopyCellText.Image")));
            this.tspCopyCellText.Name = "tspCopyCellText";
            this.tspCopyCellText.Size = new System.Drawing.Size(244, 22);
            this.tspCopyCellText.Text = "复制单元格内容";
            this.tspCopyCellText.Click += new System.EventHandler(this.copyCellToolStripMenuItem_Click);
            // 
            // AddOrderInfoByHostry
            // 
            this.AddOrderInfoByHostry.Image = ((System.Drawing.Image)(resources.GetObject("AddOrderInfoByHostry.Image")));
            this.AddOrderInfoByHostry.Name = "AddOrderInfoByHostry";
            this.AddOrderInfoByHostry.Size = new System.Drawing.Size(244, 22);
            this.AddOrderInfoByHostry.Text = "根据历史订单生成新订单";
            // 
            // addPrintOrder
            // 
            this.addPrintOrder.Image = ((System.Drawing.Image)(resources.GetObject("addPrintOrder.Image")));
            this.addPrintOrder.Name = "addPrintOrder";
            this.addPrintOrder.Size = new System.Drawing.Size(244, 22);
            this.addPrintOrder.Text = "根据历史订单生成新订单并打印";
            this.addPrintOrder.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // tspSelectAll
            // 
            this.tspSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tspSelectAll.Image")));
            this.tspSelectAll.Name = "tspSelectAll";
            this.tspSelectAll.Size = new System.Drawing.Size(244, 22);
            this.tspSelectAll.Text = "全选";
            this.tspSelectAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // tspChooseUnBillCodeRecord
            // 
            this.tspChooseUnBillCodeRecord.Name = "tspChooseUnBillCodeRecord";
            this.tspChooseUnBillCodeRecord.Size = new System.Drawing.Size(244, 22);
            this.tspChooseUnBillCodeRecord.Text = "选中未获取大头笔的记录";
            this.tspChooseUnBillCodeRecord.Click += new System.EventHandler(this.SelectNoBigPenRecords);
            // 
            // tspUnSelectAll
            // 
            this.tspUnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("tspUnSelectAll.Image")));
            this.tspUnSelectAll.Name = "tspUnSelectAll";
            this.tspUnSelectAll.Size = new System.Drawing.Size(244, 22);
            this.tspUnSelectAll.Text = "反选";
            this.tspUnSelectAll.Click += new System.EventHandler(this.btnUnCheckAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(241, 6);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(241, 6);
            // 
            // tspOpenElecFolder
            // 
            this.tspOpenElecFolder.Image = ((System.Drawing.Image)(resources.GetObject("tspOpenElecFolder.Image")));
            this.tspOpenElecFolder.Name = "tspOpenElecFolder";
            this.tspOpenElecFolder.Size = new System.Drawing.Size(244, 22);
            this.tspOpenElecFolder.Text = "打开保存电子面单底单文件夹";
            this.tspOpenElecFolder.Click += new System.EventHandler(this.TspOpenElecFolderClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(241, 6);
            // 
            // tspNotePad
            // 
            this.tspNotePad.Image = ((System.Drawing.Image)(resources.GetObject("tspNotePad.Image")));
            this.tspNotePad.Name = "tspNotePad";
            this.tspNotePad.Size = new System.Drawing.Size(244, 22);
            this.tspNotePad.Text = "Windows记事本";
            this.tspNotePad.Click += new System.EventHandler(this.TspNotePadClick);
            // 
            // tspCalculator
            // 
            this.tspCalculator.Image = ((System.Drawing.Image)(resources.GetObject("tspCalculator.Image")));
            this.tspCalculator.Name = "tspCalculator";
            this.tspCalculator.Size = new System.Drawing.Size(244, 22);
            this.tspCalculator.Text = "Windows计算器";
            this.tspCalculator.Click += new System.EventHandler(this.tspCalculator_Click);
            // 
            // tspbtnSetFont
            // 
            this.tspbtnSetFont.Image = ((System.Drawing.Image)(resources.GetObject("tspbtnSetFont.Image")));
            this.tspbtnSetFont.Name = "tspbtnSetFont";
            this.tspbtnSetFont.Size = new System.Drawing.Size(244, 22);
            this.tspbtnSetFont.Text = "设置表格字体";
            this.tspbtnSetFont.Click += new System.EventHandler(this.btnSetFontDialog_Click);
            // 
            // tspCheckNetWork
            // 
            this.tspCheckNetWork.Image = ((System.Drawing.Image)(resources.GetObject("tspCheckNetWork.Image")));
            this.tspCheckNetWork.Name = "tspCheckNetWork";
            this.tspCheckNetWork.Size = new System.Drawing.Size(244, 22);
            this.tspCheckNetWork.Text = "检查网络";
            this.tspCheckNetWork.Click += new System.EventHandler(this.TspCheckNetWorkClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(241, 6);
            // 
            // tspBuyPrinterFromJD
            // 
            this.tspBuyPrinterFromJD.Image = ((System.Drawing.Image)(resources.GetObject("tspBuyPrinterFromJD.Image")));
            this.tspBuyPrinterFromJD.Name = "tspBuyPrinterFromJD";
            this.tspBuyPrinterFromJD.Size = new System.Drawing.Size(244, 22);
            this.tspBuyPrinterFromJD.Text = "从京东购买热敏打印机";
            this.tspBuyPrinterFromJD.Click += new System.EventHandler(this.tspBuyPrinterFromJD_Click);
            // 
            // tspBuyPrinterFromTaoBao
            // 
            this.tspBuyPrinterFromTaoBao.Image = ((System.Drawing.Image)(resources.GetObject("tspBuyPrinterFromTaoBao.Image")));
            this.tspBuyPrinterFromTaoBao.Name = "tspBuyPrinterFromTaoBao";
            this.tspBuyPrinterFromTaoBao.Size = new System.Drawing.Size(244, 22);
            this.tspBuyPrinterFromTaoBao.Text = "从淘宝购买热敏打印机";
            this.tspBuyPrinterFromTaoBao.Click += new System.EventHandler(this.tspBuyPrinterFromTaoBao_Click);
            // 
            // tspBuyPrinterFromZtBest
            // 
            this.tspBuyPrinterFromZtBest.Name = "tspBuyPrinterFromZtBest";
            this.tspBuyPrinterFromZtBest.Size = new System.Drawing.Size(244, 22);
            this.tspBuyPrinterFromZtBest.Text = "从官方商城购买热敏打印机";
            this.tspBuyPrinterFromZtBest.Click += new System.EventHandler(this.tspBuyPrinterFromZtBest_Click);
            // 
            // gridViewBills
            // 
            this.gridViewBills.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewBills.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewBills.GridControl = this.cbOrderState;
            this.gridViewBills.IndicatorWidth = 50;
            this.gridViewBills.Name = "gridViewBills";
            this.gridViewBills.OptionsBehavior.Editable = false;
            this.gridViewBills.OptionsMenu.EnableColumnMenu = false;
            this.gridViewBills.OptionsSelection.MultiSelect = true;
            this.gridViewBills.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewBills.OptionsView.ShowGroupPanel = false;
            this.gridViewBills.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewBill_CustomDrawColumnHeader);
            this.gridViewBills.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gvOrder_CustomDrawRowIndicator);
            this.gridViewBills.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvOrder_RowCellStyle);
            this.gridViewBills.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvOrder_SelectionChanged);
            this.gridViewBills.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.GridViewCustomColumnDisplayText);
            this.gridViewBills.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvOrder_MouseDown);
            this.gridViewBills.Click += new System.EventHandler(this.ShowSelectedOrderDetail);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1209, 548);
            this.panelControl2.TabIndex = 60;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.cbOrderState);
            this.panelControl3.Controls.Add(this.panelControl6);
            this.panelControl3.Controls.Add(this.panelControl1);
            this.panelControl3.Controls.Add(this.panelControl4);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1209, 548);
            this.panelControl3.TabIndex = 8;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.panelControl7);
            this.panelControl6.Controls.Add(this.simpleButton1);
            this.panelControl6.Controls.Add(this.simpleButton2);
            this.panelControl6.Controls.Add(this.btnDeleteOrder);
            this.panelControl6.Controls.Add(this.btnSendOrder);
            this.panelControl6.Controls.Add(this.btn_CXDY);
            this.panelControl6.Controls.Add(this.btnExportAllExcel);
            this.panelControl6.Controls.Add(this.btnExportSelectExcel);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(2, 82);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(1205, 30);
            this.panelControl6.TabIndex = 11;
            // 
            // panelControl7
            // 
            this.panelControl7.Location = new System.Drawing.Point(5, 35);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(1102, 366);
            this.panelControl7.TabIndex = 12;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(462, 3);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(77, 25);
            toolTipTitleItem1.Text = "提示信息";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "根据选择数据可以生成底单";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButton2.SuperTip = superToolTip1;
            this.simpleButton2.TabIndex = 31;
            this.simpleButton2.Text = "生成底单";
            // 
            // btnDeleteOrder
            // 
            this.btnDeleteOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteOrder.Image")));
            this.btnDeleteOrder.Location = new System.Drawing.Point(391, 3);
            this.btnDeleteOrder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDeleteOrder.Name = "btnDeleteOrder";
            this.btnDeleteOrder.Size = new System.Drawing.Size(65, 25);
            toolTipTitleItem2.Text = "提示信息";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "删除数据后,可以在回收站中找回";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.btnDeleteOrder.SuperTip = superToolTip2;
            this.btnDeleteOrder.TabIndex = 31;
            this.btnDeleteOrder.Text = "删 除";
            // 
            // btnSendOrder
            // 
            this.btnSendOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnSendOrder.Image")));
            this.btnSendOrder.Location = new System.Drawing.Point(320, 3);
            this.btnSendOrder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSendOrder.Name = "btnSendOrder";
            this.btnSendOrder.Size = new System.Drawing.Size(65, 25);
            toolTipTitleItem3.Text = "提示信息";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "线上订单根据平台发货,线下发货可以更好统计订单";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.btnSendOrder.SuperTip = superToolTip3;
            this.btnSendOrder.TabIndex = 30;
            this.btnSendOrder.Text = "发 货";
            // 
            // btn_CXDY
            // 
            this.btn_CXDY.Image = ((System.Drawing.Image)(resources.GetObject("btn_CXDY.Image")));
            this.btn_CXDY.Location = new System.Drawing.Point(229, 3);
            this.btn_CXDY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_CXDY.Name = "btn_CXDY";
            this.btn_CXDY.Size = new System.Drawing.Size(85, 25);
            toolTipTitleItem4.Text = "提示信息";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "可以重新打印已打印数据";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.btn_CXDY.SuperTip = superToolTip4;
            this.btn_CXDY.TabIndex = 29;
            this.btn_CXDY.Text = "补打面单";
            this.btn_CXDY.Click += new System.EventHandler(this.BtnBatchPrint_Click);
            // 
            // btnExportAllExcel
            // 
            this.btnExportAllExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportAllExcel.Image")));
            this.btnExportAllExcel.Location = new System.Drawing.Point(118, 3);
            this.btnExportAllExcel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExportAllExcel.Name = "btnExportAllExcel";
            this.btnExportAllExcel.Size = new System.Drawing.Size(105, 25);
            toolTipTitleItem5.Text = "系统提示";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "导出选择数据-按照当前选择的条件导出所有的数据";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.btnExportAllExcel.SuperTip = superToolTip5;
            this.btnExportAllExcel.TabIndex = 28;
            this.btnExportAllExcel.Text = "导出全部数据";
            // 
            // btnExportSelectExcel
            // 
            this.btnExportSelectExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportSelectExcel.Image")));
            this.btnExportSelectExcel.Location = new System.Drawing.Point(7, 3);
            this.btnExportSelectExcel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExportSelectExcel.Name = "btnExportSelectExcel";
            this.btnExportSelectExcel.Size = new System.Drawing.Size(105, 25);
            toolTipTitleItem6.Text = "系统提示：";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "导出选择数据-按照选择的订单数据导出";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.btnExportSelectExcel.SuperTip = superToolTip6;
            this.btnExportSelectExcel.TabIndex = 26;
            this.btnExportSelectExcel.Text = "导出选择数据";
            this.btnExportSelectExcel.Click += new System.EventHandler(this.btnExcelExport_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl5);
            this.panelControl1.Controls.Add(this.orderDetail1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(2, 485);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1205, 61);
            this.panelControl1.TabIndex = 10;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.pageCtrl1);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(2, 2);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(1201, 26);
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
            this.pageCtrl1.Size = new System.Drawing.Size(1197, 22);
            this.pageCtrl1.TabIndex = 7;
            this.pageCtrl1.CurrentPageChange += new System.EventHandler(this.OrderSourceChanged);
            // 
            // orderDetail1
            // 
            this.orderDetail1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.orderDetail1.Location = new System.Drawing.Point(2, 32);
            this.orderDetail1.Name = "orderDetail1";
            this.orderDetail1.Padding = new System.Windows.Forms.Padding(1);
            this.orderDetail1.Size = new System.Drawing.Size(1201, 27);
            this.orderDetail1.TabIndex = 8;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.cbmOrderType);
            this.panelControl4.Controls.Add(this.labelControl2);
            this.panelControl4.Controls.Add(this.cbmOrderState);
            this.panelControl4.Controls.Add(this.labelControl7);
            this.panelControl4.Controls.Add(this.cmbtemplateType);
            this.panelControl4.Controls.Add(this.labelControl6);
            this.panelControl4.Controls.Add(this.cbmShop);
            this.panelControl4.Controls.Add(this.cbmbusinessType);
            this.panelControl4.Controls.Add(this.lblExpress);
            this.panelControl4.Controls.Add(this.lblShop);
            this.panelControl4.Controls.Add(this.checkEdit2);
            this.panelControl4.Controls.Add(this.checkEdit1);
            this.panelControl4.Controls.Add(this.cbmOrderSource);
            this.panelControl4.Controls.Add(this.lblOrderState);
            this.panelControl4.Controls.Add(this.txtOrders);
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
            this.panelControl4.Size = new System.Drawing.Size(1205, 80);
            this.panelControl4.TabIndex = 6;
            // 
            // cbmOrderType
            // 
            this.cbmOrderType.EditValue = "全部";
            this.cbmOrderType.Location = new System.Drawing.Point(1010, 49);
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
            this.cbmOrderType.Size = new System.Drawing.Size(109, 20);
            toolTipTitleItem7.Text = "系统提示";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "普通订单 - 电商平台拉取或者线下导入的普通订单\r\n代收货款 - 本地线下导入的代收货款订单\r\n到付订单 - 本" +
    "地线下导入的到付订单\r\n优鲜送订单 - 本地线下导入的优鲜送订单";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.cbmOrderType.SuperTip = superToolTip7;
            this.cbmOrderType.TabIndex = 39;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(952, 52);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 38;
            this.labelControl2.Text = "订单类型:";
            // 
            // cbmOrderState
            // 
            this.cbmOrderState.EditValue = "全 部";
            this.cbmOrderState.Location = new System.Drawing.Point(645, 49);
            this.cbmOrderState.Name = "cbmOrderState";
            this.cbmOrderState.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmOrderState.Properties.Items.AddRange(new object[] {
            "全 部",
            "待付款",
            "已付款",
            "已发货",
            "已收货",
            "订单完成",
            "订单关闭",
            "其他"});
            this.cbmOrderState.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmOrderState.Size = new System.Drawing.Size(139, 20);
            this.cbmOrderState.TabIndex = 33;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(587, 52);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 14);
            this.labelControl7.TabIndex = 32;
            this.labelControl7.Text = "订单状态:";
            // 
            // cmbtemplateType
            // 
            this.cmbtemplateType.EditValue = "全部";
            this.cmbtemplateType.Location = new System.Drawing.Point(848, 49);
            this.cmbtemplateType.Name = "cmbtemplateType";
            this.cmbtemplateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbtemplateType.Properties.Items.AddRange(new object[] {
            "全部",
            "电子面单",
            "普通面单"});
            this.cmbtemplateType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbtemplateType.Size = new System.Drawing.Size(98, 20);
            this.cmbtemplateType.TabIndex = 31;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(790, 51);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 14);
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = "模板类型:";
            // 
            // cbmShop
            // 
            this.cbmShop.EditValue = "";
            this.cbmShop.Location = new System.Drawing.Point(645, 11);
            this.cbmShop.Name = "cbmShop";
            this.cbmShop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmShop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmShop.Size = new System.Drawing.Size(139, 20);
            this.cbmShop.TabIndex = 29;
            // 
            // cbmbusinessType
            // 
            this.cbmbusinessType.EditValue = "普通(无发件人)";
            this.cbmbusinessType.Location = new System.Drawing.Point(1010, 11);
            this.cbmbusinessType.Name = "cbmbusinessType";
            this.cbmbusinessType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmbusinessType.Properties.Items.AddRange(new object[] {
            "普通(无发件人)",
            "散客(有发件人)"});
            this.cbmbusinessType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmbusinessType.Size = new System.Drawing.Size(109, 20);
            toolTipTitleItem8.Text = "系统提示";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "普通 - 无发件人订单\r\n散客 - 有发件人订单";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.cbmbusinessType.SuperTip = superToolTip8;
            this.cbmbusinessType.TabIndex = 21;
            // 
            // lblExpress
            // 
            this.lblExpress.Location = new System.Drawing.Point(952, 13);
            this.lblExpress.Name = "lblExpress";
            this.lblExpress.Size = new System.Drawing.Size(52, 14);
            this.lblExpress.TabIndex = 20;
            this.lblExpress.Text = "是否散客:";
            // 
            // lblShop
            // 
            this.lblShop.Location = new System.Drawing.Point(588, 14);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(52, 14);
            this.lblShop.TabIndex = 28;
            this.lblShop.Text = "店      铺:";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(199, 46);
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
            this.checkEdit1.Location = new System.Drawing.Point(199, 10);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "订单号";
            this.checkEdit1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit1.Properties.RadioGroupIndex = 100;
            this.checkEdit1.Size = new System.Drawing.Size(62, 19);
            this.checkEdit1.TabIndex = 26;
            // 
            // cbmOrderSource
            // 
            this.cbmOrderSource.EditValue = "线下导入";
            this.cbmOrderSource.Location = new System.Drawing.Point(848, 11);
            this.cbmOrderSource.Name = "cbmOrderSource";
            this.cbmOrderSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbmOrderSource.Properties.Items.AddRange(new object[] {
            "线上订单",
            "线下导入"});
            this.cbmOrderSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbmOrderSource.Size = new System.Drawing.Size(98, 20);
            this.cbmOrderSource.TabIndex = 23;
            // 
            // lblOrderState
            // 
            this.lblOrderState.Location = new System.Drawing.Point(790, 13);
            this.lblOrderState.Name = "lblOrderState";
            this.lblOrderState.Size = new System.Drawing.Size(52, 14);
            this.lblOrderState.TabIndex = 22;
            this.lblOrderState.Text = "订单来源:";
            // 
            // txtOrders
            // 
            this.txtOrders.Location = new System.Drawing.Point(2, 6);
            this.txtOrders.Name = "txtOrders";
            this.txtOrders.Properties.NullValuePrompt = "请输入订单号(按Enter换行,最多500个)";
            this.txtOrders.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtOrders.Size = new System.Drawing.Size(191, 70);
            this.txtOrders.TabIndex = 0;
            // 
            // simpleButton1
            // 
            // 查询 stands in the button row, so it stays inside the window beside the query fields' last column
            this.simpleButton1.Location = new System.Drawing.Point(545, 3);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(77, 25);
            this.simpleButton1.TabIndex = 16;
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(402, 14);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "收件人姓名:";
            // 
            // txtStartData
            // 
            this.txtStartData.EditValue = null;
            this.txtStartData.Location = new System.Drawing.Point(259, 11);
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
            this.labelControl1.Location = new System.Drawing.Point(268, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "创建时间:";
            // 
            // txtEndData
            // 
            this.txtEndData.EditValue = null;
            this.txtEndData.Location = new System.Drawing.Point(259, 49);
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
            this.labelControl3.Location = new System.Drawing.Point(326, 33);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "至";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(402, 52);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(64, 14);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "收件人电话:";
            // 
            // txtRecName
            // 
            this.txtRecName.Location = new System.Drawing.Point(471, 11);
            this.txtRecName.Name = "txtRecName";
            this.txtRecName.Properties.NullValuePrompt = "请输入收件人姓名";
            this.txtRecName.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtRecName.Size = new System.Drawing.Size(111, 20);
            this.txtRecName.TabIndex = 8;
            // 
            // txtRecPhone
            // 
            this.txtRecPhone.Location = new System.Drawing.Point(472, 49);
            this.txtRecPhone.Name = "txtRecPhone";
            this.txtRecPhone.Properties.NullValuePrompt = "请输入收件人电话";
            this.txtRecPhone.Properties.NullValuePromptShowForEmptyValue = true;
            this.txtRecPhone.Size = new System.Drawing.Size(111, 20);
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
            this.btnRefreshBill.Glyph = ((System.Drawing.Image)(resources.GetObject("btnRefreshBill.Glyph")));
            this.btnRefreshBill.Id = 7;
            this.btnRefreshBill.Name = "btnRefreshBill";
            // 
            // FrmNewAlreadyOrderPrintData
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1209, 548);
            this.Controls.Add(this.panelControl2);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmNewAlreadyOrderPrintData";
            this.Text = "已打印订单";
            this.Load += new System.EventHandler(this.FrmNewAlreadyOrderPrintData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbOrderState)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbtemplateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmShop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmbusinessType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmOrderSource.Properties)).EndInit();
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

        private DevExpress.XtraGrid.GridControl cbOrderState;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBills;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tspCopyCellText;
        private System.Windows.Forms.ToolStripMenuItem AddOrderInfoByHostry;
        private System.Windows.Forms.ToolStripMenuItem addPrintOrder;
        private System.Windows.Forms.ToolStripMenuItem tspSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tspChooseUnBillCodeRecord;
        private System.Windows.Forms.ToolStripMenuItem tspUnSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tspOpenElecFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tspNotePad;
        private System.Windows.Forms.ToolStripMenuItem tspCalculator;
        private System.Windows.Forms.ToolStripMenuItem tspbtnSetFont;
        private System.Windows.Forms.ToolStripMenuItem tspCheckNetWork;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tspBuyPrinterFromJD;
        private System.Windows.Forms.ToolStripMenuItem tspBuyPrinterFromTaoBao;
        private System.Windows.Forms.ToolStripMenuItem tspBuyPrinterFromZtBest;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton btnDeleteOrder;
        private DevExpress.XtraEditors.SimpleButton btnSendOrder;
        private DevExpress.XtraEditors.SimpleButton btn_CXDY;
        private DevExpress.XtraEditors.SimpleButton btnExportAllExcel;
        private DevExpress.XtraEditors.SimpleButton btnExportSelectExcel;
        private CommonModule.UserControl.PageCtrl pageCtrl1;
        private CommonModule.UserControl.OrderDetailOnlyDisplay orderDetail1;
        private DevExpress.XtraEditors.ComboBoxEdit cbmOrderType;
        private DevExpress.XtraEditors.ComboBoxEdit cbmOrderState;
        private DevExpress.XtraEditors.ComboBoxEdit cmbtemplateType;
        private DevExpress.XtraEditors.ComboBoxEdit cbmShop;
        private DevExpress.XtraEditors.ComboBoxEdit cbmbusinessType;
        private DevExpress.XtraEditors.ComboBoxEdit cbmOrderSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblExpress;
        private DevExpress.XtraEditors.LabelControl lblShop;
        private DevExpress.XtraEditors.LabelControl lblOrderState;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.MemoEdit txtOrders;
        private DevExpress.XtraEditors.DateEdit txtStartData;
        private DevExpress.XtraEditors.DateEdit txtEndData;
        private DevExpress.XtraEditors.TextEdit txtRecName;
        private DevExpress.XtraEditors.TextEdit txtRecPhone;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl1;
        private DevExpress.XtraBars.BarButtonItem btnRefreshBill;
    }
}
