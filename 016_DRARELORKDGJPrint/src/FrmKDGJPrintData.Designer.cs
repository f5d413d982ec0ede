namespace DRARELOR.KDGJPrint
{
    partial class FrmKDGJPrintData
    {
        private DevExpress.XtraEditors.SimpleButton btnReturnTop;

        /// <summary>
        /// 打印数据列表：查询条件、工具栏、表格、分页和进度
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barTools = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem21 = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.btnReturnTop = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControlBills = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pageCtrl = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.Add(this.barTools);
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4, this.barButtonItem5,
            this.barButtonItem6, this.barButtonItem7, this.barButtonItem8, this.barButtonItem9, this.barButtonItem10,
            this.barButtonItem11, this.barSubItem1, this.barButtonItem12, this.barButtonItem13, this.barButtonItem14,
            this.barButtonItem15, this.barButtonItem16, this.barButtonItem17, this.barButtonItem18, this.barButtonItem19,
            this.barButtonItem20, this.barButtonItem21});
            // 
            // barTools
            // 
            this.barTools.BarName = "Tools";
            this.barTools.Text = "Tools";
            this.barTools.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTools.ItemLinks.Add(this.barButtonItem1);
            this.barTools.ItemLinks.Add(this.barButtonItem2);
            this.barTools.ItemLinks.Add(this.barButtonItem3);
            this.barTools.ItemLinks.Add(this.barButtonItem4);
            this.barTools.ItemLinks.Add(this.barButtonItem5);
            this.barTools.ItemLinks.Add(this.barButtonItem6);
            this.barTools.ItemLinks.Add(this.barButtonItem19);
            this.barTools.ItemLinks.Add(this.barButtonItem7);
            this.barTools.ItemLinks.Add(this.barButtonItem8);
            this.barTools.ItemLinks.Add(this.barButtonItem9);
            this.barTools.ItemLinks.Add(this.barButtonItem10);
            this.barTools.ItemLinks.Add(this.barButtonItem21);
            this.barTools.ItemLinks.Add(this.barButtonItem11);
            this.barTools.ItemLinks.Add(this.barSubItem1);
            this.barTools.ItemLinks.Add(this.barButtonItem20);
            // 
            // bar items
            // 
            this.barButtonItem1.Caption = "新增";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddBill_ItemClick);
            this.barButtonItem2.Caption = "编辑";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEditBill_ItemClick);
            this.barButtonItem3.Caption = "删除";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btbDel_Click8);
            this.barButtonItem4.Caption = "刷新";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_Click1);
            this.barButtonItem5.Caption = "打印";
            this.barButtonItem5.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BatchLoad_Click);
            this.barButtonItem6.Caption = "打印预览";
            this.barButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintPreview_ItemClick);
            this.barButtonItem7.Caption = "合单";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMergeBill_ItemClick);
            this.barButtonItem8.Caption = "网点编码";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBranchCode_ItemClick);
            this.barButtonItem9.Caption = "上传";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpload_ItemClick);
            this.barButtonItem10.Caption = "导入";
            this.barButtonItem10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportBill_ItemClick1);
            this.barButtonItem11.Caption = "下载导入模板";
            this.barButtonItem11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DownloadExcelTemple_ItemClick2);
            this.barSubItem1.Caption = "导出";
            this.barSubItem1.AddItems(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem12, this.barButtonItem13, this.barButtonItem14, this.barButtonItem15,
            this.barButtonItem16, this.barButtonItem17, this.barButtonItem18});
            this.barButtonItem12.Caption = "导出Excel";
            this.barButtonItem12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportXls_ItemClick);
            this.barButtonItem13.Caption = "导出选中";
            this.barButtonItem13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExperot_ItemClick);
            this.barButtonItem14.Caption = "导出全部";
            this.barButtonItem14.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportAll_ItemClick);
            this.barButtonItem15.Caption = "导出CSV";
            this.barButtonItem15.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportFileCsv_ItemClick);
            this.barButtonItem16.Caption = "导出Html";
            this.barButtonItem16.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportHtml_ItemClick);
            this.barButtonItem17.Caption = "导出Word";
            this.barButtonItem17.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportWord_ItemClick);
            this.barButtonItem18.Caption = "导出Pdf";
            this.barButtonItem18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportPdf_ItemClick);
            this.barButtonItem19.Caption = "线上打印";
            this.barButtonItem19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOnlinePrint_ItemClick);
            this.barButtonItem20.Caption = "打印记录";
            this.barButtonItem20.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barPrintSetting_ItemClick);
            this.barButtonItem21.Caption = "导入本地Excel";
            this.barButtonItem21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.retrunExcelButton_ItemClick);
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
            this.panelControl1.Controls.Add(this.memoEdit);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.dateEdit1);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.dateEdit2);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.textEdit1);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.textEdit2);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.textEdit3);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.textEdit4);
            this.panelControl1.Controls.Add(this.checkEdit);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.simpleButton2);
            this.panelControl1.Controls.Add(this.simpleButton3);
            this.panelControl1.Controls.Add(this.btnReturnTop);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(1000, 76);
            this.labelControl1.Location = new System.Drawing.Point(8, 10);
            this.labelControl1.Text = "订单号";
            this.memoEdit.Location = new System.Drawing.Point(56, 6);
            this.memoEdit.Size = new System.Drawing.Size(150, 64);
            this.memoEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BarCode2D_KeyPress);
            this.labelControl2.Location = new System.Drawing.Point(216, 10);
            this.labelControl2.Text = "创建时间";
            this.dateEdit1.Location = new System.Drawing.Point(276, 6);
            this.dateEdit1.Size = new System.Drawing.Size(110, 20);
            this.dateEdit1.Properties.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.dateEdit_ParseEditValue);
            this.labelControl3.Location = new System.Drawing.Point(392, 10);
            this.labelControl3.Text = "至";
            this.dateEdit2.Location = new System.Drawing.Point(412, 6);
            this.dateEdit2.Size = new System.Drawing.Size(110, 20);
            this.dateEdit2.Properties.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.dateEdit_ParseEditValue);
            this.labelControl4.Location = new System.Drawing.Point(216, 44);
            this.labelControl4.Text = "收件人";
            this.textEdit1.Location = new System.Drawing.Point(276, 40);
            this.textEdit1.Size = new System.Drawing.Size(110, 20);
            this.labelControl5.Location = new System.Drawing.Point(392, 44);
            this.labelControl5.Text = "收件电话";
            this.textEdit2.Location = new System.Drawing.Point(452, 40);
            this.textEdit2.Size = new System.Drawing.Size(110, 20);
            this.labelControl6.Location = new System.Drawing.Point(568, 44);
            this.labelControl6.Text = "发件人";
            this.textEdit3.Location = new System.Drawing.Point(620, 40);
            this.textEdit3.Size = new System.Drawing.Size(110, 20);
            this.labelControl7.Location = new System.Drawing.Point(736, 44);
            this.labelControl7.Text = "发件电话";
            this.textEdit4.Location = new System.Drawing.Point(796, 40);
            this.textEdit4.Size = new System.Drawing.Size(110, 20);
            this.checkEdit.Location = new System.Drawing.Point(540, 6);
            this.checkEdit.Properties.Caption = "扫描打印";
            this.checkEdit.Size = new System.Drawing.Size(80, 20);
            this.simpleButton1.Location = new System.Drawing.Point(630, 4);
            this.simpleButton1.Size = new System.Drawing.Size(60, 24);
            this.simpleButton1.Text = "查询";
            this.simpleButton1.Click += new System.EventHandler(this.btnQuery_Click);
            this.simpleButton2.Location = new System.Drawing.Point(696, 4);
            this.simpleButton2.Size = new System.Drawing.Size(70, 24);
            this.simpleButton2.Text = "清空单号";
            this.simpleButton2.Click += new System.EventHandler(this.btnClearBillCode_Click);
            this.simpleButton3.Location = new System.Drawing.Point(772, 4);
            this.simpleButton3.Size = new System.Drawing.Size(70, 24);
            this.simpleButton3.Text = "清空条件";
            this.simpleButton3.Click += new System.EventHandler(this.btnClearData_Click);
            this.btnReturnTop.Location = new System.Drawing.Point(848, 4);
            this.btnReturnTop.Size = new System.Drawing.Size(70, 24);
            this.btnReturnTop.Text = "返回顶部";
            this.btnReturnTop.Visible = false;
            this.btnReturnTop.Click += new System.EventHandler(this.btnReturnTop_Click);
            // 
            // panelControl2: 表格
            // 
            this.panelControl2.Controls.Add(this.gridControlBills);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBills.MainView = this.gridView;
            this.gridControlBills.ContextMenuStrip = this.contextMenuStrip;
            this.gridControlBills.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            this.gridView.GridControl = this.gridControlBills;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView1_ColumnHeaderCustomDrawEvent);
            this.gridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_RowIndicatorCustomDrawEvent);
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_PrintData_CustomColumnDisplayText);
            this.gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridView.TopRowChanged += new System.EventHandler(this.ShowReturnButton);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1, this.toolStripMenuItem2, this.toolStripSeparator1, this.toolStripMenuItem3,
            this.toolStripMenuItem4, this.toolStripMenuItem5, this.toolStripMenuItem6});
            this.toolStripMenuItem1.Text = "全选";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.selectAll_Click);
            this.toolStripMenuItem2.Text = "取消全选";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.CanelAll_Click);
            this.toolStripMenuItem3.Text = "复制";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.copyCellValue_Click);
            this.toolStripMenuItem4.Text = "更新发件省市区";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.updateLocation_Click);
            this.toolStripMenuItem5.Text = "保存为发件人";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.SendUser_Click);
            this.toolStripMenuItem6.Text = "设置字体";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // panelControl3: 分页、进度
            // 
            this.panelControl3.Controls.Add(this.pageCtrl);
            this.panelControl3.Controls.Add(this.progressBar);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Size = new System.Drawing.Size(1000, 30);
            this.pageCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageCtrl.CurrentPageChange += new System.EventHandler(this.button_Click);
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.progressBar.Size = new System.Drawing.Size(200, 30);
            this.timer.Interval = 1000;
            // 
            // FrmKDGJPrintData
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmKDGJPrintData";
            this.Text = "打印数据";
            this.ResumeLayout(false);
        }
    }
}
