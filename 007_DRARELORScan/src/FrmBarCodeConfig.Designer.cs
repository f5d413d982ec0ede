using DevExpress.XtraEditors;

namespace DRARELOR.Scan
{
    public partial class FrmBarCodeConfig
    {
        private LabelControl lblScanType;
        private ComboBoxEdit cmScanType;
        private SimpleButton btnSave;
        private SimpleButton btnCamCfg;
        private SimpleButton btnSystemCfg;
        private SimpleButton btnPickCfgTool;
        private SimpleButton btnHikEStore;
        private SimpleButton btnFtpUpload;

        private void InitializeComponent()
        {
            this.lblScanType = new LabelControl();
            this.cmScanType = new ComboBoxEdit();
            this.btnSave = new SimpleButton();
            this.btnCamCfg = new SimpleButton();
            this.btnSystemCfg = new SimpleButton();
            this.btnPickCfgTool = new SimpleButton();
            this.btnHikEStore = new SimpleButton();
            this.btnFtpUpload = new SimpleButton();
            this.SuspendLayout();
            this.lblScanType.Text = "扫描软件";
            this.lblScanType.Location = new System.Drawing.Point(12, 15);
            this.cmScanType.Name = "cmScanType";
            this.cmScanType.Location = new System.Drawing.Point(100, 12);
            this.cmScanType.Size = new System.Drawing.Size(180, 22);
            this.cmScanType.Properties.Items.AddRange(new object[] { "DRARELORBarCode" });
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Location = new System.Drawing.Point(290, 10);
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCamCfg.Name = "btnCamCfg";
            this.btnCamCfg.Text = "相机配置";
            this.btnCamCfg.Location = new System.Drawing.Point(12, 50);
            this.btnCamCfg.Size = new System.Drawing.Size(110, 26);
            this.btnCamCfg.Click += new System.EventHandler(this.btnCamCfg_Click);
            this.btnSystemCfg.Name = "btnSystemCfg";
            this.btnSystemCfg.Text = "系统配置";
            this.btnSystemCfg.Location = new System.Drawing.Point(132, 50);
            this.btnSystemCfg.Size = new System.Drawing.Size(110, 26);
            this.btnSystemCfg.Click += new System.EventHandler(this.btnSystemCfg_Click);
            this.btnPickCfgTool.Name = "btnPickCfgTool";
            this.btnPickCfgTool.Text = "条码规则配置";
            this.btnPickCfgTool.Location = new System.Drawing.Point(252, 50);
            this.btnPickCfgTool.Size = new System.Drawing.Size(110, 26);
            this.btnPickCfgTool.Click += new System.EventHandler(this.btnPickCfgTool_Click);
            this.btnHikEStore.Name = "btnHikEStore";
            this.btnHikEStore.Text = "存储配置";
            this.btnHikEStore.Location = new System.Drawing.Point(12, 86);
            this.btnHikEStore.Size = new System.Drawing.Size(110, 26);
            this.btnHikEStore.Click += new System.EventHandler(this.btnHikEStore_Click);
            this.btnFtpUpload.Name = "btnFtpUpload";
            this.btnFtpUpload.Text = "FTP上传配置";
            this.btnFtpUpload.Location = new System.Drawing.Point(132, 86);
            this.btnFtpUpload.Size = new System.Drawing.Size(110, 26);
            this.btnFtpUpload.Click += new System.EventHandler(this.btnFtpUpload_Click);
            this.Controls.Add(this.lblScanType);
            this.Controls.Add(this.cmScanType);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCamCfg);
            this.Controls.Add(this.btnSystemCfg);
            this.Controls.Add(this.btnPickCfgTool);
            this.Controls.Add(this.btnHikEStore);
            this.Controls.Add(this.btnFtpUpload);
            this.ClientSize = new System.Drawing.Size(390, 130);
            this.Name = "FrmBarCodeConfig";
            this.Text = "扫描软件配置";
            this.Load += new System.EventHandler(this.FrmBarCodeConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
