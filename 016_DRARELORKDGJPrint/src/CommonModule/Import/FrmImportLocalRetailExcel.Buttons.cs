/*
 * Partial form code that finishes a batch import of retail orders, stops the background check
 * threads, opens the chosen Excel file and saves a template. DoNext runs after each check step and
 * does its work only once the count of checked bills equals the total. It then updates the address
 * fields of every imported bill in the database and shows the elapsed time. StopCheckThreads ends
 * the worker threads held in CheckBillManager and empties that map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Linq;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Business;
using System.Threading;


namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 散客订单批量发货
    /// </summary>
    public partial class FrmImportLocalRetailExcel : BaseForm
    {
        #region 方法
        /// <summary>
        /// 批量下单
        /// </summary>
        private void DoNext(object o)
        {
            // The wait form is shown before the completion test, so a call that returns early
            // leaves it on screen for a later call to close.
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }

            //检查校验是否全部完成
            if (BillCodeCount != BillCodeIndex)
            {
                return;
            }

            progressBarImport.Properties.Stopped = true;
            //表格自动刷新
            this.progressBarImport.BeginInvoke(new Action(OnCheckFinished));

            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            Application.DoEvents();

            // Skips the update when there are no bills, or when listComplete already holds as many
            // bills as PrintBillEntities, so a repeated call does not write the same rows twice.
            if (PrintBillEntities.Any() && listComplete.Count() != PrintBillEntities.Count())
            {
                var manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
                // When the source list is the same length, the bills to update are replaced by the
                // source bills, so the values written come from PrintSourceBillList.
                if (PrintSourceBillList.Count == PrintBillEntities.Count)
                {
                    PrintBillEntities.Clear();
                    PrintBillEntities.AddRange(PrintSourceBillList);
                }

                foreach (var entity in PrintBillEntities)
                {
                    if (entity != null)
                    {
                        // Fields to write: receive and send province, city and county, plus the
                        // modified time set to now.
                        var proListWhere = new List<KeyValuePair<string, object>>()
                        {
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveProvince, entity.ReceiveProvince),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveCity, entity.ReceiveCity),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveCounty, entity.ReceiveCounty),

                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSendProvince, entity.SendProvince),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSendCity, entity.SendCity),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSendCounty, entity.SendCounty),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldModifiedOn, DateTime.Now)
                        };
                        // Rows are matched by order number only, so every row that shares an order
                        // number gets the same values.
                        var proWhere = new List<KeyValuePair<string, object>>()
                        {
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, entity.OrderNumber)
                        };
                        manager.SetProperty(proWhere, proListWhere);
                    }
                }

                // Records the updated bills, so the count test above can detect that this batch is
                // done.
                listComplete.AddRange(PrintBillEntities);
            }

            Thread.Sleep(500);
            // Elapsed time is measured from StartDt; Hours drops whole days, so a run of 25 hours
            // shows as 1 hour.
            TimeSpan ts = DateTime.Now - StartDt;
            lblElapsed.Text = string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒", ts.Hours, ts.Minutes, ts.Seconds,
            ts.Milliseconds);

            if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
                btnImport.Enabled = true;
            }
            // The import button is re-enabled whether or not the wait form was open.
            btnImport.Enabled = true;
            this.Refresh();
        }

        /// <summary>
        /// 停止校验线程
        /// </summary>
        private void StopCheckThreads()
        {
            // With no check threads registered, there is nothing to stop or clear.
            if (CheckBillManager.Count == 0)
            {
                return;
            }

            foreach (LoadPrintMarkEntity item in CheckBillManager.Values)
            {
                // Only threads that are running or blocked in a wait, sleep or join are aborted;
                // threads in any other state are only removed from the map below.
                if (item.Looker.ThreadState == ThreadState.Running || item.Looker.ThreadState == ThreadState.WaitSleepJoin)
                {
                    item.Looker.Abort();
                }
            }
            // Clearing drops all entries, including threads that were not aborted.
            CheckBillManager.Clear();
        }

        /// <summary>
        /// 验证
        /// </summary>
        private void btn_Verify_Click(object sender, EventArgs e)
        {
            // Opens the selected Excel file with the program the system associates with it, after
            // checking that a path was entered and that the file exists.
            try
            {
                // The button stays disabled until this handler finishes, and every exit path
                // enables it again.
                btnVerify.Enabled = false;
                if (string.IsNullOrEmpty(txtExcelPath.Text.Trim()))
                {
                    DoShowMessageBox("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnVerify.Enabled = true;
                    return;
                }

                if (!File.Exists(txtExcelPath.Text))
                {
                    DoShowMessageBox("选中文件不存在，请重新选择导入Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnVerify.Enabled = true;
                    return;
                }

                if (!string.IsNullOrEmpty(txtExcelPath.Text))
                {
                    System.Diagnostics.Process.Start(txtExcelPath.Text);
                }
                else
                {
                    DoShowMessageBox("请选择Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnVerify.Enabled = true;
                }
                btnVerify.Enabled = true;
            }
            catch (Exception ee)
            {
                // A failure to launch the file is passed to ProcessException instead of being
                // raised.
                ProcessException(ee);
                btnVerify.Enabled = true;
            }
        }

        /// <summary>
        /// 下载模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel_ExcelTemplate_Click(object sender, EventArgs e)
        {
            // The name given here is the template name used for the export.
            ExportExcelTemplate("散客订单导入模板");
        }
        #endregion

        #region 组件初始化
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are disposed only during an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
