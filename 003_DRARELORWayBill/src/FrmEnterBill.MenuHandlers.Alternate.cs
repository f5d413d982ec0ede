/*
 * Handles the bill-entry form's menu and toolbar clicks, and filters keystrokes in several edit
 * boxes. Many handlers simply forward to another handler or pass an export format to a new
 * GridExporter together with BillGrid and BillGridView. The subscription and print actions both
 * scan every row for a "Check" cell that parses as true, collect that row's bill code, and act
 * only on that list. ApplySubscription writes three message flags per selected bill into SQLite
 * and then reloads the grid. ClickBind rebuilds the bill entity and resets the Tag values on
 * several edits; AmountKeyUp later reads AmountEdit.Tag as the upper limit for the typed amount.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.BusinessUtil;
using DRARELOR.WayBill.Common;
using DRARELOR.WayBill.Model;
using DevExpress.XtraGrid.Columns;
using DRARELOR.WayBill.Utilities;
using DotNet.Model;
using DotNet.WinForm;
using DRARELOR.WayBill.Common.Basic;

namespace DRARELOR.WayBill
{
	/// <summary>
	/// 录单界面
	/// </summary>
	public partial class FrmEnterBill : BaseForm
	{
        /// <summary>
        /// Does nothing while CancelItem is enabled. When a bill code is typed, it also does
        /// nothing unless the grid has a focused row whose bill code equals the trimmed text.
        /// </summary>
        public void ClickBind()
        {
            if (CancelItem.Enabled)
            {
                return;
            }
            if (BillCodeEdit.Text.Trim().Length > 0)
            {
                if (this.BillGridView.GetFocusedRow() == null)
                {
                    return;
                }
                string BILL_CODE = this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldBILL_CODE).ToString();
                if (BillCodeEdit.Text.Trim() != BILL_CODE)
                {
                    return;
                }
            }
            // The flag is raised only for the duration of BuildBillEntity and is cleared straight
            // after it.
            EnterBillCodeText = true;
            BuildBillEntity();
            EnterBillCodeText = false;
            // These Tag values are reset on every bind; AmountEdit's Tag is set below and read by
            // AmountKeyUp as its cap.
            MobileEdit.Tag = 5000;
            CodAmountEdit.Tag = 10000;
            decimal codMoney = 0m;
            // Only bill codes accepted by IsStoreBillCode unlock AmountEdit, with the returned
            // codMoney as the cap. Otherwise the edit is disabled and its Tag keeps its previous
            // value.
            if (CommonValidate.IsStoreBillCode(BillCodeEdit.Text.Trim(), ref codMoney))
            {
                AmountEdit.Enabled = true;
                AmountEdit.Tag = codMoney;
            }
            else
            {
                AmountEdit.Enabled = false;
            }
            // The amount is cleared whichever branch ran.
            AmountEdit.Text = string.Empty;
        }

        /// <summary>
        /// Forwards to OnDeleteBillClick with event args built from ModifyItem and its first link,
        /// so ModifyItem needs at least one link.
        /// </summary>
        private void SubscribeItemClick(object sender, EventArgs e)
        {
            OnDeleteBillClick(this, new ItemClickEventArgs(ModifyItem, ModifyItem.Links[0]));
        }

        /// <summary>
        /// Reloads the grid, passing null event args.
        /// </summary>
        private void RefreshClick(object sender, EventArgs e)
        {
            OnLoadBillsClick(this, null);
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void CheckAllRows(object sender, EventArgs e)
        {
            #region 全选
            // Only the rows counted by the view's RowCount are set, and each is addressed by its
            // index as a row handle.
            for (int rowIndex = 0; rowIndex < BillGridView.RowCount; rowIndex++)
            {
                BillGridView.SetRowCellValue(rowIndex, "Check", true);
            }
            #endregion
        }

        private void UncheckAllRows(object sender, EventArgs e)
        {
            #region 全不选
            for (int rowIndex = 0; rowIndex < BillGridView.RowCount; rowIndex++)
            {
                BillGridView.SetRowCellValue(rowIndex, "Check", false);
            }
            #endregion
        }

        /// <summary>
        /// Export handlers come in two sets, one for EventArgs sources and one for
        /// ItemClickEventArgs sources. Handlers with matching names pass the same format.
        /// </summary>
        private void ExportModeFiveClick(object sender, EventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Text, BillGrid, BillGridView);
        }

        private void ExportModeThreeClick(object sender, EventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Pdf, BillGrid, BillGridView);
        }

        private void ExportModeFourClick(object sender, EventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Html, BillGrid, BillGridView);
        }

        private void PrintClick(object sender, EventArgs e)
        {
            // Passing null is harmless because PrintBillsItemClick never reads its event args.
            PrintBillsItemClick(this, null);
        }

        private void UnsubscribeClick(object sender, EventArgs e)
        {
            ApplySubscription(false);
        }

        /// <summary>
        /// 订阅或取消运单短信
        /// </summary>
        private void ApplySubscription(bool subscribe = false)
        {
            // An empty grid stops here before any selection scan or confirmation.
            if (BillGridView.RowCount <= 0)
            {
                MessageBoxEx.Show("本地无运单数据，请添加。", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }
            List<string> billCodes = new List<string>();
            for (int rowIndex = 0; rowIndex < BillGridView.RowCount; rowIndex++)
            {
                object checkValue = BillGridView.GetRowCellValue(rowIndex, "Check");
                if (checkValue != null)
                {
                    bool isChecked = false;
                    // A Check value that doesn't parse leaves isChecked false, so that row is left
                    // out.
                    bool.TryParse(checkValue.ToString(), out isChecked);
                    if (isChecked)
                    {
                        billCodes.Add(BillGridView.GetRowCellValue(rowIndex, DRARELOR_BILLEntity.FieldBILL_CODE).ToString());
                    }
                }
            }
            if (billCodes.Count == 0)
            {
                MessageBoxEx.Show("请至少选中一条运单记录！", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }
            // Subscribing is refused while StatusLabel is visible, but unsubscribing still goes
            // ahead.
            if (subscribe && StatusLabel.Visible)
            {
                MessageBoxEx.Show("短信余额不足，请及时充值，订阅失败！", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }
            string action = subscribe ? "订阅" : "取消";
            int successCount = 0;
            // Placeholder {1} is the action word and {0} the count; for example, 3 selected bills
            // being subscribed gives "确定订阅3条…". The default button is No, so pressing Enter
            // cancels.
            if (MessageBox.Show(string.Format("确定{1}{0}条运单订阅短信记录吗？", billCodes.Count, action), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            DRARELOR_BILL_MESSAGEManager messageManager = new DRARELOR_BILL_MESSAGEManager(GetDbHelper(CurrentDbType.SQLite, GetSqliteConnection()));
            foreach (string billCode in billCodes)
            {
                // Bills with no message row are skipped and not counted, so the success count can
                // be lower than the number selected.
                if (!messageManager.Exists(new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE, billCode)))
                {
                    continue;
                }
                KeyValuePair<string, object> whereParameter = new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE, billCode);
                // All three flags get the same value from BoolToShort, so one bill's notices are
                // switched on or off together.
                List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE, BoolToShort(subscribe)),
                    new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE, BoolToShort(subscribe)),
                    new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE, BoolToShort(subscribe))
                };
                // A bill counts as a success only when the update reports at least one affected
                // row.
                if (messageManager.SetProperty(whereParameter, parameters) > 0)
                {
                    successCount++;
                }
            }
            MessageBoxEx.Show(string.Format("成功{1}{0}条运单短信订阅。", successCount, action), DotNet.Utilities.AppMessage.MSG0000);
            // Reloads the grid so it shows the updated subscription state.
            OnLoadBillsClick(this, null);
        }

        private void SubscribeClick(object sender, EventArgs e)
        {
            ApplySubscription(true);
        }

        private void ImportItemClick(object sender, ItemClickEventArgs e)
        {
            // This downloads the "ImportBill" Excel template; it does not read any file.
            DownloadExcelTemplateFile("ImportBill");
        }

        private void ExportModeOneItemClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Excel, BillGrid, BillGridView);
        }

        private void ExportModeTwoItemClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Xlsx, BillGrid, BillGridView);
        }

        private void ExportModeThreeItemClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Pdf, BillGrid, BillGridView);
        }

        private void ExportModeFourItemClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Html, BillGrid, BillGridView);
        }

        private void ExportModeFiveItemClick(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Text, BillGrid, BillGridView);
        }

        private void ExportToWordItemClick(object sender, ItemClickEventArgs e)
        {
            // Word export is tried only when CheckWordInstalled passes; otherwise the user is told
            // and nothing is exported.
            if (!CheckWordInstalled())
            {
                MessageBoxEx.Show("电脑未安装Word，无法导出", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Word, BillGrid, BillGridView);
        }

        private void PrintBillsItemClick(object sender, ItemClickEventArgs e)
        {
            if (BillGridView.RowCount <= 0)
            {
                MessageBoxEx.Show("本地暂无录单数据，请先录单", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }
            // Uses the same selection scan as ApplySubscription: unparsable or missing Check
            // values count as unchecked.
            List<string> billCodes = new List<string>();
            for (int rowIndex = 0; rowIndex < BillGridView.RowCount; rowIndex++)
            {
                object checkValue = BillGridView.GetRowCellValue(rowIndex, "Check");
                if (checkValue != null)
                {
                    bool isChecked = false;
                    bool.TryParse(checkValue.ToString(), out isChecked);
                    if (isChecked)
                    {
                        billCodes.Add(BillGridView.GetRowCellValue(rowIndex, DRARELOR_BILLEntity.FieldBILL_CODE).ToString());
                    }
                }
            }
            if (!billCodes.Any())
            {
                ShowMessageBox("至少选择一条运单记录");
                return;
            }
            #region 查询打印运单内容
            // The print data comes only from the collected codes. The view opens modally, so this
            // handler returns after the dialog closes.
            DRARELOR.BillPrint.FrmBillPrintView printView = new DRARELOR.BillPrint.FrmBillPrintView(BillPrintUtil.GetBillDataTableByCode(billCodes), false);
            printView.ShowDialog();
            #endregion
        }

        private void NoteKeyUp(object sender, KeyEventArgs e)
        {
            // Although the handler is named for the note, it filters AddressEdit.
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(AddressEdit, false);
        }

        private void ReferenceKeyUp(object sender, KeyEventArgs e)
        {
            // Filters DeclaredValueEdit, not a reference field.
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(DeclaredValueEdit, false);
        }

        private void AmountKeyUp(object sender, KeyEventArgs e)
        {
            if (AmountEdit.Text.Length <= 0)
            {
                return;
            }
            string amountText = AmountEdit.Text.Trim();
            // Text starting with "00" is collapsed to "0"; for example, "005" becomes "0". The
            // check uses the trimmed text but replaces the whole text.
            if (amountText.Length >= 2 && amountText.Substring(0, 2) == "00")
            {
                AmountEdit.Text = "0";
            }
            decimal amount;
            // Underscores are stripped before parsing. Text that still doesn't parse is left
            // untouched.
            if (!decimal.TryParse(AmountEdit.Text.Replace("_", string.Empty), out amount))
            {
                return;
            }
            // 10000 is the cap only when Tag is null.
            decimal maxAmount = 10000m;
            if (AmountEdit.Tag != null)
            {
                // If the Tag text doesn't parse, TryParse sets maxAmount to 0, so any positive
                // amount is then clamped to 0.
                decimal.TryParse(AmountEdit.Tag.ToString(), out maxAmount);
            }
            // Amounts over the cap are replaced by the cap. For example, with Tag 200, typing 350
            // leaves "200".
            if (amount > maxAmount)
            {
                AmountEdit.Text = maxAmount.ToString(CultureInfo.InvariantCulture);
                // Puts the caret past the end with nothing selected, and refocuses so typing
                // continues after the clamped value.
                AmountEdit.SelectionStart = AmountEdit.Text.Length + 10;
                AmountEdit.SelectionLength = 0;
                AmountEdit.Focus();
            }
        }

        private void ContactKeyUp(object sender, KeyEventArgs e)
        {
            // Filters special characters out of ContactEdit on every key release, as the other
            // KeyUp handlers do for their own edits.
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(ContactEdit, false);
        }
    }
}
