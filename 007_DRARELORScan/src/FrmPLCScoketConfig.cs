using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 一分四配置（011 功能区“一分四配置”）：分拣格口 PLC 的开关、地址和三组延迟/运行时间、速度，
    /// 存于扫描库参数 PLCScoket/控件类型/控件名；称重扫描窗体按 ckBoolConfig、teIp、tePort 连接，
    /// PLCScoket.DefaultParameters 在连接后下发时间和速度
    /// </summary>
    public partial class FrmPLCScoketConfig : BaseForm
    {
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        public FrmPLCScoketConfig()
        {
            InitializeComponent();
        }

        private TextEdit[] TextEdits()
        {
            return new TextEdit[] { teIp, tePort, tbdelaytime1, tbruntime1, tbrunningspeed1, tbdelaytime2, tbruntime2, tbrunningspeed2, tbdelaytime3, tbruntime3, tbrunningspeed3 };
        }

        private void FrmPLCScoketConfig_Load(object sender, EventArgs e)
        {
            BaseParameterManager manager = new BaseParameterManager(dbHelperForDrarelorScan);
            ckBoolConfig.Checked = manager.GetParameter("PLCScoket", "CheckEdit", "ckBoolConfig") == "True";
            foreach (TextEdit textEdit in TextEdits())
            {
                textEdit.Text = manager.GetParameter("PLCScoket", "textEdit", textEdit.Name);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            BaseParameterManager manager = new BaseParameterManager(dbHelperForDrarelorScan);
            manager.SetParameter("PLCScoket", "CheckEdit", "ckBoolConfig", ckBoolConfig.Checked.ToString());
            foreach (TextEdit textEdit in TextEdits())
            {
                manager.SetParameter("PLCScoket", "textEdit", textEdit.Name, textEdit.Text.Trim());
            }
            XtraMessageBox.Show("保存成功。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
