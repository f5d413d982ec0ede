/*
 * Imports waybill rows from an Excel file once the background checks have all reported. Rows
 * matched by a recorded check error are dropped, and the rest are saved locally through
 * ImportToLocal. Counts, elapsed time since StartDt and a sorted error list are then shown.
 * ImportBills reads the shared importErrors, BillCodeCount and BillCodeIndex, and CheckBillManager
 * holds the check workers that StopCheckThreads shuts down. Closing asks for confirmation, stops
 * those workers and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入数据窗体
    /// </summary>
    public partial class FrmImportDataByDRARELORPrint : DotNet.WinForm.BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportBills(object state)
        {
            timeLabel.Text = string.Format("通知:有{0}个错误消息", importErrors.Count);
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            splashManager.SetWaitFormCaption("请稍后");
            splashManager.SetWaitFormDescription(string.Format("导入{0}条,成功：{1},失败：{2}", BillCodeCount, BillCodeCount - importErrors.Count, importErrors.Count));
            // Every call refreshes the progress text, but the import only runs once the index
            // reaches the count; with 10 bills and index 7 it returns here.
            if (BillCodeCount != BillCodeIndex)
            {
                return;
            }

            BillBatch batch = new BillBatch();
            saveButton.Enabled = true;
            batch.chooseDt = ExcelHelper.ExcelToDataTable(filePathEdit.Text, 36, 0, 1);
            List<DRARELOR_BILLEntityExtend> list = new List<DRARELOR_BILLEntityExtend>();
            List<ApplicationErrorInfo> list4 = new List<ApplicationErrorInfo>();

            if (importErrors.Any<ApplicationErrorInfo>())
            {
                int rowCount = batch.chooseDt.Rows.Count;
                ImportState importState = new ImportState();
                importState.batch = batch;
                for (importState.i = 0; importState.i < rowCount; importState.i++)
                {
                    // A row is dropped when any recorded error satisfies the importState.MatchesRowBillCode
                    // predicate for the current importState.i.
                    if (importErrors.Any<ApplicationErrorInfo>(new Func<ApplicationErrorInfo, bool>(importState.MatchesRowBillCode)))
                    {
                        // Removing a row shifts later rows up, so i is stepped back and rowCount
                        // refreshed; with rows 0–4 and row 2 removed, i becomes 1, the loop raises
                        // it to 2, and the former row 3 is examined next.
                        importState.batch.chooseDt.Rows.Remove(importState.batch.chooseDt.Rows[importState.i]);
                        importState.i = importState.i - 1;
                        rowCount = importState.batch.chooseDt.Rows.Count;
                    }
                }
            }

            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            splashManager.SetWaitFormCaption("请稍后");
            splashManager.SetWaitFormDescription(string.Format("正在导入{0}条运单记录.....", batch.chooseDt.Rows.Count));

            // If every row was dropped, nothing is saved and only the failure message is shown.
            if (batch.chooseDt.Rows.Count == 0)
            {
                splashManager.SetWaitFormDescription("所有单号不符合条件，导入失败");
            }
            else if (ImportToLocal(batch.chooseDt, ref list, ref list4))
            {
                CommonValidate.UpdateEnterCountByDate(DateTime.Now, list.Count, 1);
                // The footer summary counts the rows now in the grid, not only those saved by this
                // import.
                billGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", billGridView.RowCount);
                splashManager.SetWaitFormDescription(string.Format("成功导入{0}条，失败：{1}", list.Count, list4.Count));
            }

            // The pause keeps the final message readable before the wait form closes.
            Thread.Sleep(1500);
            splashManager.CloseWaitForm();
            // Save failures join the check errors, so the dialog and the note count both.
            importErrors.AddRange(list4);

            if (importErrors.Count > 0)
            {
                // The wait form is closed again only if it is still showing after the earlier
                // close.
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                // Errors are listed in the order of the key given by BillSelectors.Default.SelectBillCode.
                ShowFormWithOwner(new FrmImportError
                {
                    ErrorList = importErrors.OrderBy<ApplicationErrorInfo, string>(new Func<ApplicationErrorInfo, string>(BillSelectors.Default.SelectBillCode)).ToList<ApplicationErrorInfo>()
                }, this);
            }

            timeLabel.Text = string.Format("通知:有{0}个错误消息", importErrors.Count);
            TimeSpan span = DateTime.Now - StartDt;
            // Components of the span are shown separately; 75,500 ms gives 0时1分15秒500毫秒.
            timeLabel.Text = timeLabel.Text + string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒", new object[] { span.Hours, span.Minutes, span.Seconds, span.Milliseconds });
        }

        /// <summary>
        /// 停止检查线程
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopCheckThreads()
        {
            if (CheckBillManager.Count == 0)
            {
                return;
            }
            foreach (BillCheckWorker worker in CheckBillManager.Values)
            {
                // A worker's thread is interrupted first only when it is running or waiting; abort
                // is then requested in every case.
                System.Threading.ThreadState threadState = GetThreadState(GetWorkerCheckThread(worker));
                if (threadState == System.Threading.ThreadState.WaitSleepJoin || threadState == System.Threading.ThreadState.Running)
                {
                    InterruptThread(GetWorkerCheckThread(worker));
                }
                AbortThread(GetWorkerCheckThread(worker));
            }
            // Clearing the dictionary makes a later call return at the empty check.
            CheckBillManager.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSearchClick(object sender, EventArgs e)
        {
            if (File.Exists(filePathEdit.Text))
            {
                // The file is deleted before Close, so OnWindowClosing finds no file and closes
                // without asking; the workers are stopped here first.
                this.StopCheckThreads();
                File.Delete(filePathEdit.Text);
            }
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // 256 and 260 are the Windows key-down and system-key-down messages; returning false
            // leaves every key to normal handling.
            if ((msg.Msg == 256 || msg.Msg == 260) && keyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWindowClosing(object sender, FormClosingEventArgs e)
        {
            // With no path, or a file already gone, the form closes without asking.
            if (string.IsNullOrEmpty(filePathEdit.Text.Trim()))
            {
                return;
            }
            if (!File.Exists(filePathEdit.Text))
            {
                return;
            }
            // Any answer except Cancel confirms: the workers stop before the file they read is
            // deleted.
            if (ShowMessageWithButtons("确定关闭当前窗体吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.Cancel)
            {
                this.StopCheckThreads();
                File.Delete(filePathEdit.Text);
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                // Cancelling keeps the form and the file.
                e.Cancel = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnConfirmClick(object sender, EventArgs e)
        {
            try
            {
                StartProcess(filePathEdit.Text);
            }
            catch (Exception exception)
            {
                // Any exception from StartProcess is shown as a message, and the form stays open.
                ShowMessageBox(exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BillGridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            if (e.RowHandle >= 0)
            {
                // Data rows show a one-based number, so handle 0 displays "1".
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (e.RowHandle > -1000)
            {
                // Negative handles above -1000 show "G" plus the handle, such as "G-1"; lower
                // handles keep their default look.
                e.Info.Appearance.BackColor = Color.AntiqueWhite;
                e.Info.DisplayText = "G" + e.RowHandle;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on explicit disposal, not from a
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
