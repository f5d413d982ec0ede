namespace DRARELOR.Scan
{
    partial class FrmBarcodeReaderScan
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbGoodsType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmbFastType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.lblCountdown = new DevExpress.XtraEditors.LabelControl();
            this.lblIndicator = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabScanCome = new DevExpress.XtraTab.XtraTabPage();
            this.tabScanRec = new DevExpress.XtraTab.XtraTabPage();
            this.tabScanSend = new DevExpress.XtraTab.XtraTabPage();
            this.tabScanDisp = new DevExpress.XtraTab.XtraTabPage();
            this.tabScanBag = new DevExpress.XtraTab.XtraTabPage();
            this.tabScanProb = new DevExpress.XtraTab.XtraTabPage();
            this.tabScanRemain = new DevExpress.XtraTab.XtraTabPage();
            this.timerAutoUpload = new System.Windows.Forms.Timer(this.components);
            this.panelControl1.SuspendLayout();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.cmbGoodsType);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.cmbFastType);
            this.panelControl1.Controls.Add(this.btnImport);
            this.panelControl1.Controls.Add(this.lblCountdown);
            this.panelControl1.Controls.Add(this.lblIndicator);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(900, 44);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "物品类型：";
            // 
            // cmbGoodsType
            // 
            this.cmbGoodsType.Location = new System.Drawing.Point(80, 10);
            this.cmbGoodsType.Name = "cmbGoodsType";
            this.cmbGoodsType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbGoodsType.Size = new System.Drawing.Size(110, 24);
            this.cmbGoodsType.TabStop = false;
            this.cmbGoodsType.SelectedIndexChanged += new System.EventHandler(this.cmbGoodsType_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(206, 14);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "快件类型：";
            // 
            // cmbFastType
            // 
            this.cmbFastType.Location = new System.Drawing.Point(274, 10);
            this.cmbFastType.Name = "cmbFastType";
            this.cmbFastType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbFastType.Size = new System.Drawing.Size(110, 24);
            this.cmbFastType.TabStop = false;
            this.cmbFastType.SelectedIndexChanged += new System.EventHandler(this.cmbFastType_SelectedIndexChanged);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(404, 9);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 26);
            this.btnImport.TabStop = false;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblCountdown
            // 
            this.lblCountdown.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblCountdown.Location = new System.Drawing.Point(504, 14);
            this.lblCountdown.Name = "lblCountdown";
            this.lblCountdown.Text = "自动上传倒计时：";
            // 
            // lblIndicator
            // 
            this.lblIndicator.Location = new System.Drawing.Point(690, 14);
            this.lblIndicator.Name = "lblIndicator";
            this.lblIndicator.Text = "上传成功：0  上传失败：0";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabScanCome,
            this.tabScanRec,
            this.tabScanSend,
            this.tabScanDisp,
            this.tabScanBag,
            this.tabScanProb,
            this.tabScanRemain});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.tabScanCome.Name = "tabScanCome";
            this.tabScanCome.Text = "到件扫描";
            this.tabScanRec.Name = "tabScanRec";
            this.tabScanRec.Text = "收件扫描";
            this.tabScanSend.Name = "tabScanSend";
            this.tabScanSend.Text = "发件扫描";
            this.tabScanDisp.Name = "tabScanDisp";
            this.tabScanDisp.Text = "派件扫描";
            this.tabScanBag.Name = "tabScanBag";
            this.tabScanBag.Text = "集包扫描";
            this.tabScanProb.Name = "tabScanProb";
            this.tabScanProb.Text = "问题件扫描";
            this.tabScanRemain.Name = "tabScanRemain";
            this.tabScanRemain.Text = "留仓件扫描";
            // 
            // timerAutoUpload
            // 
            this.timerAutoUpload.Interval = 1000;
            this.timerAutoUpload.Tick += new System.EventHandler(this.timerAutoUpload_Tick);
            // 
            // FrmBarcodeReaderScan
            // 
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmBarcodeReaderScan";
            this.Text = "有线巴枪扫描";
            this.Load += new System.EventHandler(this.FrmBarcodeReaderScan_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBarcodeReaderScan_FormClosed);
            this.panelControl1.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbGoodsType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFastType;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.LabelControl lblCountdown;
        private DevExpress.XtraEditors.LabelControl lblIndicator;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabScanCome;
        private DevExpress.XtraTab.XtraTabPage tabScanRec;
        private DevExpress.XtraTab.XtraTabPage tabScanSend;
        private DevExpress.XtraTab.XtraTabPage tabScanDisp;
        private DevExpress.XtraTab.XtraTabPage tabScanBag;
        private DevExpress.XtraTab.XtraTabPage tabScanProb;
        private DevExpress.XtraTab.XtraTabPage tabScanRemain;
        private System.Windows.Forms.Timer timerAutoUpload;
        public DRARELOR.Scan.UserControls.UCScanCome ucScanCome1;
        public DRARELOR.Scan.UserControls.UCScanRec ucScanRec1;
        public DRARELOR.Scan.UserControls.UCScanSend ucScanSend1;
        public DRARELOR.Scan.UserControls.UCScanDisp ucScanDisp1;
        public DRARELOR.Scan.UserControls.UCScanBag ucScanBag1;
        public DRARELOR.Scan.UserControls.UCScanProb ucScanProb1;
        public DRARELOR.Scan.UserControls.UCScanRemain ucScanRemain1;
    }
}
