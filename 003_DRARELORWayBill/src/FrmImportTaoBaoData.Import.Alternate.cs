/*
 * Imports TaoBao waybill rows shown in the grid into a local SQLite store, and handles the form's
 * grid, toolbar and input events. StartImport registers one GridRowSource per user code and
 * open-state key and starts a background thread running LoadTaoBaoBills. That thread looks up each
 * bill code and hands the result back to the UI thread through ProcessImport. ImportTaoBaoBills
 * then walks the bound list and rejects rows that have an empty sender or receiver field or fail
 * the cash-on-delivery area check. It saves the remaining rows with a message record and drops
 * each saved row from pendingBills before rebinding the grid and showing any errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;

using DevExpress.XtraEditors;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 淘宝数据导入窗口
    /// </summary>
    public partial class FrmImportTaoBaoData : DotNet.WinForm.BaseForm
    {
        #region 导入数据主逻辑
        /// <summary>
        /// 导入淘宝数据
        /// </summary>
        private void ImportTaoBaoBills(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty grid means nothing is imported, and the data source must also be a
            // DRARELOR_BILLEntityExtend list; otherwise the method returns without touching the
            // database.
            if (billGridView.RowCount <= 0)
            {
                return;
            }
            List<DRARELOR_BILLEntityExtend> list = billGridView.DataSource as List<DRARELOR_BILLEntityExtend>;
            if (list == null)
            {
                return;
            }
            billGridView.ClearSelection();
            // One SQLite helper is shared by the bill and message managers, so both writes for a
            // row go through the same connection.
            SqLiteHelper helper = new SqLiteHelper((string)GetBillSqliteConnection());
            DRARELOR_BILLManager manager = new DRARELOR_BILLManager(helper);
            DRARELOR_BILL_MESSAGEManager messageManager = new DRARELOR_BILL_MESSAGEManager(helper);
            // The progress bar also serves as the success counter. Its Value is raised only after
            // a bill and its message record are both stored, and it is reused for the summary text
            // and the daily count.
            progressBar.Maximum = list.Count;
            progressBar.Value = 0;
            List<ApplicationErrorInfo> errorList = new List<ApplicationErrorInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                DRARELOR_BILLEntityExtend item = list[i];
                // Fields are checked in a fixed order, sender before receiver, and only the first
                // empty one is reported for each row. For bill code 123 with no sender name, the
                // entry reads 123淘宝运单号，发件人姓名不可为空.
                if (IsEmptyText(GetSendMan(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，发件人姓名不可为空");
                    continue;
                }
                if (IsEmptyText(GetSendPhone2(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，发件人电话不可为空");
                    continue;
                }
                if (IsEmptyText(GetSendProvince(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，发件人省份不可为空");
                    continue;
                }
                if (IsEmptyText(GetSendCity2(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，发件人城市不可为空");
                    continue;
                }
                if (IsEmptyText(GetSendCounty(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，发件人区县不可为空");
                    continue;
                }
                if (IsEmptyText(GetLoadDeparture(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，发件人详细地址不可为空");
                    continue;
                }
                if (IsEmptyText(GetReceiveMan(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，收件人姓名不可为空");
                    continue;
                }
                if (IsEmptyText(GetReceivePhone(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，收件人电话不可为空");
                    continue;
                }
                if (IsEmptyText(GetReceiveProvince(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，收件人省份不可为空");
                    continue;
                }
                if (IsEmptyText(GetReceiveCity(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，收件人城市不可为空");
                    continue;
                }
                if (IsEmptyText(GetReceiveCounty(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，收件人区县不可为空");
                    continue;
                }
                if (IsEmptyText(GetLoadDestination(item)))
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，收件人详细地址不可为空");
                    continue;
                }

                decimal? val = item.GOODS_PAYMENT;
                // A null payment becomes an empty string and so counts as zero; only a positive
                // amount triggers the area check.
                decimal goodsPayment = IsEmptyText(val.ToString()) ? decimal.Zero : ToDecimalValue(item.GOODS_PAYMENT);
                if (IsGreaterThan(goodsPayment, decimal.Zero))
                {
                    // The receiver area is passed as province, city and county joined with
                    // hyphens, and the row is rejected when the returned text contains 1.
                    string area = (string)FilterGoodsByPaymentArea(CommonValidate.GetArea(true),
                        ConcatStrings(new string[] { (string)GetReceiveProvince(item), "-", (string)GetReceiveCity(item), "-", (string)GetReceiveCounty(item) }));
                    if (area != null && StringContains(area, "1"))
                    {
                        ApplicationErrorInfo error = new ApplicationErrorInfo();
                        SetErrorBillCode(error, GetBillCode(item));
                        // Unlike AddImportError, this message trims the bill code before
                        // formatting it.
                        SetErrorInfo(error, FormatText("{0}运单号收件区域不允许录入代收货款", TrimText(GetBillCode(item))));
                        errorList.Add(error);
                        continue;
                    }
                }

                // A bill that fails to save is skipped with an error entry. It therefore appears
                // in the error window but not in the success count.
                if (GetTextLength(manager.Add(item, false, false)) <= 0)
                {
                    AddImportError(errorList, item, "{0}淘宝运单号，保存失败");
                    continue;
                }
                // When the message record fails, the row is skipped without an error entry. It
                // stays pending, is not counted as a success and does not appear in the error
                // window.
                if (AddBillMessageRecord(messageManager, GetBillMessage(item), helper) <= 0)
                {
                    continue;
                }
                progressBar.Value++;
                pendingBills.Remove(item);
                // The index steps back after the saved item leaves pendingBills, which keeps the
                // loop on the next row when pendingBills is the same list being iterated.
                i--;
            }

            PlaySuccessSound();
            // The failure figure is list.Count read after the loop, not the size of errorList.
            ShowMessageBox(FormatMessageText("成功{0}条，失败{1}条", progressBar.Value, list.Count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            //统计收入量
            CommonValidate.UpdateEnterCountByDate(DateTime.Now, progressBar.Value, 1);
            // The grid is rebound to pendingBills, so the rows that are still pending are shown.
            billGrid.DataSource = pendingBills;
            RefreshGridData(billGrid);
            if (errorList.Any())
            {
                // The error window opens only when at least one row failed.
                ShowFormOwned(new FrmImportError() { ErrorList = errorList }, this);
            }
        }

        /// <summary>
        /// Builds one error entry whose text is the format string filled with the untrimmed bill
        /// code as {0}.
        /// </summary>
        private void AddImportError(List<ApplicationErrorInfo> errorList, DRARELOR_BILLEntityExtend item, string format)
        {
            ApplicationErrorInfo error = new ApplicationErrorInfo();
            SetErrorBillCode(error, GetBillCode(item));
            SetErrorInfo(error, FormatText(format, GetBillCode(item)));
            errorList.Add(error);
        }

        #endregion

        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            SelectGridCells(sender, e);
        }

        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Right alignment is applied to every cell drawn through this handler, before the
            // indicator check.
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            int rowIndex = e.RowHandle;
            // Data rows get a 1-based number, so handle 0 shows 1. Negative handles above -1000,
            // which DevExpress uses for group rows, show G plus the handle on the highlight
            // colour, so -2 becomes G-2. Lower handles keep the default text.
            if (rowIndex >= 0)
            {
                e.Info.DisplayText = (rowIndex + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (rowIndex > -1000)
            {
                e.Info.Appearance.BackColor = GetHighlightColor();
                e.Info.DisplayText = "G" + rowIndex;
            }
        }

        private void ExportGridData(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Excel, billGrid, billGridView);
        }

        private void BillCodeMemo_KeyUp(object sender, KeyEventArgs e)
        {
            // The count label updates only for non-blank text. Deleting the memo text by typing
            // leaves the last count in place, and ClearInput resets it to 0.
            if (!IsEmptyText(billCodeMemo.Text.Trim()))
            {
                string[] strArray = (string[])SplitMobileNumbers(billCodeMemo.Text, false, true);
                countLabel.Text = strArray.Length.ToString(CultureInfo.InvariantCulture);
            }
        }

        private void ToggleFullScreen(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button caption is the only state. While it reads 全屏, the splitter shows just
            // Panel2; otherwise both panels come back.
            if (fullScreenItem.Caption == "全屏")
            {
                mainSplitter.PanelVisibility = SplitPanelVisibility.Panel2;
                RefreshControlLayout(mainSplitter);
                fullScreenItem.Caption = "退出全屏";
            }
            else
            {
                mainSplitter.PanelVisibility = SplitPanelVisibility.Both;
                ResumeControlLayout(mainSplitter);
                fullScreenItem.Caption = "全屏";
            }
        }

        private void ClearInput(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            billCodeMemo.Text = string.Empty;
            countLabel.Text = "0";
            errorCountLabel.Text = "0";
            billCodeMemo.Focus();
        }

        private void StartImport(List<string> billCodeList, string myOpenState)
        {
            // Each user and open-state pair gets at most one loader. A second call with the same
            // key does nothing, and its bill code list is ignored.
            string key = BaseSystemInfo.UserInfo.Code + "_" + myOpenState;
            GridRowSource source = TaoBaoBillManager[key] as GridRowSource;
            if (source == null)
            {
                // Double-checked locking: the key is read again inside the lock, so two concurrent
                // callers cannot both create and start a loader.
                lock (this)
                {
                    source = TaoBaoBillManager[key] as GridRowSource;
                    if (source == null)
                    {
                        source = new GridRowSource();
                        TaoBaoBillManager[key] = source;
                        source.BillCodes = billCodeList;
                        source.UserCode = BaseSystemInfo.UserInfo.Code;
                        // The source is stored under the key before its thread starts, and it is
                        // passed to LoadTaoBaoBills as the thread argument.
                        source.LoadThread = new Thread(new ParameterizedThreadStart(LoadTaoBaoBills)) { Priority = ThreadPriority.Normal };
                        source.LoadThread.Start(source);
                    }
                }
            }
        }

        private void LoadTaoBaoBills(object state)
        {
            try
            {
                GridRowSource source = state as GridRowSource;
                if (source != null)
                {
                    // Runs on the background thread. Each bill code is handled on its own, so a
                    // failure is logged and the loop moves on to the next code.
                    foreach (string billCode in source.BillCodes)
                    {
                        try
                        {
                            TAB_TAOBAO_BILLEntity entity = null;
                            try
                            {
                                entity = new TaoBaoHelper().GetTaoBaoByBillCode(billCode);
                            }
                            catch (Exception lookupException)
                            {
                                // A failed lookup leaves entity null, and that null is still
                                // passed on to ConvertTaoBaoBill.
                                LogException(lookupException);
                            }
                            ConvertTaoBaoBill(entity);
                            UiUpdater updater = new UiUpdater(ProcessImport);
                            // Grid changes are marshalled to the UI thread by invoking
                            // ProcessImport on this form with the source's current row value.
                            InvokeOnControl(this, updater, new object[] { GetSourceRowValue(source) });
                        }
                        catch (Exception itemException)
                        {
                            LogException(itemException);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything outside the per-code handling, such as an error while
                // enumerating BillCodes, so the thread ends by logging instead of throwing.
                LogException(ex);
            }
        }
    }
}
