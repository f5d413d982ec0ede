using System;
using System.Threading.Tasks;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.CommonModule.Print;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        #region 方法

        /// <summary>
        /// 任务异常处理
        /// </summary>
        /// <param name="c">已完成的任务</param>
        private void HandleFaultedTask(Task c)
        {
            // Only faulted tasks are reported; a canceled or successful task is ignored. The
            // exception passed on is the AggregateException wrapping the task's errors.
            if (c.IsFaulted)
                ProcessException(c.Exception);
        }

        /// <summary>
        /// 进度条前进一步
        /// </summary>
        private void StepProgress()
        {
            progressBar1.Value = progressBar1.Value + 1;
        }

        /// <summary>
        /// 任务异常处理
        /// </summary>
        /// <param name="c">已完成的任务</param>
        private void HandleFaultedTask2(Task c)
        {
            if (c.IsFaulted)
                ProcessException(c.Exception);
        }

        /// <summary>
        /// 导出面单图片并更新订单状态
        /// </summary>
        private void ShowExportOrderBillImage()
        {
            // ShowDialog blocks, so the orders in checkedOrders are marked handled only after the export
            // window is closed.
            using (var frm = new FrmExportOrderBillImage(checkedOrders, billImageTemplatePath))
                frm.ShowDialog();
            DrarelorElecBillOrderHelper.UpdateDrarelorOrdeState(checkedOrders);
        }

        /// <summary>
        /// 任务异常处理
        /// </summary>
        /// <param name="c">已完成的任务</param>
        private void HandleFaultedTask3(Task c)
        {
            if (c.IsFaulted)
                ProcessException(c.Exception);
        }

        #endregion
    }
}
