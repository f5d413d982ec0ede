/*
 * Drives the waybill import form: it collects bill check results, imports the surviving
 * spreadsheet rows and reports progress and errors, and it handles closing, key presses and grid
 * display. ImportWaybills is called repeatedly; it only updates the progress text until
 * BillCodeIndex reaches BillCodeCount, and then it filters out rows already reported in
 * ApplicationErrors and imports the rest through ImportToLocal. Closing asks for confirmation,
 * stops every worker in CheckBillManager and saves the chosen Excel path. The grid handlers number
 * the rows and show and colour ORDER_TYPE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void OnImportButtonClick(object sender, EventArgs e)
        {
            // The path is saved only when it names an existing file. Close still runs either way,
            // so the closing logic decides whether the form really shuts.
            if (File.Exists(filePathEdit.Text))
            {
                SaveDefaultExcelPath(filePathEdit.Text);
            }
            Close();
        }

        /// <summary>
        /// Each call refreshes the counts shown. The success count is BillCodeCount minus the
        /// errors so far, so 10 bills with 2 errors show 8 successes.
        /// </summary>
        private void ImportWaybills(object state)
        {
            try
            {
                any.Text = string.Format("通知:有{0}个错误消息", ApplicationErrors.Count);
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                splashManager.SetWaitFormCaption("");
                splashManager.SetWaitFormDescription(string.Format("导入{0}条,成功：{1},失败：{2}", BillCodeCount, BillCodeCount - ApplicationErrors.Count, ApplicationErrors.Count));
                // The import runs only after the last bill check has reported. Earlier calls stop
                // here once the progress text is updated.
                if (BillCodeCount != BillCodeIndex)
                {
                    return;
                }
                saveButton.Enabled = true;
                DataTable chooseDt = ExcelHelper.ExcelToDataTable(filePathEdit.Text, 29, 0, 1);

                List<DRARELOR_BILLEntityExtend> entityList = new List<DRARELOR_BILLEntityExtend>();
                List<ApplicationErrorInfo> errorList = new List<ApplicationErrorInfo>();

                if (ApplicationErrors.Any())
                {
                    int rowCount = chooseDt.Rows.Count;
                    for (var i = 0; i < rowCount; ++i)
                    {
                        // A row is dropped when its first cell equals the message of any recorded
                        // error. That cell is expected to hold the bill code.
                        if (ApplicationErrors.Any(u => u.Message == chooseDt.Rows[i][0].ToString()))
                        {
                            chooseDt.Rows.Remove(chooseDt.Rows[i]);
                            // Stepping back re-checks the row that slid into this index. If row 2
                            // is removed, i drops to 1 and the loop then tests the new row 2.
                            i--;
                            rowCount = chooseDt.Rows.Count;
                        }
                    }
                }

                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                Application.DoEvents();
                splashManager.SetWaitFormCaption("");
                splashManager.SetWaitFormDescription(string.Format("正在导入{0}条运单记录.....", chooseDt.Rows.Count));

                // When every row was filtered out, nothing is imported and only a failure message
                // is shown.
                if (chooseDt.Rows.Count == 0)
                {
                    splashManager.SetWaitFormDescription("所有单号不符合条件，导入失败");
                }
                else if (ImportToLocal(chooseDt, ref entityList, ref errorList))
                {
                    // Counts and summary are updated only when ImportToLocal reports success. The
                    // footer of the bill code column shows the current grid row count.
                    CommonValidate.UpdateEnterCountByDate(DateTime.Now, entityList.Count, 1);
                    bandedGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", bandedGridView.RowCount);
                    splashManager.SetWaitFormDescription(string.Format("成功导入{0}条，失败：{1}", entityList.Count, errorList.Count));
                }

                // The pause keeps the final message readable for 1.5 seconds before the wait form
                // closes.
                Thread.Sleep(1500);
                splashManager.CloseWaitForm();

                // Failures from this import join the earlier check errors, so the error window
                // lists both, sorted by message.
                ApplicationErrors.AddRange(errorList);

                if (ApplicationErrors.Count > 0)
                {
                    if (splashManager != null && splashManager.IsSplashFormVisible)
                    {
                        splashManager.CloseWaitForm();
                    }
                    new FrmImportError() { ErrorList = ApplicationErrors.OrderBy(u => u.Message).ToList() }.Show(this);
                }

                any.Text = string.Format("通知:有{0}个错误消息", ApplicationErrors.Count);
                // The elapsed time is measured from StartDt, which is set outside this method.
                TimeSpan ts = DateTime.Now - StartDt;
                any.Text = any.Text + string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
            }
            catch (Exception ex)
            {
                // Any exception closes a visible wait form first, so it does not stay on screen
                // over the message box.
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 窗体键盘事件（Esc 关闭窗体）
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the two key message codes tested here are acted on. Escape closes the form, and
            // the method always returns false.
            if (msg.Msg == 256 | msg.Msg == 260)
            {
                if (keyData == Keys.Escape)
                {
                    Close();
                }
            }
            return false;
        }

        private void OnConfirmClose(object sender, FormClosingEventArgs e)
        {
            // With no path, or a path to a missing file, the form closes without a prompt, without
            // stopping workers and without saving.
            if (string.IsNullOrEmpty(filePathEdit.Text.Trim()))
            {
                return;
            }
            if (!File.Exists(filePathEdit.Text))
            {
                return;
            }
            if (ShowMessageBox("确定关闭当前窗体吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                // Choosing Cancel keeps the form open and leaves the workers running.
                e.Cancel = true;
                return;
            }
            ProcessCheckBills();
            SaveDefaultExcelPath(filePathEdit.Text);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭线程（处理线程堵死）
        /// </summary>
        private void ProcessCheckBills()
        {
            if (CheckBillManager.Count == 0)
            {
                return;
            }
            foreach (BillCheckWorker worker in CheckBillManager.Values)
            {
                // Each worker is blocked or running gets interrupted first. Every worker is then
                // aborted, whatever its state.
                var thread = GetWrappedEnumerator(worker);
                var threadState = GetThreadState(thread);
                if (threadState == System.Threading.ThreadState.WaitSleepJoin || threadState == System.Threading.ThreadState.Running)
                {
                    InterruptThread(thread);
                }
                AbortThread(thread);
            }
            // Clearing the manager makes a second call return at once.
            CheckBillManager.Clear();
        }

        private void OnLoadFileClick(object sender, EventArgs e)
        {
            try
            {
                // The path is handed to the shell, so the file opens in its associated program.
                // Any failure is shown in a message box.
                Process.Start(filePathEdit.Text);
            }
            catch (Exception ex)
            {
                ShowMessageBox(ex.Message);
            }
        }

        private void OnRowIndicatorCustomDraw(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            // Data rows are numbered from 1, so handle 0 shows "1". Negative handles above -1000
            // get a tinted background and "G" plus the handle, so -3 shows "G-3".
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

        private void OnOrderTypeDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == DRARELOR_BILLEntity.FieldORDER_TYPE)
            {
                string orderType = e.Value.ToString();
                // Only the value "2" gets the first label. Every other value, including "1", shows
                // the second.
                e.DisplayText = orderType == "2" ? "优鲜送" : "普通";
            }
        }

        private void OnRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "ORDER_TYPE")
            {
                // The raw cell value is trimmed before it is compared. "1" is drawn black, "2"
                // red, and other or empty values keep the default colour.
                string status = bandedGridView.GetDataRow(e.RowHandle)[e.Column.FieldName].ToString().Trim();
                if (string.IsNullOrEmpty(status))
                {
                    return;
                }
                if (status == "1")
                {
                    e.Appearance.ForeColor = Color.Black;
                }
                else if (status == "2")
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
