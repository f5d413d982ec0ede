/*
 * Handles the grid toolbar actions of the waybill entry form: opening the focused waybill for
 * editing, deleting ticked rows, cancelling an edit and reloading the list. Editing and cancelling
 * switch the same four toolbar items in opposite directions, and an enabled SaveBarButton marks an
 * edit in progress. While a bill is loaded from the grid, EnterBillCodeText is held true and
 * cleared afterwards. Delete and refresh both rebind BillGrid to the "table1Name" table from
 * GetSessionInfo and rewrite the bill-code column summary to the new row count.
 */
namespace DRARELOR.WayBill {
    using DevExpress.XtraBars;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;

    /// <summary>
    /// 录入运单
    /// </summary>
    public partial class FrmEnterBill : BaseForm {
        #region Method

        /// <summary>
        /// 编辑选中运单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddBillItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty grid stops here, before GetFocusedRow or any cell is read.
            if (this.BillGridView.RowCount <= 0)
            {
                ShowMessage("暂无运单数据，请添加", AppMessage.MSG0000);
                return;
            }

            if (this.BillGridView.GetFocusedRow() == null)
            {
                return;
            }

            // ISCOD is compared as text, so only the exact string "1" blocks editing.
            if (this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldISCOD).ToString() == "1")
            {
                ShowMessageBox("此单为淘宝/拍拍COD订单，不能修改代收金额。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Switches the toolbar into edit mode: save on and the other actions off.
            // OnCancelEditItemClick reverses exactly these four items.
            ActionBarItem.Enabled = false;
            clearButtonItem.Enabled = false;
            ToolbarMenuItem.Enabled = false;
            SaveBarButton.Enabled = true;

            // The bill code is locked for the whole edit. EnterBillCodeText stays true through the
            // lookups, the load and the amount setup below.
            BillCodeEdit.Enabled = false;
            EnterBillCodeText = true;

            // Area lookups are set up before the focused row's values are loaded into the editors.
            InitAreaLookups();
            LoadBillFromGrid();

            // Sub-bill codes that belong to this bill are joined with "/" into
            // PieceCountEdit.Tag and shown one per line in its tooltip. For example, sub codes
            // A1 and A2 give the Tag "A1/A2" and a two-line tooltip. Rows for other bill codes are
            // skipped.
            DataTable subBills = (DataTable)GetSubBills(new string[] { BillCodeEdit.Text });
            if (subBills != null && subBills.Rows.Count > 0)
            {
                string subCodes = string.Empty;
                foreach (DataRow row in subBills.Rows)
                {
                    if (row[DRARELOR_BILL_SUBEntity.FieldBILL_CODE].ToString() == BillCodeEdit.Text)
                    {
                        subCodes = subCodes + row[DRARELOR_BILL_SUBEntity.FieldSUB_CODE] + "/";
                    }
                }

                if (subCodes.Length > 0)
                {
                    // Drops the trailing "/" left by the loop.
                    subCodes = subCodes.Substring(0, subCodes.Length - 1);
                    PieceCountEdit.Tag = subCodes;
                    PieceCountEdit.ToolTip = subCodes.Replace("/", "\r\n");
                }
            }

            // IsStoreBillCode fills amount through its ref parameter. When it returns true, the
            // amount editor is enabled and keeps that value in its Tag; otherwise the editor is
            // disabled and cleared.
            decimal amount = 0m;
            if (CommonValidate.IsStoreBillCode(BillCodeEdit.Text.Trim(), ref amount))
            {
                StorePriceEdit.Enabled = true;
                StorePriceEdit.Tag = amount;
            }
            else
            {
                StorePriceEdit.Enabled = false;
                StorePriceEdit.Text = string.Empty;
            }

            EnterBillCodeText = false;

            // Convert.ToDateTime throws if the bill date text does not parse.
            DateTime sendTime = Convert.ToDateTime(billDate.Text.Trim());

            // The window starts six days before now, formatted with BaseSystemInfo.DateFormat and
            // parsed back, and ends at the current moment. With a date-only format, on the 10th at
            // 15:00 the range is the 4th at 00:00 to the 10th at 15:00, which is seven calendar
            // days.
            DateTime curTime = System.DateTime.Now;
            curTime = curTime.AddDays(-6);
            DateTime startTime = Convert.ToDateTime(curTime.ToString(BaseSystemInfo.DateFormat));

            // A date outside the window only shows a warning, and editing still goes ahead.
            if (sendTime < startTime || sendTime > DateTime.Now)
            {
                string massText = string.Format("当前寄件日期不在编辑日期七天范围之内（{0}-{1}），请检查", startTime.ToString(BaseSystemInfo.DateFormat), DateTime.Now.ToString(BaseSystemInfo.DateFormat));
                ShowMessage(massText, AppMessage.MSG0000);
            }

            // Both phone validators run directly on the loaded values, with this form as sender
            // and null event args.
            ValidateSenderPhone(this, null);
            ValidateReceiverPhone(this, null);

            // FreightEdit is enabled only when CustomerButton has no text.
            FreightEdit.Enabled = string.IsNullOrEmpty(CustomerButton.Text);

            CommonValidate.InitEnable(this, true, false);

            SenderNameText.Focus();
        }

        /// <summary>
        /// 删除选中运单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeleteBillsItemClick(object sender, ItemClickEventArgs e) {
            object objCheck;
            bool blCheck;
            string curTime;
            DateTime createTime;

            if (this.BillGridView.RowCount == 0)
            {
                ShowMessage("本地无运单数据，请添加", AppMessage.MSG0000);
                return;
            }

            List<string> listBill = new List<string>();
            Dictionary<string, int> count = new Dictionary<string, int>();

            // Collects the bill codes of rows whose Check cell parses as true; null or unparseable
            // values count as unticked. Ticked rows created today are also tallied per date for
            // the daily entry counts.
            for (int i = 0; i < this.BillGridView.RowCount; i++)
            {
                objCheck = this.BillGridView.GetRowCellValue(i, "Check");
                if (objCheck == null)
                {
                    continue;
                }
                bool.TryParse(objCheck.ToString(), out blCheck);

                if (!blCheck)
                {
                    continue;
                }

                listBill.Add(this.BillGridView.GetRowCellValue(i, DRARELOR_BILLEntity.FieldBILL_CODE).ToString());

                // The first ten characters of the CreateOn text serve both as the date to parse
                // and as the dictionary key.
                curTime = this.BillGridView.GetRowCellValue(i, DRARELOR_BILLEntity.FieldCreateOn.ToUpper()).ToString().Substring(0, 10);

                if (!DateTime.TryParse(curTime, out createTime))
                {
                    continue;
                }

                // Only bills created on the current day are counted. For example, two ticked rows
                // from today and one from yesterday give count {today: 2}, while all three are
                // deleted.
                if (createTime.ToString(BaseSystemInfo.DateFormat) != DateTime.Now.ToString(BaseSystemInfo.DateFormat))
                {
                    continue;
                }

                if (count.Keys.Contains(curTime))
                    count[curTime] = count[curTime] + 1;
                else
                    count.Add(curTime, 1);
            }

            if (listBill.Count == 0)
            {
                ShowMessage("请至少选中一条运单记录", AppMessage.MSG0000);
                return;
            }

            // Button1 makes Yes the default, and any other answer aborts before anything is
            // deleted.
            if (ShowMessageBoxWithDefault(string.Format("确定删除{0}条运单记录吗？", listBill.Count), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
            { return; }
            // The OCR update runs only after DeleteBills succeeds.
            if (DeleteBills(listBill.ToArray()))
            {
                DeleteBillsUpdateOcr(listBill.ToArray());

                // If the bill shown in the editors was deleted, its code and tag are cleared and
                // the form is reset.
                if (listBill.Contains(this.BillCodeEdit.Text.Trim()))
                {
                    this.BillCodeEdit.Text = string.Empty;
                    this.BillCodeEdit.Tag = null;
                    ResetForm(true, false);
                }

                // The grid is rebound to a fresh table. When that table has no rows,
                // LoadSmsDefaults runs before binding.
                DataTable dt = ((DataSet)GetSessionInfo()).Tables["table1Name"];
                if (dt.Rows.Count == 0)
                {
                    LoadSmsDefaults();
                }
                BillGrid.DataSource = dt;
                this.BillGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", BillGridView.RowCount);

                // Each tallied date's count is passed to UpdateEnterCountByDate with 0 as the
                // third argument.
                foreach (var curDate in count.Keys)
                {
                    CommonValidate.UpdateEnterCountByDate(Convert.ToDateTime(curDate), count[curDate], 0);
                }

                ShowConfirmMessage(string.Format("成功删除{0}条运单记录", listBill.Count), AppMessage.MSG0000, MessageBoxButtons.OK);
            }
            else
            {
                ShowConfirmMessage("删除失败", AppMessage.MSG0000, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancelEditItemClick(object sender, ItemClickEventArgs e) {

            // Acts only while an edit is open, which OnAddBillItemClick marks by enabling
            // SaveBarButton.
            if (!SaveBarButton.Enabled)
                return;

            // Button2 makes No the default answer.
            if (ShowMessageBoxWithDefault("确定取消吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                return;

            ResultTextEdit.Visible = false;
            ResultTextEdit.Enabled = false;

            ToolbarMenuItem.Enabled = true;
            ActionBarItem.Enabled = true;
            SaveBarButton.Enabled = false;
            clearButtonItem.Enabled = true;

            // With rows left, the editors are reloaded from the focused grid row under the same
            // EnterBillCodeText guard used when editing began, dropping the unsaved changes. With
            // no rows, the form is cleared.
            if (BillGridView.RowCount > 0)
            {
                EnterBillCodeText = true;
                LoadBillFromGrid();
                EnterBillCodeText = false;
            }
            else
            {
                ResetForm(true, false);
            }

            BillCodeEdit.Enabled = true;
            // InitEnable gets false here, where opening an edit passed true.
            CommonValidate.InitEnable(this, false, false);

        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRefreshItemClick(object sender, ItemClickEventArgs e) {
            try
            {
                // The load button stays disabled until the reload finishes, so it cannot be
                // clicked again meanwhile.
                loadButtonItem.Enabled = false;

                // Shows the wait form only if it is not already visible, and DoEvents lets it
                // paint before the reload.
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                Application.DoEvents();

                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription("请稍后");

                DataTable dt = ((DataSet)GetSessionInfo()).Tables["table1Name"];
                this.BillGrid.DataSource = dt;
                this.BillGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", BillGridView.RowCount);

                splashManager.SetWaitFormCaption(string.Format("成功加载{0}条运单记录", dt.Rows.Count));

                // Keeps the result caption on screen for one second on the UI thread before
                // closing the wait form.
                System.Threading.Thread.Sleep(1000);

                splashManager.CloseWaitForm();
                loadButtonItem.Enabled = true;
            }
            catch (Exception ex)
            {
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                loadButtonItem.Enabled = true;
                ShowMessage(ex.Message, AppMessage.MSG0000);
            }
        }

        #endregion
    }

}
