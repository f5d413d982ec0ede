namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    partial class FrmImportcollectingExcle
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbOrderInfo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.JtpNote = new System.Windows.Forms.Label();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtFilePath = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectFile = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkOnlineArea = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.marqueeProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.lblElapsedTime = new System.Windows.Forms.Label();
            this.gridControlImportExcel = new DevExpress.XtraGrid.GridControl();
            this.gridViewImportExcel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splash = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.WaitForm), true, true);
            this.panelControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1: shop, file, template link and options
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Height = 130;
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.cmbOrderInfo);
            this.panelControl1.Controls.Add(this.JtpNote);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.txtFilePath);
            this.panelControl1.Controls.Add(this.btnSelectFile);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.groupControl1);
            this.labelControl3.Location = new System.Drawing.Point(12, 15);
            this.labelControl3.Text = "店铺：";
            this.cmbOrderInfo.Location = new System.Drawing.Point(90, 12);
            this.cmbOrderInfo.Size = new System.Drawing.Size(220, 21);
            this.JtpNote.Location = new System.Drawing.Point(320, 15);
            this.JtpNote.AutoSize = true;
            this.JtpNote.ForeColor = System.Drawing.Color.Red;
            this.JtpNote.Visible = false;
            this.labelControl4.Location = new System.Drawing.Point(12, 48);
            this.labelControl4.Text = "Excel文件：";
            this.txtFilePath.Location = new System.Drawing.Point(90, 45);
            this.txtFilePath.Size = new System.Drawing.Size(300, 21);
            this.btnSelectFile.Location = new System.Drawing.Point(400, 44);
            this.btnSelectFile.Size = new System.Drawing.Size(75, 23);
            this.btnSelectFile.Text = "浏览...";
            this.btnSelectFile.Click += new System.EventHandler(this.ImportExcelClick);
            this.labelControl1.Location = new System.Drawing.Point(90, 78);
            this.labelControl1.Text = "下载代收货款订单导入模板";
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl1.Click += new System.EventHandler(this.btnDownloadTemplate_Click);
            this.labelControl2.Location = new System.Drawing.Point(90, 100);
            this.labelControl2.Text = "模板19列：订单号、代收金额、收件人、手机、电话、省、市、区、镇、物品、数量、地址、寄件人、省、市、区、镇、电话、地址";
            this.groupControl1.Location = new System.Drawing.Point(500, 8);
            this.groupControl1.Size = new System.Drawing.Size(220, 56);
            this.groupControl1.Text = "导入选项";
            this.groupControl1.Controls.Add(this.chkOnlineArea);
            this.chkOnlineArea.Location = new System.Drawing.Point(10, 26);
            this.chkOnlineArea.Size = new System.Drawing.Size(200, 19);
            this.chkOnlineArea.Text = "联网获取省市区";
            // 
            // panel1: 导入, 验证, progress and elapsed time
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 44;
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Controls.Add(this.simpleButton1);
            this.panel1.Controls.Add(this.marqueeProgressBar);
            this.panel1.Controls.Add(this.lblElapsedTime);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.btnImport.Location = new System.Drawing.Point(12, 9);
            this.btnImport.Size = new System.Drawing.Size(90, 27);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.simpleButton1.Location = new System.Drawing.Point(110, 9);
            this.simpleButton1.Size = new System.Drawing.Size(90, 27);
            this.simpleButton1.Text = "验证";
            this.simpleButton1.Click += new System.EventHandler(this.waitForm_Shown);
            this.marqueeProgressBar.Location = new System.Drawing.Point(210, 13);
            this.marqueeProgressBar.Size = new System.Drawing.Size(260, 18);
            this.marqueeProgressBar.Properties.Stopped = true;
            this.lblElapsedTime.Location = new System.Drawing.Point(480, 15);
            this.lblElapsedTime.AutoSize = true;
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
            // FrmImportcollectingExcle
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gridControlImportExcel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmImportcollectingExcle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "代收货款订单导入";
            this.Load += new System.EventHandler(this.FrmImportCollectingExcel_Load);
            this.panelControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
