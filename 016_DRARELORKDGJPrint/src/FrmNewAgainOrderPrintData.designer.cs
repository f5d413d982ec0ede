using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;

namespace DRARELOR.KDGJPrint
{
    partial class FrmNewAgainOrderPrintData
    {
        /// <summary>
        /// 订单补打：查询条件(店铺、下单时间、订单号/运单号、收件人、类型、状态)、操作按钮、订单表格(右键菜单)、订单详情、分页
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelQuery = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.cbShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dtBeginTime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtEndTime = new DevExpress.XtraEditors.DateEdit();
            this.chkOrderCode = new DevExpress.XtraEditors.CheckEdit();
            this.chkAgentNo = new DevExpress.XtraEditors.CheckEdit();
            this.memoOrderCode = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtCustomerCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbBillType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCustomerType = new DevExpress.XtraEditors.LabelControl();
            this.cbCustomerType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.cbOrderSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cbShopCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblOrderState = new DevExpress.XtraEditors.LabelControl();
            this.cbNewOrderState = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPrintStatus = new DevExpress.XtraEditors.LabelControl();
            this.cbPrintStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.cbOrderState = new DevExpress.XtraGrid.GridControl();
            this.gridViewOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pageCtrl = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.orderDetailDisplay = new DRARELOR.KDGJPrint.CommonModule.UserControl.OrderDetailOnlyDisplay();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            this.SuspendLayout();
            // 
            // panelQuery: 店铺、下单时间、订单号/运单号、查询
            // 
            this.panelQuery.Controls.Add(this.labelControl6);
            this.panelQuery.Controls.Add(this.cbShop);
            this.panelQuery.Controls.Add(this.labelControl1);
            this.panelQuery.Controls.Add(this.dtBeginTime);
            this.panelQuery.Controls.Add(this.labelControl2);
            this.panelQuery.Controls.Add(this.dtEndTime);
            this.panelQuery.Controls.Add(this.chkOrderCode);
            this.panelQuery.Controls.Add(this.chkAgentNo);
            this.panelQuery.Controls.Add(this.memoOrderCode);
            this.panelQuery.Controls.Add(this.btnQuery);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuery.Size = new System.Drawing.Size(1100, 36);
            this.labelControl6.Location = new System.Drawing.Point(8, 10);
            this.labelControl6.Text = "店铺";
            this.cbShop.Location = new System.Drawing.Point(40, 6);
            this.cbShop.Size = new System.Drawing.Size(150, 20);
            this.labelControl1.Location = new System.Drawing.Point(200, 10);
            this.labelControl1.Text = "下单时间";
            this.dtBeginTime.Location = new System.Drawing.Point(256, 6);
            this.dtBeginTime.Size = new System.Drawing.Size(130, 20);
            this.dtBeginTime.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.dtBeginTime.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.labelControl2.Location = new System.Drawing.Point(392, 10);
            this.labelControl2.Text = "至";
            this.dtEndTime.Location = new System.Drawing.Point(410, 6);
            this.dtEndTime.Size = new System.Drawing.Size(130, 20);
            this.dtEndTime.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.dtEndTime.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.chkOrderCode.Location = new System.Drawing.Point(552, 7);
            this.chkOrderCode.Size = new System.Drawing.Size(64, 19);
            this.chkOrderCode.Text = "订单号";
            this.chkOrderCode.Checked = true;
            this.chkAgentNo.Location = new System.Drawing.Point(618, 7);
            this.chkAgentNo.Size = new System.Drawing.Size(64, 19);
            this.chkAgentNo.Text = "运单号";
            this.memoOrderCode.Location = new System.Drawing.Point(686, 4);
            this.memoOrderCode.Size = new System.Drawing.Size(220, 28);
            // 
            // panelControl1: 收件人、订单类型、客户类型、订单来源、店铺编号、订单状态、打印状态
            // 
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.txtCustomerName);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.txtCustomerCode);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.cbBillType);
            this.panelControl1.Controls.Add(this.lblCustomerType);
            this.panelControl1.Controls.Add(this.cbCustomerType);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.cbOrderSource);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.cbShopCode);
            this.panelControl1.Controls.Add(this.lblOrderState);
            this.panelControl1.Controls.Add(this.cbNewOrderState);
            this.panelControl1.Controls.Add(this.lblPrintStatus);
            this.panelControl1.Controls.Add(this.cbPrintStatus);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(1100, 34);
            this.labelControl3.Location = new System.Drawing.Point(8, 10);
            this.labelControl3.Text = "收件人";
            this.txtCustomerName.Location = new System.Drawing.Point(52, 6);
            this.txtCustomerName.Size = new System.Drawing.Size(70, 20);
            this.labelControl4.Location = new System.Drawing.Point(128, 10);
            this.labelControl4.Text = "电话";
            this.txtCustomerCode.Location = new System.Drawing.Point(158, 6);
            this.txtCustomerCode.Size = new System.Drawing.Size(90, 20);
            this.labelControl8.Location = new System.Drawing.Point(254, 10);
            this.labelControl8.Text = "订单类型";
            this.cbBillType.Location = new System.Drawing.Point(310, 6);
            this.cbBillType.Size = new System.Drawing.Size(70, 20);
            this.cbBillType.Properties.Items.AddRange(new object[] { "全部", "普通", "代收货款", "到付", "优鲜送" });
            this.cbBillType.SelectedIndex = 0;
            this.lblCustomerType.Location = new System.Drawing.Point(386, 10);
            this.lblCustomerType.Text = "客户类型";
            this.cbCustomerType.Location = new System.Drawing.Point(442, 6);
            this.cbCustomerType.Size = new System.Drawing.Size(55, 20);
            this.cbCustomerType.Properties.Items.AddRange(new object[] { "普通", "散客" });
            this.cbCustomerType.SelectedIndex = 0;
            this.labelControl5.Location = new System.Drawing.Point(503, 10);
            this.labelControl5.Text = "订单来源";
            this.cbOrderSource.Location = new System.Drawing.Point(559, 6);
            this.cbOrderSource.Size = new System.Drawing.Size(75, 20);
            this.cbOrderSource.Properties.Items.AddRange(new object[] { "线上订单", "线下导入" });
            this.cbOrderSource.SelectedIndex = 0;
            this.labelControl7.Location = new System.Drawing.Point(640, 10);
            this.labelControl7.Text = "店铺编号";
            this.cbShopCode.Location = new System.Drawing.Point(696, 6);
            this.cbShopCode.Size = new System.Drawing.Size(55, 20);
            this.cbShopCode.Properties.Items.AddRange(new object[] { "全部" });
            this.cbShopCode.SelectedIndex = 0;
            this.lblOrderState.Location = new System.Drawing.Point(757, 10);
            this.lblOrderState.Text = "订单状态";
            this.cbNewOrderState.Location = new System.Drawing.Point(813, 6);
            this.cbNewOrderState.Size = new System.Drawing.Size(70, 20);
            this.cbNewOrderState.Properties.Items.AddRange(new object[] { "全 部", "待付款", "已付款", "已发货", "已收货", "订单完成", "订单关闭", "其他" });
            this.cbNewOrderState.SelectedIndex = 0;
            this.lblPrintStatus.Location = new System.Drawing.Point(889, 10);
            this.lblPrintStatus.Text = "打印状态";
            this.cbPrintStatus.Location = new System.Drawing.Point(945, 6);
            this.cbPrintStatus.Size = new System.Drawing.Size(60, 20);
            this.cbPrintStatus.Properties.Items.AddRange(new object[] { "全部", "未打印", "待打印", "已打印" });
            this.cbPrintStatus.SelectedIndex = 0;
            this.btnQuery.Location = new System.Drawing.Point(914, 5);
            this.btnQuery.Size = new System.Drawing.Size(60, 24);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // panelControl4: 打印、补打、导出
            // 
            this.panelControl4.Controls.Add(this.simpleButton1);
            this.panelControl4.Controls.Add(this.simpleButton2);
            this.panelControl4.Controls.Add(this.simpleButton3);
            this.panelControl4.Controls.Add(this.simpleButton4);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Size = new System.Drawing.Size(1100, 32);
            this.simpleButton1.Location = new System.Drawing.Point(8, 4);
            this.simpleButton1.Size = new System.Drawing.Size(80, 24);
            this.simpleButton1.Text = "打印";
            this.simpleButton1.Click += new System.EventHandler(this.sbtnOK_Click);
            this.simpleButton2.Location = new System.Drawing.Point(96, 4);
            this.simpleButton2.Size = new System.Drawing.Size(80, 24);
            this.simpleButton2.Text = "补打";
            this.simpleButton2.Click += new System.EventHandler(this.btnPrint_Click);
            this.simpleButton3.Location = new System.Drawing.Point(184, 4);
            this.simpleButton3.Size = new System.Drawing.Size(80, 24);
            this.simpleButton3.Text = "导出";
            this.simpleButton3.Click += new System.EventHandler(this.btnExport_Click);
            this.simpleButton4.Location = new System.Drawing.Point(272, 4);
            this.simpleButton4.Size = new System.Drawing.Size(80, 24);
            this.simpleButton4.Text = "导出选中";
            this.simpleButton4.Click += new System.EventHandler(this.sbtnFind_Click);
            // 
            // panelControl2: 订单表格；panelControl5: 订单详情；panelControl3: 分页
            // 
            this.panelControl2.Controls.Add(this.cbOrderState);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbOrderState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbOrderState.MainView = this.gridViewOrder;
            this.cbOrderState.ContextMenuStrip = this.contextMenuStrip;
            this.cbOrderState.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewOrder });
            this.gridViewOrder.GridControl = this.cbOrderState;
            this.gridViewOrder.OptionsView.ShowFooter = true;
            this.gridViewOrder.OptionsView.ColumnAutoWidth = false;
            this.gridViewOrder.OptionsBehavior.Editable = false;
            this.gridViewOrder.OptionsSelection.MultiSelect = true;
            this.gridViewOrder.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewOrder.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.GridViewCustomDrawColumnHeader);
            this.gridViewOrder.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gridViewOrder.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridViewOrder.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            this.gridViewOrder.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridViewOrder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            this.gridViewOrder.Click += new System.EventHandler(this.SelectedChanged);
            this.panelControl5.Controls.Add(this.orderDetailDisplay);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl5.Size = new System.Drawing.Size(260, 400);
            this.orderDetailDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderDetailDisplay.CurrentAutoSize += new System.EventHandler(this.SbtnDetail_Show_Click);
            this.panelControl3.Controls.Add(this.pageCtrl);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Size = new System.Drawing.Size(1100, 28);
            this.pageCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageCtrl.PageSize = 500;
            this.pageCtrl.CurrentPageChange += new System.EventHandler(this.pageCtrl_PageChanged);
            // 
            // contextMenuStrip: 选择、复制、大头笔、字体、小工具
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripSeparator1, this.toolStripMenuItem3, this.toolStripMenuItem4,
                this.toolStripMenuItem5, this.toolStripSeparator2, this.toolStripMenuItem6, this.toolStripMenuItem7, this.toolStripMenuItem8,
                this.toolStripMenuItem9, this.toolStripSeparator3, this.toolStripMenuItem10, this.toolStripMenuItem11, this.toolStripSeparator4,
                this.toolStripMenuItem12 });
            this.toolStripMenuItem1.Text = "全部选中";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.tsbDataCheckAllData_Click);
            this.toolStripMenuItem2.Text = "取消选中";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.tsbDataUncheckAllData_Click);
            this.toolStripMenuItem3.Text = "复制单元格";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.tsbDataCopyCell_Click);
            this.toolStripMenuItem4.Text = "选中未获取大头笔的记录";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.tsbDataPrintingChoiceBigHeadBrush_Click);
            this.toolStripMenuItem5.Text = "字体设置";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.btnFontSet_Click);
            this.toolStripMenuItem6.Text = "打开面单文件夹";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.TspOpenElecFolderClick);
            this.toolStripMenuItem7.Text = "计算器";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.tspCalculator_Click);
            this.toolStripMenuItem8.Text = "记事本";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.TspNotePadClick);
            this.toolStripMenuItem9.Text = "检测网络";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.TspCheckNetWorkClick);
            this.toolStripMenuItem10.Text = "京东购买打印机";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.tspBuyPrinterFromJD_Click);
            this.toolStripMenuItem11.Text = "淘宝购买打印机";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.tspBuyPrinterFromTaoBao_Click);
            this.toolStripMenuItem12.Text = "购买耗材";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.tspBuyPrinterFromZtBest_Click);
            this.barButtonItem1.Caption = "清空";
            this.alertControl.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(this.alertControl_AlertClick);
            this.cbCustomerType.SelectedIndexChanged += new System.EventHandler(this.txt_CustOwerType_SelectedIndexChanged);
            // 
            // FrmNewAgainOrderPrintData
            // 
            this.ClientSize = new System.Drawing.Size(1100, 600);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl5);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelQuery);
            this.Name = "FrmNewAgainOrderPrintData";
            this.Text = "订单补打";
            this.Load += new System.EventHandler(this.FrmNewAgainOrderPrintData_Load);
            this.ResumeLayout(false);
        }

        private void InitGridColumns()
        {
            #region "初始化列"
            DataTable dtOrderState = GetPrintDataTable();
            gridViewOrder.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            gridViewOrder.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            cbOrderState.DataSource = dtOrderState;
            gridViewOrder.OptionsView.ShowGroupPanel = false;
            gridViewOrder.Columns["Id"].Visible = false;
            gridViewOrder.Columns["Id"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["Check"].Width = 22;
            gridViewOrder.Columns["Check"].OptionsColumn.AllowMove = false;
            gridViewOrder.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            gridViewOrder.Columns["Check"].OptionsColumn.AllowSize = false;
            gridViewOrder.Columns["Check"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["店铺名称"].SummaryItem.SummaryType = SummaryItemType.Count;
            gridViewOrder.Columns["店铺名称"].SummaryItem.DisplayFormat = "{0}";
            gridViewOrder.Columns["店铺名称"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["店铺名称"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridViewOrder.Columns["店铺名称"].Width = 120;
            gridViewOrder.Columns["店铺名称"].AppearanceCell.ForeColor = Color.Blue;
            gridViewOrder.Columns["订单号"].Width = 220;
            gridViewOrder.Columns["订单号"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["订单类型"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["订单类型"].Width = 80;
            gridViewOrder.Columns["商品信息"].Width = 160;
            gridViewOrder.Columns["运单号"].Width = 100;
            gridViewOrder.Columns["运单号"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["大头笔"].Width = 80;
            gridViewOrder.Columns["大头笔"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridViewOrder.Columns["大头笔"].AppearanceCell.ForeColor = Color.Blue;
            gridViewOrder.Columns["大头笔"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["打印状态"].Width = 60;
            gridViewOrder.Columns["打印状态"].AppearanceCell.ForeColor = Color.Green;
            gridViewOrder.Columns["打印状态"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["平台订单状态"].Width = 60;
            gridViewOrder.Columns["平台订单状态"].AppearanceCell.ForeColor = Color.Red;
            gridViewOrder.Columns["平台订单状态"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["买家昵称"].Width = 120;
            gridViewOrder.Columns["买家昵称"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            gridViewOrder.Columns["收件人姓名"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            gridViewOrder.Columns["收件人姓名"].Width = 80;
            gridViewOrder.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Blue;
            gridViewOrder.Columns["收件电话"].Width = 100;
            gridViewOrder.Columns["收件省份"].Width = 80;
            gridViewOrder.Columns["收件城市"].Width = 80;
            gridViewOrder.Columns["收件区县"].Width = 80;
            gridViewOrder.Columns["收件镇街"].Width = 80;
            gridViewOrder.Columns["收件人详细地址"].Width = 300;
            gridViewOrder.Columns["物流公司"].Width = 80;
            gridViewOrder.Columns["面单类型"].Width = 80;
            gridViewOrder.Columns["代收金额"].Width = 80;
            gridViewOrder.Columns["到付金额"].Width = 80;
            gridViewOrder.Columns["下单时间"].Width = 160;
            gridViewOrder.Columns["下单时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            gridViewOrder.Columns["付款时间"].Width = 160;
            gridViewOrder.Columns["付款时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            gridViewOrder.Columns["打印时间"].Width = 160;
            gridViewOrder.Columns["打印时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            gridViewOrder.Columns["买家备注"].Width = 100;
            gridViewOrder.Columns["发件人姓名"].Width = 80;
            gridViewOrder.Columns["发件电话"].Width = 100;
            gridViewOrder.Columns["发件省份"].Width = 80;
            gridViewOrder.Columns["发件城市"].Width = 80;
            gridViewOrder.Columns["发件区县"].Width = 80;
            gridViewOrder.Columns["发件镇街"].Width = 80;
            gridViewOrder.Columns["发件详细地址"].Width = 300;
            gridViewOrder.Columns["订单来源"].Width = 80;
            #endregion
        }
    }
}
