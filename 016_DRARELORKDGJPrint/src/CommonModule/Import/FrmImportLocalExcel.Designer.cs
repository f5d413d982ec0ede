namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    partial class FrmImportLocalExcel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblOrderId = new DevExpress.XtraEditors.LabelControl();
            this.cmbOrderId = new DevExpress.XtraEditors.ComboBoxEdit();
            this.picDrarelorOrderLogo = new DevExpress.XtraEditors.PictureEdit();
            this.lblDrarelorOrderName = new DevExpress.XtraEditors.LabelControl();
            this.lblDrarelorOrderVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblExcelPath = new DevExpress.XtraEditors.LabelControl();
            this.txtExcelPath = new DevExpress.XtraEditors.TextEdit();
            this.btnBroweExcel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlOptions = new DevExpress.XtraEditors.PanelControl();
            this.grpImportOptions = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.marqueeProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblElapsed = new System.Windows.Forms.Label();
            this.lblJsonFile = new System.Windows.Forms.Label();
            this.lblTip = new System.Windows.Forms.Label();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.WaitForm), true, true);
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Controls.Add(this.lblOrderId);
            this.pnlMain.Controls.Add(this.cmbOrderId);
            this.pnlMain.Controls.Add(this.picDrarelorOrderLogo);
            this.pnlMain.Controls.Add(this.lblDrarelorOrderName);
            this.pnlMain.Controls.Add(this.lblDrarelorOrderVersion);
            this.pnlMain.Controls.Add(this.lblExcelPath);
            this.pnlMain.Controls.Add(this.txtExcelPath);
            this.pnlMain.Controls.Add(this.btnBroweExcel);
            this.pnlMain.Controls.Add(this.pnlOptions);
            this.pnlMain.Controls.Add(this.btnImport);
            this.pnlMain.Controls.Add(this.btnPrint);
            this.pnlMain.Controls.Add(this.marqueeProgressBar);
            this.pnlMain.Controls.Add(this.lblProgress);
            this.pnlMain.Controls.Add(this.lblCount);
            this.pnlMain.Controls.Add(this.lblStartTime);
            this.pnlMain.Controls.Add(this.lblElapsed);
            this.pnlMain.Controls.Add(this.lblJsonFile);
            this.pnlMain.Controls.Add(this.lblTip);
            // 
            // lblOrderId / cmbOrderId
            // 
            this.lblOrderId.Location = new System.Drawing.Point(12, 15);
            this.lblOrderId.Text = "快递公司：";
            this.cmbOrderId.Location = new System.Drawing.Point(90, 12);
            this.cmbOrderId.Size = new System.Drawing.Size(220, 21);
            this.picDrarelorOrderLogo.Location = new System.Drawing.Point(320, 8);
            this.picDrarelorOrderLogo.Size = new System.Drawing.Size(32, 32);
            this.lblDrarelorOrderName.Location = new System.Drawing.Point(360, 10);
            this.lblDrarelorOrderVersion.Location = new System.Drawing.Point(360, 26);
            // 
            // lblExcelPath / txtExcelPath / btnBroweExcel
            // 
            this.lblExcelPath.Location = new System.Drawing.Point(12, 48);
            this.lblExcelPath.Text = "Excel文件：";
            this.txtExcelPath.Location = new System.Drawing.Point(90, 45);
            this.txtExcelPath.Size = new System.Drawing.Size(300, 21);
            this.btnBroweExcel.Location = new System.Drawing.Point(400, 44);
            this.btnBroweExcel.Size = new System.Drawing.Size(75, 23);
            this.btnBroweExcel.Text = "浏览...";
            this.btnBroweExcel.Click += new System.EventHandler(this.btnBroweExcel_Click);
            // 
            // pnlOptions / grpImportOptions
            // 
            this.pnlOptions.Location = new System.Drawing.Point(12, 76);
            this.pnlOptions.Size = new System.Drawing.Size(463, 90);
            this.pnlOptions.Controls.Add(this.grpImportOptions);
            this.grpImportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpImportOptions.Text = "导入选项";
            this.grpImportOptions.Controls.Add(this.checkEdit1);
            this.grpImportOptions.Controls.Add(this.checkEdit2);
            this.grpImportOptions.Controls.Add(this.checkEdit3);
            this.grpImportOptions.Controls.Add(this.checkEdit4);
            this.grpImportOptions.Controls.Add(this.checkEdit5);
            this.checkEdit1.Location = new System.Drawing.Point(10, 25);
            this.checkEdit1.Size = new System.Drawing.Size(200, 19);
            this.checkEdit1.Text = "联网获取省市区";
            this.checkEdit2.Location = new System.Drawing.Point(10, 55);
            this.checkEdit2.Size = new System.Drawing.Size(80, 19);
            this.checkEdit2.Text = "普通";
            this.checkEdit2.Checked = true;
            this.checkEdit3.Location = new System.Drawing.Point(100, 55);
            this.checkEdit3.Size = new System.Drawing.Size(80, 19);
            this.checkEdit3.Text = "代收";
            this.checkEdit4.Location = new System.Drawing.Point(190, 55);
            this.checkEdit4.Size = new System.Drawing.Size(80, 19);
            this.checkEdit4.Text = "到付";
            this.checkEdit5.Location = new System.Drawing.Point(280, 55);
            this.checkEdit5.Size = new System.Drawing.Size(80, 19);
            this.checkEdit5.Text = "其他";
            // 
            // btnImport / btnPrint
            // 
            this.btnImport.Location = new System.Drawing.Point(12, 176);
            this.btnImport.Size = new System.Drawing.Size(90, 27);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnPrint.Location = new System.Drawing.Point(112, 176);
            this.btnPrint.Size = new System.Drawing.Size(90, 27);
            this.btnPrint.Text = "打印";
            // 
            // progress and labels
            // 
            this.marqueeProgressBar.Location = new System.Drawing.Point(12, 212);
            this.marqueeProgressBar.Size = new System.Drawing.Size(463, 18);
            this.lblProgress.Location = new System.Drawing.Point(12, 236);
            this.lblProgress.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(150, 236);
            this.lblCount.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(12, 256);
            this.lblStartTime.AutoSize = true;
            this.lblElapsed.Location = new System.Drawing.Point(150, 256);
            this.lblElapsed.AutoSize = true;
            this.lblJsonFile.Location = new System.Drawing.Point(12, 276);
            this.lblJsonFile.AutoSize = true;
            this.lblJsonFile.Visible = false;
            this.lblTip.Location = new System.Drawing.Point(12, 296);
            this.lblTip.AutoSize = true;
            // 
            // FrmImportLocalExcel
            // 
            this.ClientSize = new System.Drawing.Size(490, 320);
            this.Controls.Add(this.pnlMain);
            this.Name = "FrmImportLocalExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入本地Excel";
            this.Load += new System.EventHandler(this.FrmImportExcel_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
