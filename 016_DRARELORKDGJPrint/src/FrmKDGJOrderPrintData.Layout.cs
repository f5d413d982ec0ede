namespace DRARELOR.KDGJPrint
{
    partial class FrmKDGJOrderPrintData
    {
        /// <summary>
        /// 订单打印：查询条件、工具栏、表格、分页和进度(各部分所用的控件)
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.cmbStoreName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboLink = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridViewBillsConstrl = new DevExpress.XtraGrid.GridControl();
            this.gridViewBills = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pageCtrl1 = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.Add(this.bar2);
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1, this.barButtonItem2, this.barSubItem1, this.barButtonItem3, this.barButtonItem4,
            this.barButtonItem5, this.barButtonItem6, this.barButtonItem7, this.barButtonItem8});
            // 
            // bar2
            // 
            this.bar2.BarName = "Tools";
            this.bar2.Text = "Tools";
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.ItemLinks.Add(this.barButtonItem1);
            this.bar2.ItemLinks.Add(this.barButtonItem2);
            this.bar2.ItemLinks.Add(this.barSubItem1);
            // 
            // bar items
            // 
            this.barButtonItem1.Caption = "打印";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintOrder_ItemClick);
            this.barButtonItem2.Caption = "发货";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ToolStripButtonSend_Click);
            this.barSubItem1.Caption = "导出";
            this.barSubItem1.AddItems(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem3, this.barButtonItem4, this.barButtonItem5, this.barButtonItem6, this.barButtonItem7, this.barButtonItem8});
            this.barButtonItem3.Caption = "导出Excel(xls)";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.xls_Click);
            this.barButtonItem4.Caption = "导出Excel(xlsx)";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.xlsx_Click);
            this.barButtonItem5.Caption = "导出CSV";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CVS_Click);
            this.barButtonItem6.Caption = "导出HTML";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miExportToHTML_Click);
            this.barButtonItem7.Caption = "导出Word";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemExportToWord_Click);
            this.barButtonItem8.Caption = "导出PDF";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemExportToPdf_Click);
            // 
            // barDockControls
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // panelControl1: 查询条件
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.memoEdit1);
            this.panelControl1.Controls.Add(this.checkEdit1);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.dateEdit1);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.dateEdit2);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.comboBoxEdit1);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.cmbStoreName);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.textEdit1);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.textEdit2);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.comboLink);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(1000, 76);
            this.labelControl1.Location = new System.Drawing.Point(8, 10);
            this.labelControl1.Text = "订单号";
            this.memoEdit1.Location = new System.Drawing.Point(56, 6);
            this.memoEdit1.Size = new System.Drawing.Size(150, 64);
            this.checkEdit1.Location = new System.Drawing.Point(212, 50);
            this.checkEdit1.Properties.Caption = "按订单号";
            this.checkEdit1.Checked = true;
            this.checkEdit1.Size = new System.Drawing.Size(80, 20);
            this.labelControl2.Location = new System.Drawing.Point(216, 10);
            this.labelControl2.Text = "下单时间";
            this.dateEdit1.Location = new System.Drawing.Point(276, 6);
            this.dateEdit1.Size = new System.Drawing.Size(110, 20);
            this.labelControl3.Location = new System.Drawing.Point(392, 10);
            this.labelControl3.Text = "至";
            this.dateEdit2.Location = new System.Drawing.Point(412, 6);
            this.dateEdit2.Size = new System.Drawing.Size(110, 20);
            this.labelControl8.Location = new System.Drawing.Point(532, 10);
            this.labelControl8.Text = "打印状态";
            this.comboBoxEdit1.Location = new System.Drawing.Point(592, 6);
            this.comboBoxEdit1.Size = new System.Drawing.Size(110, 20);
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] { "未打印", "已打印,未发货", "已打印,已发货" });
            this.labelControl9.Location = new System.Drawing.Point(712, 10);
            this.labelControl9.Text = "授权平台";
            this.cmbStoreName.Location = new System.Drawing.Point(772, 6);
            this.cmbStoreName.Size = new System.Drawing.Size(140, 20);
            this.labelControl4.Location = new System.Drawing.Point(300, 44);
            this.labelControl4.Text = "收件人";
            this.textEdit1.Location = new System.Drawing.Point(350, 40);
            this.textEdit1.Size = new System.Drawing.Size(110, 20);
            this.labelControl5.Location = new System.Drawing.Point(470, 44);
            this.labelControl5.Text = "收件电话";
            this.textEdit2.Location = new System.Drawing.Point(530, 40);
            this.textEdit2.Size = new System.Drawing.Size(110, 20);
            this.labelControl6.Location = new System.Drawing.Point(650, 44);
            this.labelControl6.Text = "转单";
            this.comboLink.Location = new System.Drawing.Point(690, 40);
            this.comboLink.Size = new System.Drawing.Size(110, 20);
            this.simpleButton1.Location = new System.Drawing.Point(920, 4);
            this.simpleButton1.Size = new System.Drawing.Size(60, 24);
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.btnQuery_Click);
            this.simpleButton2.Location = new System.Drawing.Point(920, 38);
            this.simpleButton2.Size = new System.Drawing.Size(70, 24);
            this.simpleButton2.Text = "返回顶部";
            this.simpleButton2.Visible = false;
            this.simpleButton2.Click += new System.EventHandler(this.btnRoll_Click);
            // 
            // panelControl2: 表格
            // 
            this.panelControl2.Controls.Add(this.gridViewBillsConstrl);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewBillsConstrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewBillsConstrl.MainView = this.gridViewBills;
            this.gridViewBillsConstrl.ContextMenuStrip = this.contextMenuStrip1;
            this.gridViewBillsConstrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewBills });
            this.gridViewBills.GridControl = this.gridViewBillsConstrl;
            this.gridViewBills.OptionsView.ShowFooter = true;
            this.gridViewBills.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.HuanGsGridView_CustomDrawColumnHeader);
            this.gridViewBills.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewBillConstrl_CustomDrawRowIndicator);
            this.gridViewBills.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewBillConstrl_RowCellStyle);
            this.gridViewBills.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            this.gridViewBills.ColumnFilterChanged += new System.EventHandler(this.gridView1_ColumnFilterChanged);
            this.gridViewBills.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewBillConstrl_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripSeparator1, this.toolStripMenuItem3,
            this.toolStripMenuItem4, this.toolStripMenuItem5, this.toolStripMenuItem6});
            this.toolStripMenuItem1.Text = "全选";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.btnCheckAll_Click);
            this.toolStripMenuItem2.Text = "取消全选";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.btnUnCheckAll_Click);
            this.toolStripMenuItem3.Text = "复制";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.miCopyCellValue_Click);
            this.toolStripMenuItem4.Text = "选中大头笔为空的订单";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.btnFilterBigPen_Click);
            this.toolStripMenuItem5.Text = "清空查询条件";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.clearQueryCondition);
            this.toolStripMenuItem6.Text = "设置字体";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.btnFontSet_Click);
            // 
            // panelControl3: 分页、进度
            // 
            this.panelControl3.Controls.Add(this.pageCtrl1);
            this.panelControl3.Controls.Add(this.progressBar1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Size = new System.Drawing.Size(1000, 30);
            this.pageCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.progressBar1.Size = new System.Drawing.Size(200, 30);
            // 
            // FrmKDGJOrderPrintData
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmKDGJOrderPrintData";
            this.Text = "订单打印";
            this.Load += new System.EventHandler(this.FrmKDGJOrderPrintData_Load);
            this.ResumeLayout(false);
        }
    }
}
