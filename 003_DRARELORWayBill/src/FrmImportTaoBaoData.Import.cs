/*
 * Imports the shop orders shown in the grid into the local SQLite waybill store. ImportBills2
 * checks each order's sender and receiver fields in a fixed order and refuses cash-on-delivery
 * where the area filter flags the receiver's area. It saves each remaining order with a message
 * record and removes it from billList, then rebinds the grid and lists the rejected orders in
 * FrmImportError. The progress bar doubles as the success counter, so its Value is read afterwards
 * for the summary and the daily entry count. The other handlers number grid rows, export to Excel,
 * count codes typed into billsMemo, switch a full-screen layout through a button caption, and
 * start one background batch per user and key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
// ReSharper disable SwitchStatementMissingSomeCases
// ReSharper disable InconsistentNaming
// ReSharper disable ArrangeThisQualifier

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入淘宝订单
    /// </summary>
    public partial class FrmImportTaoBaoData : BaseForm
    {
        /// <summary>
        /// 选项提示
        /// </summary>
        /// <param name="toolTip">提示控制器</param>
        /// <param name="title">标题</param>
        /// <param name="content">显示内容</param>
        public static void ShowToolTip(ToolTipController toolTip, string title, string content)
        {
            //获取当前鼠标的坐标
            var p = Control.MousePosition;

            //显示控件提示的内容
            toolTip.ShowHint(content, title, p);
        }

        /// <summary>
        /// 批量导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportBills2(object sender, ItemClickEventArgs e)
        {
            // With no rows the import ends at once, and the progress bar and dialogs are left
            // unchanged.
            if (this.billGridView.RowCount <= 0)
            {
                return;
            }
            // Only a List<DRARELOR_BILLEntityExtend> data source is handled; any other binding type
            // ends the import silently.
            var tbList = this.billGridView.DataSource as List<DRARELOR_BILLEntityExtend>;
            if (tbList == null)
            {
                return;
            }
            // The selection is cleared before rows start being removed from the bound list.
            ClearGridSelection(this.billGridView);
            // One SQLite helper is shared by both managers, so each bill and its message record go
            // to the same database.
            SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
            DRARELOR_BILLManager mag = new DRARELOR_BILLManager(dbHelper);
            DRARELOR_BILL_MESSAGEManager msgManager = new DRARELOR_BILL_MESSAGEManager(dbHelper);
            // The bar's Value is the success counter: it rises only after both the bill and its
            // message are stored, and it is read afterwards for the summary and the daily count.
            progressBar.Maximum = tbList.Count;
            progressBar.Value = 0;
            //获取错误提示信息
            List<ApplicationErrorInfo> errors = new List<ApplicationErrorInfo>();
            // The index is stepped back whenever an order is saved, so the loop relies on billList
            // and tbList being the same list: removing the saved order shifts the next one into
            // the current slot.
            for (int billcodeIndex = 0; billcodeIndex < tbList.Count; billcodeIndex++)
            {
                var q = tbList[billcodeIndex];
                //判断填写错误数据提示
                #region 必填项校验提示
                if (IsStringEmpty(GetSendMan(q)))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，发件人姓名不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.SEND_MOBILE))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，发件人电话不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.SEND_PROV_NAME))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，发件人省份不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.SEND_CITY_NAME))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，发件人城市不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.SEND_COUNTY_NAME))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，发件人区县不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.SEND_ADDRESS))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，发件人详细地址不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.RECE_TRUE_NAME))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，收件人姓名不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.RECE_MOBILE))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，收件人电话不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.RECE_PROV_NAME))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，收件人省份不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.RECE_CITY_NAME))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，收件人城市不可为空", q.BILL_CODE) });
                    continue;
                }
                if (string.IsNullOrWhiteSpace(q.RECE_COUNTY_NAME))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，收件人区县不可为空", q.BILL_CODE) });
                    continue;
                }
                if (IsStringEmpty(GetLoadDestination(q)))
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，收件人详细地址不可为空", q.BILL_CODE) });
                    continue;
                }
                #endregion
                //区域不允许录入代收货款校验
                decimal codPrice = q.GOODS_PAYMENT != null ? (decimal)q.GOODS_PAYMENT : 0;
                // A missing GOODS_PAYMENT counts as 0, so only orders with a positive
                // cash-on-delivery amount are checked. The area is keyed as province-city-county,
                // e.g. A-B-C.
                if (codPrice > 0)
                {
                    var area = (string)FilterGoodsPaymentByArea(CommonValidate.GetArea(true), string.Concat(q.RECE_PROV_NAME, "-", q.RECE_CITY_NAME, "-", q.RECE_COUNTY_NAME));
                    // A null result lets the order through; a result containing the character 1
                    // rejects it.
                    if (area != null && area.Contains("1"))
                    {
                        errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}运单号收件区域不允许录入代收货款", q.BILL_CODE.Trim()) });
                        continue;
                    }
                }
                // Both inserts must succeed: Add must return a non-empty result and the message
                // record must report at least one row. When Add returns empty, no message record is
                // written; that order stays in the list, the index moves on, and it goes into errors.
                if (mag.Add(q, false, false).Length == 0)
                {
                    errors.Add(new ApplicationErrorInfo { BILL_CODE = q.BILL_CODE, Message = string.Format("{0}淘宝运单号，保存失败", q.BILL_CODE) });
                    continue;
                }
                if (AddBillMessageRecord(msgManager, GetBillMessage(q), dbHelper) > 0)
                {
                    progressBar.Value++;
                    billList.Remove(q);
                    billcodeIndex--;
                }
            }
            PlaySuccessTone();
            // If tbList is billList, saved orders have already been removed, so tbList.Count is
            // the number left: with 10 orders and 7 saved, the box reads success 7, failure 3.
            MessageBoxEx.Show(string.Format("成功{0}条，失败{1}条", progressBar.Value, tbList.Count), AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Passes the current time and the success count taken from the progress bar.
            CommonValidate.UpdateEnterCountByDate(DateTime.Now, progressBar.Value, 1);
            // Rebinding to billList and refreshing makes the grid show only the orders that were
            // not saved.
            billGrid.DataSource = billList;
            RefreshGridData(billGrid);
            if (errors.Any())
            {
                // Rejected orders are listed only after the summary, in a modal dialog owned by
                // this form.
                var frm = new FrmImportError { ErrorList = errors };
                frm.ShowDialog(this);
            }
        }

        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            // Mouse presses on the grid are passed to SelectGridCells with the same sender and
            // arguments.
            SelectGridCells(sender, e);
        }

        private void DrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Right alignment is applied to every indicator cell, even those that return early
            // below.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            // Data rows get a 1-based number, so handle 0 shows 1. Group rows have negative
            // handles and show e.g. G-1 on an AntiqueWhite background. Handles at or below -1000
            // keep their default text.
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

        private void ExportBills(object sender, ItemClickEventArgs e)
        {
            // Writes the rows of billGridView, as bound to billGrid, to an Excel file through
            // GridExporter.
            new GridExporter().Export(ExportFormat.Excel, billGrid, billGridView);
        }

        private void MemoKeyDown(object sender, KeyEventArgs e)
        {
            // When the box is empty or blank, the count label keeps its last value; only
            // ClearInput resets it to 0.
            if (string.IsNullOrEmpty(billsMemo.Text.Trim()))
            {
                return;
            }
            // The untrimmed text is split by SplitMobileNumbers, and only the number of resulting
            // codes is shown.
            var billCodes = SplitMobileNumbers(billsMemo.Text, false, true);
            countLabel.Text = billCodes.Length.ToString(CultureInfo.InvariantCulture);
        }

        private void ToggleFullScreen(object sender, ItemClickEventArgs e)
        {
            // The button caption is the only record of the current mode, so both caption strings
            // must match exactly or the toggle stops working.
            if (fullScreenButton.Caption == "全屏")
            {
                mainSplitter.PanelVisibility = SplitPanelVisibility.Panel2;
                // SuspendLayout here is paired with ResumeLayout when leaving full screen, so the
                // two branches must alternate.
                mainSplitter.SuspendLayout();
                fullScreenButton.Caption = "退出全屏";
            }
            else
            {
                mainSplitter.PanelVisibility = SplitPanelVisibility.Both;
                mainSplitter.ResumeLayout();
                fullScreenButton.Caption = "全屏";
            }
        }

        private void ClearInput(object sender, ItemClickEventArgs e)
        {
            // Clears the box and resets both counters so the next entry starts from zero, then
            // returns focus for typing.
            billsMemo.Text = string.Empty;
            countLabel.Text = "0";
            messageLabel.Text = "0";
            billsMemo.Focus();
        }

        /// <summary>
        /// 后台上传
        /// </summary>
        /// <param name="billCodeList">运单数据</param>
        /// <param name="billKey">任务标识</param>
        private void StartImportTask(List<string> billCodeList, string billKey)
        {
            // Batches are keyed by user code plus "_" plus billKey, so a user runs at most one
            // batch per key; a repeat call with an existing key ignores its billCodeList.
            BillCodeBatch GFBillMGR = TaoBaoBillManager[BaseSystemInfo.UserInfo.Code + "_" + billKey] as BillCodeBatch;
            if (GFBillMGR == null)
            {
                // The key is looked up again inside the lock so that two calls racing past the
                // first check cannot both create and start a worker.
                lock (this)
                {
                    GFBillMGR = TaoBaoBillManager[BaseSystemInfo.UserInfo.Code + "_" + billKey] as BillCodeBatch;
                    if (GFBillMGR == null)
                    {
                        GFBillMGR = new BillCodeBatch();
                        TaoBaoBillManager[BaseSystemInfo.UserInfo.Code + "_" + billKey] = GFBillMGR;
                        GFBillMGR.Items = billCodeList;
                        GFBillMGR.Message = BaseSystemInfo.UserInfo.Code;
                        // The batch object itself is passed to RunImportWorker as the thread
                        // argument. It is already registered in TaoBaoBillManager before the
                        // thread starts.
                        GFBillMGR.Worker = new Thread(RunImportWorker) { Priority = ThreadPriority.Normal };
                        GFBillMGR.Worker.Start(GFBillMGR);
                    }
                }
            }
        }

    }
}
