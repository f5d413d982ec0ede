namespace DRARELOR.KDGJPrint.CommonModule.SendMan
{
    public partial class FrmAddressBook
    {
        public FrmAddressBook()
        {
            InitializeComponent();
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
            this.btnRefreshSendMan = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtPerson = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtMobileNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtCompany = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.btnOKSendManSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearSendManSearch = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControlSendMan = new DevExpress.XtraGrid.GridControl();
            this.gridViewSendMan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SendManPageCtrl = new DRARELOR.KDGJPrint.CommonModule.UserControl.PageCtrl();
            this.SuspendLayout();
            // panelControl1：操作按钮
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Height = 36;
            this.panelControl1.Name = "panelControl1";
            DevExpress.XtraEditors.SimpleButton[] buttons = { this.simpleButton1, this.simpleButton2, this.simpleButton3, this.simpleButton4, this.simpleButton5, this.btnRefreshSendMan, this.simpleButton7, this.simpleButton6 };
            string[] captions = { "新增", "修改", "删除", "导入", "导出", "刷新", "发件人信息", "确定" };
            string[] names = { "simpleButton1", "simpleButton2", "simpleButton3", "simpleButton4", "simpleButton5", "btnRefreshSendMan", "simpleButton7", "simpleButton6" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Text = captions[i];
                buttons[i].Location = new System.Drawing.Point(6 + i * 92, 6);
                buttons[i].Size = new System.Drawing.Size(86, 24);
                this.panelControl1.Controls.Add(buttons[i]);
            }
            this.simpleButton1.Click += new System.EventHandler(this.btnAdd_Click);
            this.simpleButton2.Click += new System.EventHandler(this.btnEdit_Click);
            this.simpleButton3.Click += new System.EventHandler(this.btnSendManRecDelete_Click);
            this.simpleButton4.Click += new System.EventHandler(this.btnImportExcel_Click);
            this.simpleButton5.Click += new System.EventHandler(this.btnExport_Click);
            this.btnRefreshSendMan.Click += new System.EventHandler(this.btnRefreshSendMan_Click);
            this.simpleButton7.Click += new System.EventHandler(this.lnkSendMan_Click);
            this.simpleButton6.Click += new System.EventHandler(this.btnOk_Click);
            // panelControl2：查询条件
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Height = 36;
            this.panelControl2.Name = "panelControl2";
            DevExpress.XtraEditors.LabelControl[] labels = { this.labelControl1, this.labelControl2, this.labelControl3, this.labelControl4 };
            DevExpress.XtraEditors.TextEdit[] edits = { this.txtPerson, this.txtMobileNum, this.txtCompany, this.txtAddress };
            string[] labelTexts = { "姓名:", "手机:", "单位:", "地址:" };
            string[] editNames = { "txtPerson", "txtMobileNum", "txtCompany", "txtAddress" };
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
            this.btnOKSendManSearch.Name = "btnOKSendManSearch";
            this.btnOKSendManSearch.Text = "查询";
            this.btnOKSendManSearch.Location = new System.Drawing.Point(606, 6);
            this.btnOKSendManSearch.Size = new System.Drawing.Size(70, 24);
            this.btnOKSendManSearch.Click += new System.EventHandler(this.btnOKSendManSearch_Click);
            this.btnClearSendManSearch.Name = "btnClearSendManSearch";
            this.btnClearSendManSearch.Text = "清空";
            this.btnClearSendManSearch.Location = new System.Drawing.Point(682, 6);
            this.btnClearSendManSearch.Size = new System.Drawing.Size(70, 24);
            this.btnClearSendManSearch.Click += new System.EventHandler(this.btnClearSendManSearch_Click);
            this.panelControl2.Controls.Add(this.btnOKSendManSearch);
            this.panelControl2.Controls.Add(this.btnClearSendManSearch);
            // panelControl3：地址簿列表
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Name = "panelControl3";
            this.gridControlSendMan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSendMan.MainView = this.gridViewSendMan;
            this.gridControlSendMan.Name = "gridControlSendMan";
            this.gridControlSendMan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewSendMan });
            this.gridViewSendMan.GridControl = this.gridControlSendMan;
            this.gridViewSendMan.Name = "gridViewSendMan";
            this.gridViewSendMan.OptionsView.ShowGroupPanel = false;
            this.gridViewSendMan.OptionsView.ShowFooter = true;
            this.gridViewSendMan.OptionsSelection.MultiSelect = true;
            this.gridViewSendMan.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewSendMan_RowCellStyle);
            this.gridViewSendMan.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewSendMan_CustomDrawRowIndicator);
            this.gridViewSendMan.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewSendMan_CustomDrawColumnHeader);
            this.gridViewSendMan.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewAddressBook_ValidatingEditor);
            this.gridViewSendMan.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewAddressBook_MouseDown);
            this.gridViewSendMan.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewAddressBook_SelectionChanged);
            this.gridViewSendMan.DoubleClick += new System.EventHandler(this.gvSendMan_DoubleClick);
            this.panelControl3.Controls.Add(this.gridControlSendMan);
            // SendManPageCtrl：分页
            this.SendManPageCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SendManPageCtrl.Height = 30;
            this.SendManPageCtrl.Name = "SendManPageCtrl";
            // FrmAddressBook
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.SendManPageCtrl);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "FrmAddressBook";
            this.Text = "地址簿";
            this.Load += new System.EventHandler(this.FrmAddressBook_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加载：查询全部地址簿记录
        /// </summary>
        private void FrmAddressBook_Load(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(Chooses))
            {
                this.Text = Chooses;
            }
            cmdStr = " 1=1 ";
            dbParameters = new System.Data.IDbDataParameter[0];
            SendManDataBind();
        }
    }
}
