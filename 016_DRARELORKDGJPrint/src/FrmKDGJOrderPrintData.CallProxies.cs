/*
 * Releases a held component on disposal, hands a print job to a background task with a
 * continuation attached, reports how many print records were added, and handles an editor Changing
 * event behind a reentrancy flag so that nested changes are not processed twice.
 */
using DevExpress.XtraEditors;
using DotNet.Utilities;
using System;
using DevExpress.XtraPrinting;
using System.Data.OleDb;
using DRARELOR.KDGJModel.ThreeManageAssessen;

using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJModel.KDGJNew;
using System.Threading.Tasks;
using DevExpress.Utils;
using System.Linq;
using DevExpress.Utils.Menu;
using DevExpress.Data;
using DotNet.Utilities.IOFile;
using DevExpress.XtraBars.Alerter;


namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        #region 退出
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">true 释放托管资源和非托管资源；false 仅释放非托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the disposing path and skipped when
            // disposing is false.
            if (disposing && (iQd3tlmo5Y != null))
            {
                iQd3tlmo5Y.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 任务提交打印
        /// <summary>
        /// Builds the task from w5s3QRYTXe, passes it to OWAPgvyg5w1DhYy9h9m and attaches awx as
        /// its continuation, then counts avr to report the new records.
        /// </summary>
        private void nf633jgPT4()
        {
            int totolCount = 0;
            
                Task t = new Task(this.w5s3QRYTXe);
            OWAPgvyg5w1DhYy9h9m(t);
                t.ContinueWith(awx);//https://msdn.microsoft.com/zh-cn/library/system.threading.tasks.task_methods

            SiPamYkri2RYPkD801S(oj4ImV1Bu4, "");
            totolCount = avr.Count();
            // When avr is empty, no message is shown.
            if (totolCount > 0)
            {
                x89OIjoDsFuB9Z2Ams0(gdrINn6qxS, this, AppMessage.MSG0000, axy("打印任务成功提交给打印机，可以在已打印订单中查询打印数据，新增{0}条打印记录。", totolCount));
            }
        }

        private void ITw3Ijhx3a(object sender, EventArgs e)
        {
            Tae0kPbml();
        }
        #endregion

        #region 计算条码值
        private void tIv3g7VBuK(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // awc works as a reentrancy flag: if mPfRcc76i changes the editor again, the nested
            // Changing event returns here instead of recursing.
            if (awc == 1)
            {
                return;
            }
            awc = 1;
            if (YlS7Y3y4vpi78tl8DDY(xf6IRtof4L))
            {
                if (!xYFQMBy0yWcUn5X3kQq(vXo5mvyxImkTkPF3Sb5(oj4ImV1Bu4)))
                {
                    mPfRcc76i();
                }
            }
            // Clearing the flag lets the next change be handled.
            awc = 0;
        }
        #endregion
    }
}
