/*
 * Handles the end-of-check step, the worker-thread shutdown and the buttons of the Excel import
 * form for collection-on-delivery orders. CheckBill does nothing beyond showing the wait form
 * until BillCodeIndex reaches BillCodeCount. Once it does, it writes each bill's receive province,
 * city and county back through DrarelorPrintBillManager, keyed by order number, and moves those
 * bills into listComplete for the grid. StopCheckThreads waits for each Looker thread in
 * CheckBillManager and then empties that dictionary. btnSelect_Click checks the chosen path before
 * OpenFile reads it.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DotNet.Utilities;
using System.Collections.Generic;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities;
using System.Linq;
using DRARELOR.KDGJPrint.Manager;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// excel导入
    /// </summary>
    public partial class FrmImportCodOrdersExcle : BaseForm
    {
        private void CheckBill(object o)
        {
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }

            // This returns while the wait form is still shown. Only the call that sees
            // BillCodeIndex equal to BillCodeCount goes on to finish the run.
            if (BillCodeCount != BillCodeIndex)
            {
                return;
            }

            SetProgressStopped(GetProgressProperties(marqueeProgressBarControl), true);
            marqueeProgressBarControl.BeginInvoke(new Action(ClearProgressText));

            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }

            DoEvents();

            // The update is skipped when there are no bills, or when listComplete already holds as
            // many entries as PrintBillEntities. For example, 3 bills with 3 completed entries
            // does nothing here.
            if (PrintBillEntities.Any() && listComplete.Count() != PrintBillEntities.Count())
            {
                DrarelorPrintBillManager drarelorPrintBillManager =
                    new DrarelorPrintBillManager(DBConHelper.DbHelper);
                // When the counts match, ClearBills runs first and the source bills are then appended, so
                // the loop below also writes those.
                if (PrintSourceBillList.Count == PrintBillEntities.Count)
                {
                    ClearBills(PrintBillEntities);
                    PrintBillEntities.AddRange(PrintSourceBillList);
                }

                foreach (var current in PrintBillEntities)
                {
                    if (current != null)
                    {
                        var list2 = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveProvince, current.ReceiveProvince),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveCity, current.ReceiveCity),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveCounty, current.ReceiveCounty),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldModifiedOn, DateTime.Now)
                        };
                        var list = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, current.OrderNumber)
                        };
                        // The first list holds only the order number and the second holds the
                        // three address fields plus the current time.
                        drarelorPrintBillManager.SetProperty(list, list2);
                    }
                }

                listComplete.AddRange(PrintBillEntities);
                RefreshGrid();
            }

            Thread.Sleep(1500);
            // Only the Hours, Minutes, Seconds and Milliseconds parts are shown, so days are
            // dropped. A span of 1h 2m 3.004s is shown as 1, 2, 3 and 4.
            TimeSpan elapsed = DateTime.Now - StartDt;
            label3.Text = string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒",
                new object[] { elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds });

            if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
                btnImport.Enabled = true;
            }

            RefreshForm(this);
            // The import button is enabled again whether or not the wait form was open.
            btnImport.Enabled = true;
        }

        private void StopCheckThreads()
        {
            if (CheckBillManager.Count == 0)
            {
                return;
            }

            // Every value in CheckBillManager must be a LoadPrintMarkEntity, because the cast
            // throws otherwise.
            foreach (object thread in CheckBillManager.Values)
            {
                var loadPrintMarkEntity = (LoadPrintMarkEntity) thread;
                // Join blocks the calling thread until a sleeping or running Looker finishes. Only
                // after that is Abort called on it.
                if (loadPrintMarkEntity.Looker.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
                {
                    loadPrintMarkEntity.Looker.Join();
                }
                else if (loadPrintMarkEntity.Looker.ThreadState == System.Threading.ThreadState.Running)
                {
                    loadPrintMarkEntity.Looker.Join();
                }

                loadPrintMarkEntity.Looker.Abort();
            }

            CheckBillManager.Clear();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // simpleButton1 stays disabled while the path is checked and opened. It is enabled
                // again on every return and in the catch block.
                simpleButton1.Enabled = false;
                // TrimText catches a path that is only whitespace before the raw-text test.
                if (string.IsNullOrEmpty(TrimText(txtFilePath.Text)))
                {
                    MessageBox.Show("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    simpleButton1.Enabled = true;
                    return;
                }

                if (string.IsNullOrEmpty(txtFilePath.Text))
                {
                    MessageBox.Show("请选择Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    simpleButton1.Enabled = true;
                    return;
                }

                if (!File.Exists(txtFilePath.Text))
                {
                    MessageBox.Show("选中文件不存在，请重新选择导入Excel文件", AppMessage.MSG0000,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    simpleButton1.Enabled = true;
                    return;
                }

                // OpenFile is only reached once the path is non-empty and File.Exists has found
                // the file.
                OpenFile(txtFilePath.Text);
                simpleButton1.Enabled = true;
            }
            catch (Exception ex)
            {
                ProcessException(ex);
                simpleButton1.Enabled = true;
            }
        }

        private void templete链接_Click(object sender, EventArgs e)
        {
            // The name passed here picks the template to download.
            DownloadExcelTemplate("代收订单导入模板");
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, and base.Dispose
            // is called after that.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
