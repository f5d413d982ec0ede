namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    partial class FrmImportCodOrdersExcle
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbStore = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblStoreTip = new System.Windows.Forms.Label();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.chkSelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.marqueeProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.label3 = new System.Windows.Forms.Label();
            this.gridControlImportExcel = new DevExpress.XtraGrid.GridControl();
            this.gridViewImportExcel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.WaitForm), true, true);
            this.panelControl.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl: shop, file, template link and options
            // 
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl.Height = 130;
            this.panelControl.Controls.Add(this.labelControl3);
            this.panelControl.Controls.Add(this.cmbStore);
            this.panelControl.Controls.Add(this.lblStoreTip);
            this.panelControl.Controls.Add(this.labelControl4);
            this.panelControl.Controls.Add(this.txtFilePath);
            this.panelControl.Controls.Add(this.btnSelectFile);
            this.panelControl.Controls.Add(this.labelControl1);
            this.panelControl.Controls.Add(this.labelControl2);
            this.panelControl.Controls.Add(this.groupControl);
            this.labelControl3.Location = new System.Drawing.Point(12, 15);
            this.labelControl3.Text = "店铺：";
            this.cmbStore.Location = new System.Drawing.Point(90, 12);
            this.cmbStore.Size = new System.Drawing.Size(220, 21);
            this.lblStoreTip.Location = new System.Drawing.Point(320, 15);
            this.lblStoreTip.AutoSize = true;
            this.lblStoreTip.ForeColor = System.Drawing.Color.Red;
            this.lblStoreTip.Visible = false;
            this.labelControl4.Location = new System.Drawing.Point(12, 48);
            this.labelControl4.Text = "Excel文件：";
            this.txtFilePath.Location = new System.Drawing.Point(90, 45);
            this.txtFilePath.Size = new System.Drawing.Size(300, 21);
            this.btnSelectFile.Location = new System.Drawing.Point(400, 44);
            this.btnSelectFile.Size = new System.Drawing.Size(75, 23);
            this.btnSelectFile.Text = "浏览...";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            this.labelControl1.Location = new System.Drawing.Point(90, 78);
            this.labelControl1.Text = "下载代收订单导入模板";
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl1.Click += new System.EventHandler(this.templete链接_Click);
            this.labelControl2.Location = new System.Drawing.Point(90, 100);
            this.labelControl2.Text = "模板12列：订单号、代收金额、收件人、电话、省、市、区、地址、手机、物品、数量、备注";
            this.groupControl.Location = new System.Drawing.Point(500, 8);
            this.groupControl.Size = new System.Drawing.Size(220, 80);
            this.groupControl.Text = "导入选项";
            this.groupControl.Controls.Add(this.chkSelectAll);
            this.groupControl.Controls.Add(this.checkEdit2);
            this.chkSelectAll.Location = new System.Drawing.Point(10, 26);
            this.chkSelectAll.Size = new System.Drawing.Size(200, 19);
            this.chkSelectAll.Text = "解析地址";
            this.checkEdit2.Location = new System.Drawing.Point(10, 50);
            this.checkEdit2.Size = new System.Drawing.Size(200, 19);
            this.checkEdit2.Text = "联网获取省市区";
            // 
            // panelButtons: 导入, 验证, progress and elapsed time
            // 
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Height = 44;
            this.panelButtons.Controls.Add(this.btnImport);
            this.panelButtons.Controls.Add(this.simpleButton1);
            this.panelButtons.Controls.Add(this.marqueeProgressBarControl);
            this.panelButtons.Controls.Add(this.label3);
            this.panelButtons.Controls.Add(this.label1);
            this.panelButtons.Controls.Add(this.label2);
            this.btnImport.Location = new System.Drawing.Point(12, 9);
            this.btnImport.Size = new System.Drawing.Size(90, 27);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.simpleButton1.Location = new System.Drawing.Point(110, 9);
            this.simpleButton1.Size = new System.Drawing.Size(90, 27);
            this.simpleButton1.Text = "验证";
            this.simpleButton1.Click += new System.EventHandler(this.btnSelect_Click);
            this.marqueeProgressBarControl.Location = new System.Drawing.Point(210, 13);
            this.marqueeProgressBarControl.Size = new System.Drawing.Size(260, 18);
            this.marqueeProgressBarControl.Properties.Stopped = true;
            this.label3.Location = new System.Drawing.Point(480, 15);
            this.label3.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(700, 15);
            this.label1.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(800, 15);
            this.label2.AutoSize = true;
            // 
            // gridControlImportExcel: the imported orders
            // 
            this.gridControlImportExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlImportExcel.MainView = this.gridViewImportExcel;
            this.gridControlImportExcel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewImportExcel });
            this.gridViewImportExcel.GridControl = this.gridControlImportExcel;
            this.gridViewImportExcel.OptionsView.ShowFooter = true;
            // 
            // FrmImportCodOrdersExcle
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gridControlImportExcel);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelControl);
            this.Name = "FrmImportCodOrdersExcle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "代收货款订单导入";
            this.Load += new System.EventHandler(this.FrmImportCodOrdersExcle_Load);
            this.panelControl.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
