/*
 * Finishes a print batch on this form. CheckPrinterStatus announces the batch and warns if the
 * RpcSs or Spooler services are not reported as started. It then shows the printer's status and
 * passes its name to PrinterHelper.SetDefaultPrinter. SubmitPrint runs RunPrintTask in the
 * background, reports the batch count, shows any collected errors and closes the form. The
 * printFlag field links SubmitPrint to the closing handler, which asks for confirmation only while
 * it is false. Other members fill the sender text from the selected address, strip print, mail,
 * setup and export buttons from a viewer toolbar, and release components.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors;
using DRARELOR.KDGJBSModel.CS;
using System.Threading.Tasks;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;



namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmNewPrintDataPTMD : BaseForm
    {
        #region 打印机状态判断包括打印机服务是否启动
        /// <summary>
        /// 打印机状态判断包括打印机服务是否启动
        ///</summary>
        private void CheckPrinterStatus( )
        {
            string printInfo;
            string rpcSsStatus;
            string statusInfo;
            string printerStatus, spoolerStatus;

            // The submission alert comes before any service or printer check, so it appears even
            // when those checks later warn.
            printInfo = gridReport.Printer.PrinterName + "正在打印" + printBillList.Count + "条打印记录，已经提交给打印机，提交时间："
                + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            alertControl.Show(this, AppMessage.MSG0000, printInfo);

            //打印机服务RpcSs是否启动           
            rpcSsStatus = GetServiceStatus("RpcSs");
            //打印机服务Spooler是否启动
            spoolerStatus = GetServiceStatus("Spooler");

            // Both services must return exactly the started text. Any other string triggers the
            // warning, but the method does not stop, so the printer status is still queried and
            // the printer name is still passed on.
            if (rpcSsStatus != "服务已经启动" || spoolerStatus != "服务已经启动")
            {
                MessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            printerStatus = PrinterHelper.GetStatusMsg(gridReport.Printer.PrinterName);
            statusInfo = gridReport.Printer.PrinterName + "打印机状态：" + printerStatus;
            alertControl.Show(this, AppMessage.MSG0000, statusInfo);
            PrinterHelper.SetDefaultPrinter(gridReport.Printer.PrinterName);
        }
        #endregion

        #region 选择工作打印机并提交打印
        /// <summary>
        /// 处理打印任务
        ///</summary>
        private void SubmitPrint( )
        {
            Task printTask;

            //处理打印
            printTask = new Task(new Action(RunPrintTask));
            // The continuation is attached after Start, yet PrintTaskFinished still runs once
            // RunPrintTask ends, even if the task had already finished. ContinueWith with no
            // options also runs it for a faulted task.
            printTask.Start();
            //任务结束后
            printTask.ContinueWith(new Action<Task>(PrintTaskFinished));
            //打印任务成功提交给打印机，打印{0}条数据。
            MessageBox.Show(string.Format("打印任务成功提交给打印机，打印{0}条数据。", printBillList.Count), AppMessage.MSG0000, MessageBoxButtons.OK);

            //验证有什么错误
            if (errorList != null && errorList.Any())
            {
                // The error dialog is modal, so the form closes only after the user dismisses the
                // error list.
                FrmImportError importError = new FrmImportError();
                importError.errorList = errorList;
                importError.ShowDialog();
            }

            // This must come before Close, because Close raises FormClosing at once and the
            // handler would otherwise ask the user to confirm.
            printFlag = true;
            //关闭窗体
            this.Close();
        }
        #endregion

        #region 彻底清除打印工具栏
        /// <summary>
        /// 彻底清除打印工具栏
        /// </summary>
        /// <param name="pPrintViewer"></param>
        public void RemoveToolBar( grproLib.GRPrintViewer pPrintViewer )
        {
            //工具栏上的“联机打印”按钮
            pPrintViewer.RemoveToolbarControl(grproLib.GRToolControlType.grtctPrint);
            //工具栏上的“电子邮件”按钮
            pPrintViewer.RemoveToolbarControl(grproLib.GRToolControlType.grtctMail);
            //工具栏上的“电子邮件”XLS按钮
            pPrintViewer.RemoveToolbarControl(grproLib.GRToolControlType.grtctMailXLS);
            //工具栏上的“连接页面设置”这个菜单项及按钮
            pPrintViewer.RemoveToolbarControl(grproLib.GRToolControlType.grtctPageSetup);
            //工具栏上的“打印机设置”这个菜单项及按钮
            pPrintViewer.RemoveToolbarControl(grproLib.GRToolControlType.grtctPrinterSetup);
            //工具栏上的“导出”按钮
            pPrintViewer.RemoveToolbarControl(grproLib.GRToolControlType.grtctExport);
            //工具栏上的“导XLS”按钮
            pPrintViewer.RemoveToolbarControl(grproLib.GRToolControlType.grtctExportXLS);
        }
        #endregion


        #region 窗体关闭事件
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewPrintDataPTMD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stays false when no prompt is shown, so a close after submission goes straight to
            // the reset.
            bool cancelClose = false;
            // The prompt only appears while printFlag is false, meaning the user is closing
            // without going through SubmitPrint.
            if (printFlag == false)
            {
                cancelClose = MessageBox.Show("您好,如果您正在打印,请勿关闭,打印中关闭可能会造成发送打印机数据不完整,如果未打印可关闭？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
            }
            // Choosing Cancel keeps the form open and reports Abort. Choosing OK, or getting no
            // prompt at all, falls through to the reset and an OK result.
            if (cancelClose)
            {
                this.DialogResult = DialogResult.Abort;
                e.Cancel = true;
                return;
            }
            else
            {
                //重置变量
                printBillList = null;
                // printBillList is nulled first, so any code that reads it after close sees null, not
                // the batch.
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        #region 装数据到sendInfo控件中
        /// <summary>
        /// 装数据到sendinfo控件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FillSendInfo(object sender, EventArgs e)
        {
            // When the lookup returns null, SendInfo keeps whatever text it already had.
            shopAddressInfo = GetSelecSendInfo(comboBoxEdit1);
            if (shopAddressInfo != null)
            {
                // Fields are appended in a fixed order, each prefixed by "_", and only nulls are
                // skipped. For example, name "A", mobile "1" and city "C", with the others null,
                // gives "A_1_C". An empty address is not null, so it still adds a separator and
                // gives "A__1_C".
                SendInfo.Text = shopAddressInfo.senderName;

                if (shopAddressInfo.address != null)
                {
                    SendInfo.Text = SendInfo.Text + "_" + shopAddressInfo.address;
                }
                if (shopAddressInfo.senderMobile != null)
                {
                    SendInfo.Text = SendInfo.Text + "_" + shopAddressInfo.senderMobile;
                }
                if (shopAddressInfo.senderTel != null)
                {
                    SendInfo.Text = SendInfo.Text + "_" + shopAddressInfo.senderTel;
                }
                if (shopAddressInfo.country != null)
                {
                    SendInfo.Text = SendInfo.Text + "_" + shopAddressInfo.country;
                }
                if (shopAddressInfo.province != null)
                {
                    SendInfo.Text = SendInfo.Text + "_" + shopAddressInfo.province;
                }
                if (shopAddressInfo.city != null)
                {
                    SendInfo.Text = SendInfo.Text + "_" + shopAddressInfo.city;
                }
                if (shopAddressInfo.district != null)
                {
                    SendInfo.Text = SendInfo.Text + "_" + shopAddressInfo.district;
                }
                if (shopAddressInfo.code != null)
                {
                    SendInfo.Text = SendInfo.Text + "_" + shopAddressInfo.code;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, never from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs whether or not components existed, so the form's own handles are
            // released on both the dispose and finalizer paths.
            base.Dispose(disposing);
        }
    }

}
