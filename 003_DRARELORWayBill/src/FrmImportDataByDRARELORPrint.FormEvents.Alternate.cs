/*
 * Imports waybill rows from the Excel file in FilePathEdit into the grid once per-bill checking
 * has finished, and handles the form's keys, closing and row indicators. RunImport updates the
 * wait form's progress and only continues once BillCodeIndex equals BillCodeCount. It then drops
 * sheet rows whose WAYBILLNO is already in ErrorListHead, passes the rest to ImportToLocal, and
 * adds that call's errors to ErrorListHead before showing them. Closing with a valid file path
 * asks for confirmation, aborts the check threads held in CheckBillManager and saves the path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : BaseForm
    {
        #region 异步导入数据

        private void RunImport(object sender)
        {
            StatusLabel.Text = string.Format("通知:有{0}个错误消息", ErrorListHead.Count);
            if (!SplashManager.IsSplashFormVisible)
            {
                SplashManager.ShowWaitForm();
            }
            SplashManager.SetWaitFormCaption("请稍后");
            SplashManager.SetWaitFormDescription(string.Format("导入{0}条,成功：{1},失败：{2}", BillCodeCount,
                BillCodeCount - ErrorListHead.Count, ErrorListHead.Count));
            // Progress is refreshed on every call, but the import runs only after every bill has
            // been checked.
            if (BillCodeCount != BillCodeIndex)
            {
                return;
            }

            ImportButton.Enabled = true;
            DataTable chooseDt = ExcelHelper.ExcelToDataTable(FilePathEdit.Text, 36, 0, 1);
            var importedList = new List<DRARELOR_BILLEntityExtend>();
            var errorList = new List<ApplicationErrorInfo>();
            if (ErrorListHead.Any())
            {
                int rowCount = chooseDt.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    // Removing a row shifts later rows down one index, so i-- rechecks the same
                    // index and rowCount is refreshed. For rows A, B, C with B in error: B is
                    // removed at i=1, i falls back to 0, and the loop's increment brings it to 1,
                    // where C now sits.
                    if (ErrorListHead.Any(s => s.BILL_CODE == chooseDt.Rows[i]["WAYBILLNO"].ToString()))
                    {
                        chooseDt.Rows.Remove(chooseDt.Rows[i]);
                        i--;
                        rowCount = chooseDt.Rows.Count;
                    }
                }
            }

            if (!SplashManager.IsSplashFormVisible)
            {
                SplashManager.ShowWaitForm();
            }
            Application.DoEvents();
            SplashManager.SetWaitFormCaption("请稍后");
            SplashManager.SetWaitFormDescription(string.Format("正在导入{0}条运单记录.....", chooseDt.Rows.Count));
            // When every row failed checking, nothing is imported, but the wait form is still held
            // and closed below.
            if (chooseDt.Rows.Count == 0)
            {
                SplashManager.SetWaitFormDescription("所有单号不符合条件，导入失败");
            }
            else if (ImportToLocal(chooseDt, ref importedList, ref errorList))
            {
                CommonValidate.UpdateEnterCountByDate(DateTime.Now, importedList.Count, 1);
                BillGrid.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat =
                    string.Format("小计{0}条", BillGrid.RowCount);
                SplashManager.SetWaitFormDescription(string.Format("成功导入{0}条，失败：{1}", importedList.Count,
                    errorList.Count));
            }

            // Blocks the calling thread for 1.5 s so the final progress message stays readable
            // before the wait form closes.
            Thread.Sleep(1500);
            SplashManager.CloseWaitForm();
            // Errors from ImportToLocal are merged with the check errors, and the dialog lists
            // them all ordered by Id.
            ErrorListHead.AddRange(errorList);
            if (ErrorListHead.Count > 0)
            {
                if (SplashManager != null && SplashManager.IsSplashFormVisible)
                {
                    SplashManager.CloseWaitForm();
                }

                new FrmImportError { ErrorList = ErrorListHead.OrderBy(s => s.Id).ToList() }.ShowDialog(this);
            }

            StatusLabel.Text = string.Format("通知:有{0}个错误消息", ErrorListHead.Count);
            // Elapsed time is measured from StartDt and appended to the error count just written.
            TimeSpan timeSpan = DateTime.Now - StartDt;
            StatusLabel.Text = StatusLabel.Text + string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒", timeSpan.Hours,
                timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds);
        }

        #endregion

        /// <summary>
        /// Each task's Key thread is interrupted if it is blocked or running, then aborted.
        /// Clearing the dictionary makes later calls return at once.
        /// </summary>
        void AbortCheckThreads()
        {
            if (CheckBillManager.Count == 0)
                return;
            foreach (BillCheckTask v in CheckBillManager.Values)
            {
                if (v.Key.ThreadState == ThreadState.WaitSleepJoin || v.Key.ThreadState == ThreadState.Running)
                {
                    v.Key.Interrupt();
                }
                v.Key.Abort();
            }
            CheckBillManager.Clear();
        }

        #region 窗体验证

        /// <summary>
        /// 窗体按键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == 256 || msg.Msg == 260) && keyData == Keys.Escape)//256表示键被按下，260表示Alt键被按下 
                Close();
            // Returning false lets every key, Escape included, continue through normal processing.
            return false;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // With no path or a missing file, the form closes without a prompt, without aborting
            // check threads and without saving the path.
            if (string.IsNullOrEmpty(FilePathEdit.Text.Trim()))
            {
                return;
            }
            if (!File.Exists(FilePathEdit.Text))
            {
                return;
            }
            if (MessageBox.Show("确定关闭当前窗体吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            AbortCheckThreads();
            SaveDefaultExcelPath(FilePathEdit.Text);
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region 事件

        /// <summary>
        /// This only saves the path and closes, so the confirmation and thread shutdown happen in
        /// OnFormClosing.
        /// </summary>
        private void OnImportButtonClick(object sender, EventArgs e)
        {
            if (File.Exists(FilePathEdit.Text))
            {
                SaveDefaultExcelPath(FilePathEdit.Text);
            }
            Close();
        }

        private void OnPreviewClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the file with the program the shell associates with it; any failure, such
                // as a bad path, is shown as a message.
                System.Diagnostics.Process.Start(FilePathEdit.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnRowIndicatorCustomDraw(object sender,
            RowIndicatorCustomDrawEventArgs e)
        {
            // The alignment is set before the indicator check, so it applies to every cell this
            // handler receives.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
                return;
            // Data rows show 1-based numbers, so handle 0 shows "1". Negative handles above -1000
            // are shown as "G" plus the handle, e.g. "G-1", on a highlighted background. Lower
            // handles keep their default text.
            if (e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (e.RowHandle > -1000)
            {
                e.Info.Appearance.BackColor = Color.AntiqueWhite;
                e.Info.DisplayText = "G" + e.RowHandle;
            }
        }
    }
}
