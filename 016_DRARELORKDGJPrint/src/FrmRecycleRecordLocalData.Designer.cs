namespace DRARELOR.KDGJPrint
{
    partial class FrmRecycleRecordLocalData
    {
        public FrmRecycleRecordLocalData()
        {
            InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        /// <summary>
        /// 回收站：工具栏(恢复、彻底删除、导出)、查询条件(店铺、订单来源、时间)、表格、分页
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit2 = new DevExpress.XtraEditors.DateEdit();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControlBills = new DevExpress.XtraGrid.GridControl();
            this.gridViewBills = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.uc_pageCtrl = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.alertControl = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.alertControl3 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.Add(this.bar2);
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem7, this.barButtonItem8, this.barButtonItem9 });
            this.bar2.BarName = "Tools";
            this.bar2.Text = "Tools";
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.ItemLinks.Add(this.barButtonItem7);
            this.bar2.ItemLinks.Add(this.barButtonItem8);
            this.bar2.ItemLinks.Add(this.barButtonItem9);
            this.barButtonItem7.Caption = "恢复";
            this.barButtonItem7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRestore_ItemClick);
            this.barButtonItem8.Caption = "彻底删除";
            this.barButtonItem8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelete_ItemClick);
            this.barButtonItem9.Caption = "导出Excel";
            this.barButtonItem9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarExportExcel_ItemClick);
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // panelControl1: 查询条件
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.comboBoxEdit1);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.comboBoxEdit2);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Controls.Add(this.dateEdit1);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Controls.Add(this.dateEdit2);
            this.panelControl1.Controls.Add(this.btnQuery);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Size = new System.Drawing.Size(1000, 36);
            this.labelControl1.Location = new System.Drawing.Point(8, 10);
            this.labelControl1.Text = "店铺";
            this.comboBoxEdit1.Location = new System.Drawing.Point(44, 6);
            this.comboBoxEdit1.Size = new System.Drawing.Size(160, 20);
            this.labelControl2.Location = new System.Drawing.Point(214, 10);
            this.labelControl2.Text = "订单来源";
            this.comboBoxEdit2.Location = new System.Drawing.Point(270, 6);
            this.comboBoxEdit2.Size = new System.Drawing.Size(70, 20);
            this.comboBoxEdit2.Properties.Items.AddRange(new object[] { "线上", "线下" });
            this.comboBoxEdit2.SelectedIndex = 0;
            this.labelControl16.Location = new System.Drawing.Point(350, 10);
            this.labelControl16.Text = "创建时间";
            this.dateEdit1.Location = new System.Drawing.Point(406, 6);
            this.dateEdit1.Size = new System.Drawing.Size(130, 20);
            this.dateEdit1.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.dateEdit1.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.labelControl15.Location = new System.Drawing.Point(542, 10);
            this.labelControl15.Text = "至";
            this.dateEdit2.Location = new System.Drawing.Point(562, 6);
            this.dateEdit2.Size = new System.Drawing.Size(130, 20);
            this.dateEdit2.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.dateEdit2.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.btnQuery.Location = new System.Drawing.Point(702, 4);
            this.btnQuery.Size = new System.Drawing.Size(60, 24);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.SimpleButtonQuery_Click);
            // 
            // panelControl2: 表格、分页
            // 
            this.panelControl2.Controls.Add(this.gridControlBills);
            this.panelControl2.Controls.Add(this.uc_pageCtrl);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBills.MainView = this.gridViewBills;
            this.gridControlBills.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewBills });
            this.gridViewBills.GridControl = this.gridControlBills;
            this.gridViewBills.OptionsView.ShowFooter = true;
            this.gridViewBills.OptionsBehavior.Editable = false;
            this.gridViewBills.OptionsSelection.MultiSelect = true;
            this.gridViewBills.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewBills.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.GridView_CustomDrawColumnHeader);
            this.gridViewBills.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.GridView_CustomDrawRowIndicator);
            this.gridViewBills.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridView_MouseDown);
            this.gridViewBills.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.GridView_SelectionChanged);
            this.uc_pageCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uc_pageCtrl.PageSize = 500;
            this.uc_pageCtrl.Size = new System.Drawing.Size(1000, 26);
            this.alertControl.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveHorizontal;
            // 
            // FrmRecycleRecordLocalData
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "FrmRecycleRecordLocalData";
            this.Text = "回收站";
            this.Activated += new System.EventHandler(this.FrmRecycleRecordLocalData_Activated);
            this.ResumeLayout(false);
        }
    }
}
