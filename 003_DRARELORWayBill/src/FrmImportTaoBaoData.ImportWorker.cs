/*
 * Looks up online-shop waybill records by code on background threads and maps each record into an
 * internal bill that is added to billList. RunImportWorker takes a BillCodeBatch and fetches each
 * code through TaoBaoHelper. It passes every record found to MapTaoBaoBill, then uses Invoke to
 * run RefreshBillGrid on the UI thread. The refresh updates progress and counts, and rebinds the
 * grid in steps of 50. When pendingCount reaches the progress bar maximum, or the user confirms a
 * stop, ProcessTaoBaoBillManager hands every registered batch to AbortThread and empties
 * TaoBaoBillManager. Worker threads and the UI thread share billList and pendingCount.
 */
using System;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using System.Windows.Forms;

namespace DRARELOR.WayBill
{
    public partial class FrmImportTaoBaoData : BaseForm
    {
        /// <summary>
        /// 处理线程
        /// </summary>
        /// <param name="data"></param>
        private void RunImportWorker(object data)
        {
            try
            {
                // The thread parameter arrives as object; anything that is not a BillCodeBatch,
                // including null, is skipped without logging.
                var tmpData = data as BillCodeBatch;
                if (tmpData != null)
                {
                    foreach (string item in tmpData.Items)
                    {
                        // Each code has its own try, so a failing lookup or mapping is logged and
                        // the loop moves on to the next code.
                        try
                        {
                            // When no record comes back or the lookup fails, MapTaoBaoBill still
                            // counts the code toward progress, and the grid refresh below runs.
                            TAB_TAOBAO_BILLEntity tb = null;
                            try
                            {
                                tb = new DRARELOR.WayBill.Utilities.TaoBaoHelper().GetTaoBaoByBillCode(item);
                            }
                            catch (Exception lookupEx)
                            {
                                LogException(lookupEx);
                            }
                            this.MapTaoBaoBill(tb);
                            // Invoke is synchronous, so this worker waits for the UI-thread
                            // refresh before it fetches the next code.
                            Invoke(new RefreshCallback(RefreshBillGrid),
                                   new object[] { GetTaobaoBillRow(tmpData) });
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures that happen outside the per-code handling, such as a failure
                // while enumerating Items.
                LogException(ex);
            }
        }

        #region 事件
        private void ProcessTaoBaoBillManager()
        {
            // With no registered batches there is nothing to hand to AbortThread, and the clear is
            // skipped as well.
            if (TaoBaoBillManager.Count != 0)
            {
                // The enumerator is walked by hand and disposed in finally, which matches the
                // behaviour of foreach.
                System.Collections.IEnumerator ie = TaoBaoBillManager.Values.GetEnumerator();
                try
                {
                    while (ie.MoveNext())
                    {
                        BillCodeBatch rawMaterialInInfo = (BillCodeBatch)ie.Current;
                        // Each batch is isolated, so one failing AbortThread call does not stop
                        // the remaining batches.
                        try
                        {
                            AbortThread(GetValueFromProvider(rawMaterialInInfo));
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }
                }
                finally
                {
                    System.IDisposable disposable = ie as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
                // An empty manager makes ToggleImportClick return early, so a second stop request
                // is ignored.
                TaoBaoBillManager.Clear();
            }
        }

        /// <summary>
        /// 事件显示数据
        /// </summary>
        /// <param name="a"></param>
        private void RefreshBillGrid(object a)
        {
            // Removes every imported bill code from the code text box, so what remains are codes
            // that have not been imported yet.
            lock (this)
            {
                foreach (var item in billList)
                {
                    billsMemo.Text = billsMemo.Text.Replace(item.BILLCODE, string.Empty).Trim();
                }
            }
            // The progress bar shows pendingCount, the number of records mapped so far.
            progressBar.Value = pendingCount;
            messageLabel.Text = string.Empty;
            messageLabel.Text = billList.Count.ToString();
            // The rebinding runs under a lock on the form instance.
            FrmImportTaoBaoData form = this; bool lockTaken = false;
            try
            {
                Monitor.Enter(form, ref lockTaken);
                // The grid is rebound only at multiples of 50 and at the final count. For example,
                // with Maximum 120 it rebinds at 50, 100 and 120.
                if (pendingCount % 50 == 0 || pendingCount == progressBar.Maximum)
                {
                    billGrid.DataSource = billList;
                    billGrid.RefreshDataSource();
                    billGridView.MoveLast();
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(form);
            }
            // Completion re-enables querying, stops the timer, shows the elapsed time and releases
            // all batches.
            if (pendingCount == progressBar.Maximum)
            {
                queryButton.Enabled = true;
                extractTimer.Stop();
                // Only the Minutes component is shown, so hours are dropped. For example, 83.5 s
                // of elapsed time shows 01分:23秒:500毫秒.
                countLabel2.Text = string.Format(@"提取耗时：{0:00}分:{1:00}秒:{2:000}毫秒", extractTimer.Elapsed.Minutes, extractTimer.Elapsed.Seconds, extractTimer.Elapsed.Milliseconds);
                ProcessTaoBaoBillManager();
            }
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearBillsClick(object sender, ItemClickEventArgs e)
        {
            // When the grid has no rows, nothing is cleared and no prompt is shown.
            if (billGridView.RowCount <= 0)
                return;
            // Button2 is the default, so pressing Enter answers No and keeps the records.
            if (XtraMessageBox.Show("确定清空" + this.billList.Count + "条运单记录吗？", AppMessage.MSG0000,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                DialogResult.Yes)
            {
                lock (this)
                {
                    this.billList.Clear();
                }
                this.billGrid.DataSource = this.billList;
                this.billGrid.RefreshDataSource();
                billGridView.MoveFirst();
                messageLabel.Text = "0";
                // countLabel is reset only when no codes remain in the code text box.
                if (billsMemo.Text.Trim().Length == 0)
                {
                    countLabel.Text = "0";
                }
            }
        }
        /// <summary>
        /// 停止接收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleImportClick(object sender, ItemClickEventArgs e)
        {
            // When no batch is registered, no import is running and no prompt is shown.
            if (TaoBaoBillManager.Count == 0)
            {
                return;
            }
            if (XtraMessageBox.Show("确定停止吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The stop path mirrors completion, except that the progress bar is reset to 0.
                extractTimer.Stop();
                countLabel2.Text = string.Format(@"提取耗时：{0:00}分:{1:00}秒:{2:000}毫秒", extractTimer.Elapsed.Minutes, extractTimer.Elapsed.Seconds, extractTimer.Elapsed.Milliseconds);
                queryButton.Enabled = true;
                // 停止继续加载数据
                progressBar.Value = 0;
                ProcessTaoBaoBillManager();
            }
        }
        #endregion

        #region 运单信息转换
        /// <summary>
        /// 录入淘宝信息
        /// </summary>
        /// <param name="tabTaoBao">淘宝对象</param>
        private void MapTaoBaoBill(TAB_TAOBAO_BILLEntity tabTaoBao)
        {
            // pendingCount is incremented before the null check, so every call counts toward
            // progress.
            lock (this)
            {
                pendingCount++;
            }
            if (tabTaoBao == null)
            {
                return;
            }
            var returnBill = new DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend();
            returnBill.BILLCODE = tabTaoBao.WAYBILLID;
            returnBill.ORDER_TYPE = 1;
            returnBill.SEND_MAN = tabTaoBao.SENDER;
            // The mobile number is preferred; the phone number is used only when the mobile is
            // empty.
            SetSendPhone(returnBill, IsStringEmpty(GetTaobaoMobile(tabTaoBao)) ? GetTaobaoPhone(tabTaoBao) : GetTaobaoMobile(tabTaoBao));
            returnBill.SEND_PROVICE_NAME = tabTaoBao.SENDPROCITYAREA;
            returnBill.SEND_CITY_NAME = tabTaoBao.SENDCITY;
            returnBill.SEND_COUNTY_NAME = tabTaoBao.SENDDISTRICT;
            // The detail address is cut to its first 50 characters when GetStringLength reports
            // more than 50.
            SetLoadDeparture(returnBill, GetStringLength(GetTaobaoAddress(tabTaoBao)) > 50
                ? GetSubstring(GetTaobaoAddress(tabTaoBao), 0, 50)
                : GetTaobaoAddress(tabTaoBao));
            // The full send address joins province, city, county and the possibly truncated detail
            // address.
            SetSendAddress(returnBill, ConcatFourStrings(returnBill.SEND_PROVICE_NAME, returnBill.SEND_CITY_NAME, returnBill.SEND_COUNTY_NAME, GetLoadDeparture(returnBill)));
            SetReceiveMan(returnBill, TrimString(GetTaobaoSendName(tabTaoBao)));
            if (StringContains(GetReceiveMan(returnBill), "*"))
            {
                SetReceiveMan(returnBill, string.Empty);
            }
            SetReceivePhone(returnBill, IsStringEmpty(GetTaobaoSendMobile(tabTaoBao)) ? GetTaobaoSendPhone(tabTaoBao) : GetTaobaoSendMobile(tabTaoBao));
            if (StringContains(GetReceivePhone(returnBill), "*"))
            {
                SetReceivePhone(returnBill, string.Empty);
            }
            returnBill.RECE_PROVICE = tabTaoBao.RECEIVERPROCITYAREA;
            returnBill.RECE_CITY_NAME = tabTaoBao.RECEIVERCITY;
            returnBill.RECE_COUNTY_NAME = tabTaoBao.RECEIVERDISTRICT;
            SetLoadDestination(returnBill, GetStringLength(GetTaobaoSendAddress(tabTaoBao)) > 50
                ? GetSubstring(GetTaobaoSendAddress(tabTaoBao), 0, 50)
                : GetTaobaoSendAddress(tabTaoBao));
            SetReceiveAddress(returnBill, ConcatFourStrings(returnBill.RECE_PROVICE, returnBill.RECE_CITY_NAME, returnBill.RECE_COUNTY_NAME, GetLoadDestination(returnBill)));
            returnBill.GOODS_NAME = "淘宝物品";
            SetSendDate(returnBill, GetCurrentTime());
            // The sending site and its id come from the current user's company.
            SetSendSite(returnBill, GetUserCompanyName(GetCurrentUserInfo()));
            SetSendSiteId(returnBill, ParseDecimal(GetUserCompanyId(GetCurrentUserInfo())));
            SetCustomer(returnBill, string.Empty);
            // All fees and payments start at zero.
            returnBill.FEE_WEIGHT = 0.0M;
            returnBill.TRAN_FEE = 0;
            returnBill.TOPAYMENT = 0.0M;
            returnBill.STORE_PRICE = 0.0M;
            returnBill.GOODS_PAYMENT = 0.0M;
            SetReturnBillCode(returnBill, string.Empty);
            SetTakeMan(returnBill, string.Empty);
            returnBill.INER_NUM = 0;
            returnBill.REMARKS = "淘宝运单导入";
            SetCreateUserName(returnBill, TrimString(GetUserName(GetCurrentUserInfo())));
            SetCreateSite(returnBill, TrimString(GetUserCompanyCode(GetCurrentUserInfo())));
            SetCreateOn(returnBill, GetCurrentTime());
            // Area ids are looked up by name at each level. NullToString keeps a null name from
            // reaching GetAreaId.
            returnBill.SEND_PROVICE_ID = CommonValidate.GetAreaId(returnBill.SEND_PROVICE_NAME.NullToString(), null);
            returnBill.SEND_CITY_ID =
                CommonValidate.GetAreaId(returnBill.SEND_CITY_NAME.NullToString(), null);
            returnBill.SEND_AREA_ID =
                CommonValidate.GetAreaId(returnBill.SEND_COUNTY_NAME.NullToString(), null);
            returnBill.RECE_PROVICE_ID = CommonValidate.GetAreaId(returnBill.RECE_PROVICE.NullToString(), null);
            returnBill.RECE_CITY_ID = CommonValidate.GetAreaId(returnBill.RECE_CITY_NAME.NullToString(), null);
            returnBill.RECE_AREA_ID =
                CommonValidate.GetAreaId(returnBill.RECE_COUNTY_NAME.NullToString(), null);
            SetCreateUserNameId(returnBill, ParseDecimal(GetUserId(GetCurrentUserInfo())));
            SetCreateSiteId(returnBill, ParseDecimal(GetUserCompanyId(GetCurrentUserInfo())));
            // Both flags derive from values set above; STORE_PRICE 0 and an empty return code give
            // 0 and 0 here.
            returnBill.BL_STORE_PRICE = returnBill.STORE_PRICE > 0 ? 1 : 0;
            returnBill.BL_RETURN_BILL = GetStringLength(GetReturnBillCode(returnBill)) > 0 ? 1 : 0;
            // The payment type is worked out from the empty customer and the zero payment amounts.
            SetPaymentType(returnBill, CommonValidate.BackPayMentType((string)GetCustomer(returnBill), returnBill.TOPAYMENT, returnBill.GOODS_PAYMENT));
            // A companion message entity carries the same bill code, the creator details and
            // zeroed status types.
            DRARELOR_BILL_MESSAGEEntity message = new DRARELOR_BILL_MESSAGEEntity();
            message.BILLCODE = returnBill.BILLCODE.ToString();
            SetMessageCreateUserName(message, TrimString(GetUserName(GetCurrentUserInfo())));
            SetMessageCreateSite(message, TrimString(GetUserCompanyName(GetCurrentUserInfo())));
            SetMessageCreateOn(message, GetCurrentTime());
            message.SEND_SIGN_TYPE = 0;
            message.DISP_RECEIVE_TYPE = 0;
            message.DISP_DISPA_TYPE = 0;
            SetBillMessage(returnBill, message);
            // The bill is appended on the worker thread; the grid shows it after the next rebind
            // in RefreshBillGrid.
            lock (this)
            {
                this.billList.Add(returnBill);
            }
        }
        #endregion
    }
}
