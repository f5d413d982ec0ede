namespace DRARELOR.KDGJPrint
{
    public partial class FrmAddressBookMan
    {
        public FrmAddressBookMan()
        {
            InitializeComponent();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefreshSendMan = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pageCtrl = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.SuspendLayout();
            // panelControl1：操作按钮
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Height = 36;
            this.panelControl1.Name = "panelControl1";
            DevExpress.XtraEditors.SimpleButton[] buttons = { this.simpleButton1, this.simpleButton2, this.simpleButton3, this.simpleButton4, this.simpleButton5, this.simpleButton6, this.simpleButton7, this.simpleButton8, this.simpleButton9, this.btnRefreshSendMan };
            string[] captions = { "新增", "修改", "删除", "导入", "导出", "上传地址簿", "下单", "发件人信息", "刷新", "刷新寄件人" };
            string[] names = { "simpleButton1", "simpleButton2", "simpleButton3", "simpleButton4", "simpleButton5", "simpleButton6", "simpleButton7", "simpleButton8", "simpleButton9", "btnRefreshSendMan" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Text = captions[i];
                buttons[i].Location = new System.Drawing.Point(6 + i * 92, 6);
                buttons[i].Size = new System.Drawing.Size(86, 24);
                this.panelControl1.Controls.Add(buttons[i]);
            }
            this.simpleButton1.Click += new System.EventHandler(this.btnCreateNew_Click);
            this.simpleButton2.Click += new System.EventHandler(this.btnEdit_Click);
            this.simpleButton3.Click += new System.EventHandler(this.btnDelete_Click);
            this.simpleButton4.Click += new System.EventHandler(this.btnImport_Click);
            this.simpleButton5.Click += new System.EventHandler(this.btnExport_Click);
            this.simpleButton6.Click += new System.EventHandler(this.btn_UpDownDataInfo_Click);
            this.simpleButton7.Click += new System.EventHandler(this.btnAddOrder_Click);
            this.simpleButton8.Click += new System.EventHandler(this.btnSendInfo_Click);
            this.simpleButton9.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefreshSendMan.Click += new System.EventHandler(this.btnRefreshSendMan_Click);
            this.progressBar.Name = "progressBar";
            this.progressBar.Location = new System.Drawing.Point(6 + buttons.Length * 92, 10);
            this.progressBar.Size = new System.Drawing.Size(120, 16);
            this.panelControl1.Controls.Add(this.progressBar);
            // panelControl2：查询条件
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Height = 36;
            this.panelControl2.Name = "panelControl2";
            DevExpress.XtraEditors.LabelControl[] labels = { this.labelControl1, this.labelControl2, this.labelControl3, this.labelControl4 };
            DevExpress.XtraEditors.TextEdit[] edits = { this.txtName, this.txtMobile, this.txtCompany, this.txtAddress };
            string[] labelTexts = { "姓名:", "手机:", "单位:", "地址:" };
            string[] editNames = { "txtName", "txtMobile", "txtCompany", "txtAddress" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Name = "labelControl" + (i + 1);
                labels[i].Text = labelTexts[i];
                labels[i].Location = new System.Drawing.Point(6 + i * 150, 10);
                labels[i].Size = new System.Drawing.Size(36, 16);
                edits[i].Name = editNames[i];
                edits[i].Location = new System.Drawing.Point(44 + i * 150, 7);
                edits[i].Size = new System.Drawing.Size(100, 22);
                this.panelControl2.Controls.Add(labels[i]);
                this.panelControl2.Controls.Add(edits[i]);
            }
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "查询";
            this.btnSearch.Location = new System.Drawing.Point(606, 6);
            this.btnSearch.Size = new System.Drawing.Size(70, 24);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnReset.Name = "btnReset";
            this.btnReset.Text = "重置";
            this.btnReset.Location = new System.Drawing.Point(682, 6);
            this.btnReset.Size = new System.Drawing.Size(70, 24);
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.panelControl2.Controls.Add(this.btnSearch);
            this.panelControl2.Controls.Add(this.btnReset);
            // panelControl3：地址簿列表
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Name = "panelControl3";
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            this.gridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
            this.gridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gv_CustomDrawRowIndicator);
            this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gvUserLogistics_ValidatingEditor);
            this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvUserLogistics_MouseUp);
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvUserLogistics_SelectionChanged);
            this.panelControl3.Controls.Add(this.gridControl);
            // pageCtrl：分页
            this.pageCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageCtrl.Height = 30;
            this.pageCtrl.Name = "pageCtrl";
            // FrmAddressBookMan
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.pageCtrl);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmAddressBookMan";
            this.Text = "联系人";
            this.Load += new System.EventHandler(this.FrmAddressBookMan_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加载：查询全部地址簿记录
        /// </summary>
        private void FrmAddressBookMan_Load(object sender, System.EventArgs e)
        {
            cmdStr = " 1=1 ";
            dbParameters = new System.Data.IDbDataParameter[0];
            SendManDataBind();
        }
    }
}
