using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DotNet.ScreenShot;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// 按面单打印配置打开录单窗体(AddBillForm 下的 FrmAdd + 配置名)
        /// </summary>
        /// <param name="printConfig">DRARELORBill、DRARELORTaoBaoBill、ZTOCODBill、DRARELORToPayMentBill、DRARELORMainBill</param>
        private void setPrintConfig(string printConfig)
        {
            string formName;
            switch (printConfig)
            {
                case "DRARELORBill":
                    formName = "FrmAddDrarelorBill";
                    break;
                case "DRARELORTaoBaoBill":
                    formName = "FrmAddDrarelorTaoBaoBill";
                    break;
                case "ZTOCODBill":
                    formName = "FrmAddDrarelor180CODElecBill";
                    break;
                case "DRARELORToPayMentBill":
                    formName = "FrmAddDrarelorToPayMentBill";
                    break;
                default:
                    formName = "FrmAddNorrarelBill";
                    break;
            }
            ChildFormManagementHelper.LoadMdiForm(this, "AddBillForm." + formName, "DRARELOR.KDGJPrint");
        }

        /// <summary>
        /// 打开录单窗体(运单打印)
        /// </summary>
        private void LoadMdiFormNew(string printConfig)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmKDGJPrintData", "DRARELOR.KDGJPrint");
        }

        /// <summary>
        /// 登录后同步：服务器基础数据版本
        /// </summary>
        private void SyncLocalDataAndLocalDB()
        {
            SynchroCenterVersion();
        }

        /// <summary>
        /// 延时同步所有基础数据(只执行一次)
        /// </summary>
        private void DelaySyncTimer_Tick(object sender, EventArgs e)
        {
            DelaySyncTimer.Stop();
            TaskSyncBaseDataAll();
        }

        /// <summary>
        /// 定时校验登录令牌，过期则关闭主窗体
        /// </summary>
        private void Tokentimer_Tick(object sender, EventArgs e)
        {
            TimerTokenHelper.GetNewTokenTime(CloseFrm);
        }

        /// <summary>
        /// 锁定桌面面板
        /// </summary>
        private void PanelControlSwitch(Control panel, bool show)
        {
            if (show)
            {
                if (!this.Controls.Contains(panel))
                {
                    this.Controls.Add(panel);
                }
                panel.Dock = DockStyle.Fill;
                panel.BringToFront();
            }
            panel.Visible = show;
        }

        /// <summary>
        /// 截图保存为文件，返回文件路径
        /// </summary>
        private string GetCaptureFile(CaptureImageTool capture)
        {
            string fileName = Path.Combine(Path.GetTempPath(), "ScreenShot" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".png");
            capture.Image.Save(fileName, ImageFormat.Png);
            return fileName;
        }
    }
}
