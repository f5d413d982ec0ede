namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    partial class FrmImportLocalRetailExcel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private DevExpress.XtraEditors.LabelControl lblShop;
        private DevExpress.XtraEditors.ComboBoxEdit cmbShop;
        private DevExpress.XtraEditors.LabelControl lblExcelPath;
        private DevExpress.XtraEditors.TextEdit txtExcelPath;
        private DevExpress.XtraEditors.SimpleButton btnBroweExcel;
        private DevExpress.XtraEditors.SimpleButton btnVerify;
        private DevExpress.XtraEditors.LabelControl linkLabel_ExcelTemplate;
        private DevExpress.XtraEditors.CheckEdit chkGetAreaOnline;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progressBarImport;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblElapsed;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblShop = new DevExpress.XtraEditors.LabelControl();
            this.cmbShop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExcelPath = new DevExpress.XtraEditors.LabelControl();
            this.txtExcelPath = new DevExpress.XtraEditors.TextEdit();
            this.btnBroweExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btnVerify = new DevExpress.XtraEditors.SimpleButton();
            this.linkLabel_ExcelTemplate = new DevExpress.XtraEditors.LabelControl();
            this.chkGetAreaOnline = new DevExpress.XtraEditors.CheckEdit();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarImport = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblElapsed = new System.Windows.Forms.Label();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.WaitForm), true, true);
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Controls.Add(this.lblShop);
            this.pnlMain.Controls.Add(this.cmbShop);
            this.pnlMain.Controls.Add(this.lblExcelPath);
            this.pnlMain.Controls.Add(this.txtExcelPath);
            this.pnlMain.Controls.Add(this.btnBroweExcel);
            this.pnlMain.Controls.Add(this.btnVerify);
            this.pnlMain.Controls.Add(this.linkLabel_ExcelTemplate);
            this.pnlMain.Controls.Add(this.chkGetAreaOnline);
            this.pnlMain.Controls.Add(this.btnImport);
            this.pnlMain.Controls.Add(this.progressBarImport);
            this.pnlMain.Controls.Add(this.lblTip);
            this.pnlMain.Controls.Add(this.lblElapsed);
            // 
            // lblShop / cmbShop (店铺)
            // 
            this.lblShop.Location = new System.Drawing.Point(12, 15);
            this.lblShop.Text = "店铺：";
            this.cmbShop.Location = new System.Drawing.Point(90, 12);
            this.cmbShop.Size = new System.Drawing.Size(220, 21);
            // 
            // lblExcelPath / txtExcelPath / btnBroweExcel / btnVerify
            // 
            this.lblExcelPath.Location = new System.Drawing.Point(12, 48);
            this.lblExcelPath.Text = "Excel文件：";
            this.txtExcelPath.Location = new System.Drawing.Point(90, 45);
            this.txtExcelPath.Size = new System.Drawing.Size(220, 21);
            this.btnBroweExcel.Location = new System.Drawing.Point(318, 44);
            this.btnBroweExcel.Size = new System.Drawing.Size(75, 23);
            this.btnBroweExcel.Text = "浏览...";
            this.btnBroweExcel.Click += new System.EventHandler(this.btnBroweExcel_Click);
            this.btnVerify.Location = new System.Drawing.Point(400, 44);
            this.btnVerify.Size = new System.Drawing.Size(75, 23);
            this.btnVerify.Text = "打开文件";
            this.btnVerify.Click += new System.EventHandler(this.btn_Verify_Click);
            // 
            // linkLabel_ExcelTemplate / chkGetAreaOnline
            // 
            this.linkLabel_ExcelTemplate.Location = new System.Drawing.Point(90, 78);
            this.linkLabel_ExcelTemplate.Text = "下载散客订单导入模板";
            this.linkLabel_ExcelTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_ExcelTemplate.Click += new System.EventHandler(this.linkLabel_ExcelTemplate_Click);
            this.chkGetAreaOnline.Location = new System.Drawing.Point(90, 102);
            this.chkGetAreaOnline.Size = new System.Drawing.Size(220, 19);
            this.chkGetAreaOnline.Text = "联网获取省市区";
            // 
            // btnImport (导入)
            // 
            this.btnImport.Location = new System.Drawing.Point(12, 132);
            this.btnImport.Size = new System.Drawing.Size(90, 27);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // progress and labels
            // 
            this.progressBarImport.Location = new System.Drawing.Point(12, 168);
            this.progressBarImport.Size = new System.Drawing.Size(463, 18);
            this.progressBarImport.Properties.Stopped = true;
            this.lblTip.Location = new System.Drawing.Point(12, 194);
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Visible = false;
            this.lblElapsed.Location = new System.Drawing.Point(12, 214);
            this.lblElapsed.AutoSize = true;
            // 
            // FrmImportLocalRetailExcel
            // 
            this.ClientSize = new System.Drawing.Size(490, 240);
            this.Controls.Add(this.pnlMain);
            this.Name = "FrmImportLocalRetailExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入零售订单";
            this.Load += new System.EventHandler(this.FrmImportLocalRetailExcel_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
