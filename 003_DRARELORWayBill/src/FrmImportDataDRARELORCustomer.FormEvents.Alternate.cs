/*
 * Backs a WinForms import window that loads waybill rows from an Excel file, drops rows already
 * marked with errors, imports the rest and reports progress on a DevExpress splash wait form.
 * RunImport reads the shared importErrors list, BillCodeCount and BillCodeIndex, and does the real
 * import only when the index has reached the count. The list then receives the import's own errors
 * before everything is shown in an error window. ClearCheckBills stops the worker threads held in
 * CheckBillManager when the form closes. The grid handlers number row indicators, label order
 * types and colour those cells.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        private void RunImport(object state)
        {
            try
            {
                // The notice and wait form are refreshed on every call, even when the early return
                // below skips the import.
                noticeLabel.Text = string.Format("通知:有{0}个错误消息", importErrors.Count);
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                splashManager.SetWaitFormCaption("请稍后");
                // The success count is derived, not measured: with 10 bill codes and 3 recorded
                // errors this shows 成功：7, 失败：3.
                splashManager.SetWaitFormDescription(string.Format("导入{0}条,成功：{1},失败：{2}", BillCodeCount, BillCodeCount - importErrors.Count, importErrors.Count));
                // Nothing is imported until BillCodeIndex equals BillCodeCount, so only the call
                // where they match goes on.
                if (BillCodeCount != BillCodeIndex)
                {
                    return;
                }

                ImportBatch batch = new ImportBatch();
                importButton.Enabled = true;
                batch.chooseDt = ExcelHelper.ExcelToDataTable(filePathEdit.Text, 29, 0, 1);
                List<DRARELOR_BILLEntityExtend> importedBills = new List<DRARELOR_BILLEntityExtend>();
                List<ApplicationErrorInfo> errors = new List<ApplicationErrorInfo>();

                // Rows that match a recorded error are removed before importing, so they are not
                // imported again.
                if (importErrors.Any())
                {
                    int rowCount = batch.chooseDt.Rows.Count;
                    ImportContext context = new ImportContext();
                    context.aqy = batch;
                    for (context.i = 0; context.i < rowCount; context.i++)
                    {
                        if (importErrors.Any(context.aqz))
                        {
                            // After a removal the index steps back and the count is refreshed, so
                            // the row that slid into this slot is checked next. With rows A, B, C
                            // and B matching at index 1, B is removed, the index returns to 1, and
                            // C is tested there.
                            context.aqy.chooseDt.Rows.Remove(context.aqy.chooseDt.Rows[context.i]);
                            context.i--;
                            rowCount = context.aqy.chooseDt.Rows.Count;
                        }
                    }
                }

                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                Yp7jJRgx5NaTcQcrmUZ();
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription(string.Format("正在导入{0}条运单记录.....", batch.chooseDt.Rows.Count));

                // An empty table after filtering means every code was rejected, and ImportToLocal
                // is not called.
                if (batch.chooseDt.Rows.Count == 0)
                {
                    splashManager.SetWaitFormDescription("所有单号不符合条件，导入失败");
                }
                else if (ImportToLocal(batch.chooseDt, ref importedBills, ref errors))
                {
                    // The daily entry count and the grid's bill-code summary change only when
                    // ImportToLocal reports success.
                    CommonValidate.UpdateEnterCountByDate(DateTime.Now, importedBills.Count, 1);
                    billGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", billGridView.RowCount);
                    splashManager.SetWaitFormDescription(string.Format("成功导入{0}条，失败：{1}", importedBills.Count, errors.Count));
                }

                // The pause keeps the final message readable before the wait form closes.
                Thread.Sleep(1500);
                splashManager.CloseWaitForm();
                // Errors from the import are added to the earlier validation errors, so the error
                // window shows both sets, ordered by the selector's key.
                importErrors.AddRange(errors);

                if (importErrors.Count > 0)
                {
                    // The wait form was closed just above, so this check stops a second close call
                    // while it is hidden.
                    if (splashManager != null && splashManager.IsSplashFormVisible)
                    {
                        splashManager.CloseWaitForm();
                    }
                    FrmImportError errorForm = new FrmImportError
                    {
                        ErrorList = importErrors.OrderBy(new Func<ApplicationErrorInfo, string>(BillSelectors.BillCodeSelector.aqp)).ToList()
                    };
                    errorForm.Show(this);
                }

                noticeLabel.Text = string.Format("通知:有{0}个错误消息", importErrors.Count);
                TimeSpan elapsed = DateTime.Now - StartDt;
                noticeLabel.Text = noticeLabel.Text + string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒", elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds);
            }
            catch (Exception ex)
            {
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void ClearCheckBills()
        {
            if (CheckBillManager.Count == 0)
            {
                return;
            }
            foreach (BillCheckTask task in CheckBillManager.Values)
            {
                // Threads found sleeping, waiting or running are interrupted first. Then every
                // task's thread is aborted, whatever its state, before the dictionary is emptied.
                ThreadState threadState = GetThreadState(GetWorkerSource(task));
                if (threadState == ThreadState.WaitSleepJoin || threadState == ThreadState.Running)
                {
                    InterruptThread(GetWorkerSource(task));
                }
                AbortThread(GetWorkerSource(task));
            }
            CheckBillManager.Clear();
        }

        private void OnImportButtonClick(object sender, EventArgs e)
        {
            // Only a path that exists on disk is stored as the default before the form closes.
            if (File.Exists(filePathEdit.Text))
            {
                StoreDefaultExcelPath(filePathEdit.Text);
            }
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 256 and 260 are the Win32 key-down and system-key-down messages, so Escape closes
            // the form. The method always returns false, leaving every key unhandled here.
            if ((msg.Msg == 256 || msg.Msg == 260) && keyData == Keys.Escape)
            {
                Close();
            }
            return false;
        }

        private void FrmImportDataDRARELORCustomer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no path, or a path to a missing file, the form closes without asking and
            // nothing is stored.
            if (string.IsNullOrEmpty(filePathEdit.Text.Trim()))
            {
                return;
            }
            if (!File.Exists(filePathEdit.Text))
            {
                return;
            }
            // Any answer but Cancel counts as consent: the check threads are stopped, the path is
            // saved and the dialog result becomes OK.
            if (XtraMessageBox.Show("确定关闭当前窗体吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.Cancel)
            {
                ClearCheckBills();
                StoreDefaultExcelPath(filePathEdit.Text);
                DialogResult = DialogResult.OK;
                return;
            }
            e.Cancel = true;
        }

        private void ValidateFilePath(object sender, EventArgs e)
        {
            try
            {
                // Process.Start opens the path with the shell's associated program. A bad path
                // raises an exception, which is shown as a message.
                System.Diagnostics.Process.Start(filePathEdit.Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void DrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            // Data rows are numbered from one, so handle 0 shows "1". Group rows have negative
            // handles and show as "G-1", "G-2" and so on. Handles at or below -1000, such as the
            // new-item and auto-filter rows, get no text.
            if (e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
            else if (e.RowHandle > -1000)
            {
                e.Info.Appearance.BackColor = Color.AntiqueWhite;
                e.Info.DisplayText = "G" + e.RowHandle;
            }
        }

        private void FormatOrderTypeText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == DRARELOR_BILLEntity.FieldORDER_TYPE)
            {
                string value = e.Value.ToString();
                // Every value other than "2", including "1", is shown as 普通.
                e.DisplayText = value == "2" ? "优鲜送" : "普通";
            }
        }

        private void BillGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName != "ORDER_TYPE")
            {
                return;
            }
            // The value is read from the underlying DataRow and trimmed. Values other than "1" and
            // "2" keep the default appearance.
            string value = billGridView.GetDataRow(e.RowHandle)[e.Column.FieldName].ToString().Trim();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            if (value == "1")
            {
                lVGDid6qi6f4SgQRBtm(e.Appearance, g9JIFP6gsVEMJp0RBbS());
            }
            else if (value == "2")
            {
                lVGDid6qi6f4SgQRBtm(e.Appearance, hb7q4T6scu8CeLWCqvp());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer-created components container is disposed only on an explicit dispose,
            // not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
