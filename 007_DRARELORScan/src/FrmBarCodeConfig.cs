using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.BarCode;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 扫描软件配置（011 功能区“扫描软件配置”）：所用的扫描软件（扫描库参数 BarcodeType/ComboBoxEdit/cmScanType，
    /// BarCodeTypeSelect 打开、关闭扫描头时读取）和扫描软件自带的配置工具（BarCodeInterop）
    /// </summary>
    public partial class FrmBarCodeConfig : BaseForm
    {
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        public FrmBarCodeConfig()
        {
            InitializeComponent();
        }

        private void FrmBarCodeConfig_Load(object sender, EventArgs e)
        {
            BaseParameterManager bm = new BaseParameterManager(dbHelperForDrarelorScan);
            cmScanType.Text = bm.GetParameter("BarcodeType", "ComboBoxEdit", "cmScanType");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BaseParameterManager bm = new BaseParameterManager(dbHelperForDrarelorScan);
            bm.SetParameter("BarcodeType", "ComboBoxEdit", "cmScanType", cmScanType.Text);
            XtraMessageBox.Show("保存成功。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnCamCfg_Click(object sender, EventArgs e)
        {
            BarCodeInterop.OpenCamCfg();
        }

        private void btnSystemCfg_Click(object sender, EventArgs e)
        {
            BarCodeInterop.OpenSystemCfg();
        }

        private void btnPickCfgTool_Click(object sender, EventArgs e)
        {
            BarCodeInterop.OpenPickCfgTool();
        }

        private void btnHikEStore_Click(object sender, EventArgs e)
        {
            BarCodeInterop.OpenHikEStore();
        }

        private void btnFtpUpload_Click(object sender, EventArgs e)
        {
            BarCodeInterop.OpenFtpUpload();
        }
    }
}
