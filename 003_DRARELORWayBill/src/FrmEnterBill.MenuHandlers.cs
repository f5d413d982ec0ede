/*
 * A waybill entry screen. ClickBind copies the bill in the grid's focused row into the editor
 * fields and then sets the amount field from the bill code. Most menu and toolbar handlers only
 * pass the grid and its view to GridExporter with a chosen format. Word export first checks that
 * Word is installed. The SMS subscription and printing both collect bill codes from rows whose
 * "Check" cell reads as true, and CheckAllRows and UncheckAllRows write that same column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DotNet.Utilities;
using DotNet.WinForm;

using DevExpress.XtraBars;

using DRARELOR.BillPrint;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录入运单
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        #region 选中行绑定

        /// <summary>
        /// 把列表中选中的运单加载到录入区
        /// </summary>
        public void ClickBind()
        {
            // While the save button is enabled, binding stops here, so the grid row never replaces
            // what the editor currently holds.
            if (this.SaveBarButton.Enabled)
            {
                return;
            }
            // The check for a focused row applies only when the editor already has a code. If the
            // trimmed code equals the focused row's code, the editor already shows that bill and
            // nothing is reloaded.
            if (this.BillCodeEdit.Text.Trim().Length > 0)
            {
                if (this.BillGridView.GetFocusedRow() == null)
                {
                    return;
                }
                string billCode = this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldBILL_CODE).ToString();
                if (this.BillCodeEdit.Text.Trim() == billCode)
                {
                    return;
                }
            }
            // The flag is true only while LoadBillFromGrid runs and is cleared as soon as it
            // returns, so code that reads it can tell a load apart from typing.
            EnterBillCodeText = true;
            this.LoadBillFromGrid();
            EnterBillCodeText = false;
            // These tags are written again on every bind, after the load.
            this.ToPaymentEdit.Tag = 5000;
            this.GoodsPaymentText.Tag = 10000;
            // IsStoreBillCode fills ewaybillcode through ref. When it returns true, that number
            // goes into the amount field's tag and the field is enabled. Otherwise the field is
            // disabled and its tag keeps whatever value it had before.
            decimal ewaybillcode = 0;
            if (CommonValidate.IsStoreBillCode(this.BillCodeEdit.Text.Trim(), ref ewaybillcode))
            {
                this.StorePriceEdit.Enabled = true;
                this.StorePriceEdit.Tag = ewaybillcode;
            }
            else
            {
                this.StorePriceEdit.Enabled = false;
            }
            // Cleared in both branches, so an amount typed for a previous bill never carries over.
            this.StorePriceEdit.Text = string.Empty;
        }

        #endregion

        #region 事件

        private void OnToolbarMenuItemClick(object sender, EventArgs e)
        {
            // Reuses the delete handler with event args built from the menu item's first link, so
            // the item needs at least one link.
            OnDeleteBillsItemClick(this, new ItemClickEventArgs(ToolbarMenuItem, ToolbarMenuItem.Links[0]));
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            // Closing only triggers a refresh, with null event args.
            OnRefreshItemClick(this, null);
        }

        private void OnSendBillMessageClick(object sender, EventArgs e)
        {
            // Exports the grid as plain text. The bar-item handlers further down repeat these same
            // exporter calls.
            new GridExporter().Export(ExportFormat.Text, BillGrid, BillGridView);
        }

        private void OnShowBillReportClick(object sender, EventArgs e)
        {
            new GridExporter().Export(ExportFormat.Html, BillGrid, BillGridView);
        }

        private void OnExportBillDataClick(object sender, EventArgs e)
        {
            new GridExporter().Export(ExportFormat.Image, BillGrid, BillGridView);
        }

        private void OnPrintBarItemClick(object sender, EventArgs e)
        {
            // Passes null args, which OnPrintBillsClick never reads.
            OnPrintBillsClick(this, null);
        }

        private void OnUnsubscribeClick(object sender, EventArgs e)
        {
            SubscribeBillMessages(false);
        }

        private void OnSubscribeClick(object sender, EventArgs e)
        {
            SubscribeBillMessages(true);
        }

        /// <summary>
        /// 订阅或取消运单短信
        /// </summary>
        /// <param name="subscribe">true 订阅，false 取消</param>
        private void SubscribeBillMessages(bool subscribe = false)
        {
            // With an empty grid there is nothing to select, so the method stops before building
            // any list.
            if (this.BillGridView.RowCount <= 0)
            {
                ShowMessage("本地无运单数据，请添加。", AppMessage.MSG0000);
                return;
            }
            List<string> billCodes = new List<string>();
            // A row is selected only if its "Check" cell is non-null and its text parses as a bool
            // true. A failed parse leaves isChecked false. For example, rows with Check values
            // true, null and false yield one code.
            for (int i = 0; i < this.BillGridView.RowCount; i++)
            {
                object check = this.BillGridView.GetRowCellValue(i, "Check");
                if (check == null)
                {
                    continue;
                }
                bool isChecked;
                bool.TryParse(check.ToString(), out isChecked);
                if (isChecked)
                {
                    billCodes.Add(this.BillGridView.GetRowCellValue(i, DRARELOR_BILLEntity.FieldBILL_CODE).ToString());
                }
            }
            if (billCodes.Count == 0)
            {
                ShowMessage("请至少选中一条运单记录！", AppMessage.MSG0000);
                return;
            }
            // The balance check runs only when subscribing, so unsubscribing goes ahead whatever
            // the label shows.
            if (subscribe && IsLabelArrears(this.statusLabel))
            {
                ShowMessage("短信余额不足，请及时充值，订阅失败！", AppMessage.MSG0000);
                return;
            }
            int successCount = 0;
            // The default button is No (Button2). {1} is the action word and {0} the count, so
            // subscribing two bills asks "确定订阅2条运单订阅短信记录吗？".
            if (ShowMessageBoxWithDefault(string.Format("确定{1}{0}条运单订阅短信记录吗？", billCodes.Count, subscribe ? "订阅" : "取消"), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            // One manager on the local SQLite connection serves every code in the loop.
            DRARELOR_BILL_MESSAGEManager manager = new DRARELOR_BILL_MESSAGEManager((IDbHelper)CreateDbHelper(CurrentDbType.SQLite, GetBillSqliteConnection()));
            foreach (string billCode in billCodes)
            {
                // Codes without a message row are skipped and not counted. If three are selected
                // and one has no row, at most two succeed.
                if (!manager.Exists(new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE, billCode)))
                {
                    continue;
                }
                KeyValuePair<string, object> whereParameter = new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE, billCode);
                // All three flags receive the same value from BoolToShort(subscribe).
                List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE, BoolToShort(subscribe)),
                    new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE, BoolToShort(subscribe)),
                    new KeyValuePair<string, object>(DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE, BoolToShort(subscribe))
                };
                // A code counts as done only when SetProperty reports more than zero rows changed.
                if (manager.SetProperty(whereParameter, parameters) > 0)
                {
                    successCount++;
                }
            }
            ShowMessage(string.Format("成功{1}{0}条运单短信订阅。", successCount, subscribe ? "订阅" : "取消"), AppMessage.MSG0000);
            // Refreshes after the result message, so the grid shows the updated flags.
            OnRefreshItemClick(this, null);
        }

        /// <summary>
        /// 导入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnImportBillMenuClick(object sender, ItemClickEventArgs e)
        {
            // Only downloads the "ImportBill" Excel template; no data is read here.
            DownloadExcelTemplateFile("ImportBill");
        }

        private void OnImportBillItemClick(object sender, ItemClickEventArgs e)
        {
            // Despite the name, this writes the grid out as Excel.
            new GridExporter().Export(ExportFormat.Excel, BillGrid, BillGridView);
        }

        private void OnPrintBillListItemClick(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Pdf, BillGrid, BillGridView);
        }

        private void OnShowBillReportItemClick(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Html, BillGrid, BillGridView);
        }

        private void OnExportBillDataItemClick(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Image, BillGrid, BillGridView);
        }

        private void OnSendBillMessageItemClick(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Text, BillGrid, BillGridView);
        }

        private void OnExportWordClick(object sender, ItemClickEventArgs e)
        {
            // Export goes ahead only when CheckWordInstalled returns true; otherwise the user is
            // told Word is missing.
            if (CheckWordInstalled())
            {
                new GridExporter().Export(ExportFormat.Word, BillGrid, BillGridView);
            }
            else
            {
                ShowMessage("电脑未安装Word，无法导出", AppMessage.MSG0000);
            }
        }

        /// <summary>
        /// 打印选中的运单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrintBillsClick(object sender, ItemClickEventArgs e)
        {
            if (this.BillGridView.RowCount <= 0)
            {
                ShowMessage("本地暂无录单数据，请先录单", AppMessage.MSG0000);
                return;
            }
            List<string> billCodes = new List<string>();
            // Same selection rule as SubscribeBillMessages: the cell must be non-null and parse as
            // true.
            for (int i = 0; i < this.BillGridView.RowCount; i++)
            {
                object check = this.BillGridView.GetRowCellValue(i, "Check");
                if (check == null)
                {
                    continue;
                }
                bool isChecked;
                bool.TryParse(check.ToString(), out isChecked);
                if (isChecked)
                {
                    billCodes.Add(this.BillGridView.GetRowCellValue(i, DRARELOR_BILLEntity.FieldBILL_CODE).ToString());
                }
            }
            if (!billCodes.Any())
            {
                ShowMessageDialog("至少选择一条运单记录");
                return;
            }
            // The bills are read from local storage by code, not from the grid, and shown in a
            // modal print preview.
            ShowFormDialog(new FrmBillPrintView((DataTable)GetLocalBillsByCode(billCodes.ToArray()), false));
        }

        #endregion

        #region 行选择
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckAllRows(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < this.BillGridView.RowCount; i++)
            {
                // Sets the column by row index from 0 to RowCount - 1, which is the same range the
                // selection loops read.
                this.BillGridView.SetRowCellValue(i, "Check", true);
            }

        }

        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UncheckAllRows(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < this.BillGridView.RowCount; i++)
            {
                this.BillGridView.SetRowCellValue(i, "Check", false);
            }
        }

        private void OnFilterTextKeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, so special characters are filtered as the user types.
            CommonValidate.FilterSpecialChar(SenderAddressEdit, false);
        }

        private void OnKeywordKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(ReceiverAddressText, false);
        }
        #endregion
    }
}
