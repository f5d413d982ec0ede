using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.UserControl
{
    /// <summary>
    /// 企业用户手输快递信封单号
    /// </summary>
    public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region 方法

        /// <summary>
        /// 检查打印服务及打印机状态
        /// </summary>
        private void CheckPrintService()
        {
            string printMessage = _grdReport.Printer.PrinterName + "正在打印" + EntityList.Count
                + "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);

            string firstServiceStatus = GetServiceStatus("");
            string spoolerStatus = GetServiceStatus("Spooler");
            //判断服务是否已经启动
            if (firstServiceStatus != "服务已经启动" || spoolerStatus != "服务已经启动")
            {
                XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            string printStatus = GetPrintStatus(_grdReport.Printer.PrinterName);
            string printerMessage = _grdReport.Printer.PrinterName + "打印机状态：" + printStatus;
        }

        /// <summary>
        /// 启动后台任务
        /// </summary>
        private void StartBackgroundTask()
        {
            Task task = new Task(RunBackgroundWork);
            task.Start();
            task.ContinueWith(BackgroundWorkCompleted);
        }

        /// <summary>
        /// 检查输入
        /// </summary>
        /// <returns>输入是否有效</returns>
        private bool CheckInput()
        {
            if (string.IsNullOrEmpty(Convert.ToString(cbmShop.EditValue)))
            {
                lbstors.Visible = true;
                return false;
            }
            lbstors.Visible = false;

            #region 必填

            if (string.IsNullOrWhiteSpace(txtSendMan.Text))
            {
                TooltipHelper.ShowTip(txtSendMan, "发件人姓名必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                txtSendMan.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtSendPhone.Text))
            {
                txtSendPhone.Focus();
                TooltipHelper.ShowTip(txtSendPhone, "发件人电话必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (string.IsNullOrWhiteSpace(dgvSendArea.Text))
            {
                dgvSendArea.Focus();
                TooltipHelper.ShowTip(dgvSendArea, "发件人省市区必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtSendAddress.Text))
            {
                txtSendAddress.Focus();
                TooltipHelper.ShowTip(txtSendAddress, "发件人详细地址必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtReceiveMan.Text))
            {
                txtReceiveMan.Focus();
                TooltipHelper.ShowTip(txtReceiveMan, "收件人姓名必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtReceivePhone.Text))
            {
                txtReceivePhone.Focus();
                TooltipHelper.ShowTip(txtReceivePhone, "收件人电话必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (string.IsNullOrWhiteSpace(dgvReceiveArea.Text))
            {
                dgvReceiveArea.Focus();
                TooltipHelper.ShowTip(dgvReceiveArea, "收件人省市区必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtReceiveAddress.Text))
            {
                txtReceiveAddress.Focus();
                TooltipHelper.ShowTip(txtReceiveAddress, "收件人详细地址必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }

            #endregion

            #region 长度

            if (!ValidateUtil.CheckLength(txtSendMan.Text, 32, 0))
            {
                txtSendMan.Focus();
                TooltipHelper.ShowTip(txtSendMan, "寄件人姓名长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!ValidateUtil.CheckLength(txtSendPhone.Text, 32, 0))
            {
                txtSendPhone.Focus();
                TooltipHelper.ShowTip(txtSendPhone, "寄件电话长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!ValidateUtil.CheckLength(dgvSendArea.Text, 62, 0))
            {
                dgvSendArea.Focus();
                TooltipHelper.ShowTip(dgvSendArea, "寄件区域长度最大为62位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!ValidateUtil.CheckLength(txtSendAddress.Text, 256, 0))
            {
                txtSendAddress.Focus();
                TooltipHelper.ShowTip(txtSendAddress, "街道地址长度最大为256位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!string.IsNullOrEmpty(txtSendCompany.Text) && !ValidateUtil.CheckLength(txtSendCompany.Text, 64, 0))
            {
                txtSendCompany.Focus();
                TooltipHelper.ShowTip(txtSendCompany, "寄件公司长度最大为64位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!string.IsNullOrEmpty(btnSendPostcode.Text) && !ValidateUtil.CheckLength(btnSendPostcode.Text, 32, 0))
            {
                btnSendPostcode.Focus();
                TooltipHelper.ShowTip(btnSendPostcode, "寄件邮政编码长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!ValidateUtil.CheckLength(txtReceiveMan.Text, 32, 0))
            {
                txtReceiveMan.Focus();
                TooltipHelper.ShowTip(txtReceiveMan, "收件人姓名必长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!ValidateUtil.CheckLength(txtReceivePhone.Text, 32, 0))
            {
                txtReceivePhone.Focus();
                TooltipHelper.ShowTip(txtReceivePhone, "收件电话必长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!ValidateUtil.CheckLength(dgvReceiveArea.Text, 62, 0))
            {
                dgvReceiveArea.Focus();
                TooltipHelper.ShowTip(dgvReceiveArea, "收件区域必长度最大为62位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!ValidateUtil.CheckLength(txtReceiveAddress.Text, 256, 0))
            {
                txtReceiveAddress.Focus();
                TooltipHelper.ShowTip(txtReceiveAddress, "收件街道地址必长度最大为256位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!string.IsNullOrEmpty(txtReceiveCompany.Text) && !ValidateUtil.CheckLength(txtReceiveCompany.Text, 64, 0))
            {
                txtReceiveCompany.Focus();
                TooltipHelper.ShowTip(txtReceiveCompany, "收件公司长度最大为64位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!string.IsNullOrEmpty(btnReceivePostcode.Text) && !ValidateUtil.CheckLength(btnReceivePostcode.Text, 32, 0))
            {
                btnReceivePostcode.Focus();
                TooltipHelper.ShowTip(btnReceivePostcode, "收件邮政编码长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if (!string.IsNullOrEmpty(txtRemark.Text) && !ValidateUtil.CheckLength(txtRemark.Text, 256, 0))
            {
                txtRemark.Focus();
                TooltipHelper.ShowTip(txtRemark, "备注长度最大为256位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }

            #endregion

            return true;
        }

        /// <summary>
        /// 异常处理
        /// </summary>
        /// <param name="ex">异常</param>
        public void ProcessException(Exception ex)
        {
            new Thread(() => HandleException(ex)).Start();
        }

        #endregion
    }
}
