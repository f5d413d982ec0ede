namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    partial class FrmImportLocalRetailExcel
    {
        private System.ComponentModel.IContainer yUrxyogvY;
        private System.Windows.Forms.Panel pnlMain;
        private DevExpress.XtraEditors.LabelControl lblShop;
        private DevExpress.XtraEditors.ComboBoxEdit dut;
        private DevExpress.XtraEditors.LabelControl lblExcelPath;
        private DevExpress.XtraEditors.TextEdit K1Dv0nVgF;
        private DevExpress.XtraEditors.SimpleButton btnBroweExcel;
        private DevExpress.XtraEditors.SimpleButton xdnLrvXMc;
        private DevExpress.XtraEditors.LabelControl linkLabel_ExcelTemplate;
        private DevExpress.XtraEditors.CheckEdit PohsYfogl;
        private DevExpress.XtraEditors.SimpleButton AtA5Rs7SL;
        private DevExpress.XtraEditors.MarqueeProgressBarControl j0tcafRWf;
        private System.Windows.Forms.Label wmf8cArkV;
        private System.Windows.Forms.Label MKhFXa7CP;
        private DevExpress.XtraSplashScreen.SplashScreenManager IUWtidfe3;

        private void InitializeComponent()
        {
            this.yUrxyogvY = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblShop = new DevExpress.XtraEditors.LabelControl();
            this.dut = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExcelPath = new DevExpress.XtraEditors.LabelControl();
            this.K1Dv0nVgF = new DevExpress.XtraEditors.TextEdit();
            this.btnBroweExcel = new DevExpress.XtraEditors.SimpleButton();
            this.xdnLrvXMc = new DevExpress.XtraEditors.SimpleButton();
            this.linkLabel_ExcelTemplate = new DevExpress.XtraEditors.LabelControl();
            this.PohsYfogl = new DevExpress.XtraEditors.CheckEdit();
            this.AtA5Rs7SL = new DevExpress.XtraEditors.SimpleButton();
            this.j0tcafRWf = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.wmf8cArkV = new System.Windows.Forms.Label();
            this.MKhFXa7CP = new System.Windows.Forms.Label();
            this.IUWtidfe3 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.WaitForm), true, true);
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Controls.Add(this.lblShop);
            this.pnlMain.Controls.Add(this.dut);
            this.pnlMain.Controls.Add(this.lblExcelPath);
            this.pnlMain.Controls.Add(this.K1Dv0nVgF);
            this.pnlMain.Controls.Add(this.btnBroweExcel);
            this.pnlMain.Controls.Add(this.xdnLrvXMc);
            this.pnlMain.Controls.Add(this.linkLabel_ExcelTemplate);
            this.pnlMain.Controls.Add(this.PohsYfogl);
            this.pnlMain.Controls.Add(this.AtA5Rs7SL);
            this.pnlMain.Controls.Add(this.j0tcafRWf);
            this.pnlMain.Controls.Add(this.wmf8cArkV);
            this.pnlMain.Controls.Add(this.MKhFXa7CP);
            // 
            // lblShop / dut (店铺)
            // 
            this.lblShop.Location = new System.Drawing.Point(12, 15);
            this.lblShop.Text = "店铺：";
            this.dut.Location = new System.Drawing.Point(90, 12);
            this.dut.Size = new System.Drawing.Size(220, 21);
            // 
            // lblExcelPath / K1Dv0nVgF / btnBroweExcel / xdnLrvXMc
            // 
            this.lblExcelPath.Location = new System.Drawing.Point(12, 48);
            this.lblExcelPath.Text = "Excel文件：";
            this.K1Dv0nVgF.Location = new System.Drawing.Point(90, 45);
            this.K1Dv0nVgF.Size = new System.Drawing.Size(220, 21);
            this.btnBroweExcel.Location = new System.Drawing.Point(318, 44);
            this.btnBroweExcel.Size = new System.Drawing.Size(75, 23);
            this.btnBroweExcel.Text = "浏览...";
            this.btnBroweExcel.Click += new System.EventHandler(this.dUIqLXguA);
            this.xdnLrvXMc.Location = new System.Drawing.Point(400, 44);
            this.xdnLrvXMc.Size = new System.Drawing.Size(75, 23);
            this.xdnLrvXMc.Text = "打开文件";
            this.xdnLrvXMc.Click += new System.EventHandler(this.btn_Verify_Click);
            // 
            // linkLabel_ExcelTemplate / PohsYfogl
            // 
            this.linkLabel_ExcelTemplate.Location = new System.Drawing.Point(90, 78);
            this.linkLabel_ExcelTemplate.Text = "下载散客订单导入模板";
            this.linkLabel_ExcelTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel_ExcelTemplate.Click += new System.EventHandler(this.linkLabel_ExcelTemplate_Click);
            this.PohsYfogl.Location = new System.Drawing.Point(90, 102);
            this.PohsYfogl.Size = new System.Drawing.Size(220, 19);
            this.PohsYfogl.Text = "联网获取省市区";
            // 
            // AtA5Rs7SL (导入)
            // 
            this.AtA5Rs7SL.Location = new System.Drawing.Point(12, 132);
            this.AtA5Rs7SL.Size = new System.Drawing.Size(90, 27);
            this.AtA5Rs7SL.Text = "导入";
            this.AtA5Rs7SL.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // progress and labels
            // 
            this.j0tcafRWf.Location = new System.Drawing.Point(12, 168);
            this.j0tcafRWf.Size = new System.Drawing.Size(463, 18);
            this.j0tcafRWf.Properties.Stopped = true;
            this.wmf8cArkV.Location = new System.Drawing.Point(12, 194);
            this.wmf8cArkV.AutoSize = true;
            this.wmf8cArkV.ForeColor = System.Drawing.Color.Red;
            this.wmf8cArkV.Visible = false;
            this.MKhFXa7CP.Location = new System.Drawing.Point(12, 214);
            this.MKhFXa7CP.AutoSize = true;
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
