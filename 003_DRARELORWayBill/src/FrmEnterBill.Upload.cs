/*
 * Uploads the waybills checked in the entry grid, or every locally saved waybill when none is
 * checked, after the user confirms the totals. Rows flow from the grid's checked codes into a
 * local DataTable, then through amount and area checks, then through a server check for signed
 * waybills in batches of 200. The unsigned rows become upload entities. The count the server
 * returns picks one of three paths: all accepted, none accepted, or some accepted. Each path
 * pushes SMS notices, uploads sub-waybills, deletes local copies or lists errors. The finally
 * block always restores the wait indicator, the print button and the status label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using WayBillUpload;
using BillNotifier;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单录入
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Runs on the UI thread as a toolbar item handler. Every early return before the try block
        /// leaves the print button unchanged, because it is disabled only once validation has
        /// passed.
        /// </summary>
        private void UploadBillsItemClick(object sender, ItemClickEventArgs e)
        {
            // With an empty grid the user is asked to add and save records first, and nothing else
            // is touched.
            if (GetViewRowCount(BillGridView) == 0)
            {
                ShowMessage("请先添加运单记录，保存本地，然后点击上传", AppMessage.MSG0000);
                return;
            }

            //重新登录后token已经更新
            if (!CheckOpenIdExists(GetUserOpenId(GetSystemUserInfo())))
            {
                // When the open id is no longer known, the user is told and the login form is
                // shown modally with this form as owner. Execution then carries on into the
                // upload; there is no return after the dialog.
                ShowMessageBox("登录超时，请重新登录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The cached message form is hidden only when it exists and is visible, so it is
                // not left showing while the modal login form is open.
                if (CacheManager.frmMessage != null && IsControlVisible(CacheManager.frmMessage))
                {
                    SetControlVisible(CacheManager.frmMessage, false);
                }
                ShowDialogWithOwner2(GetCachedForm(GetCacheManagerInstance(), BaseSystemInfo.LogOnForm, "DotNet.WinForm"), this);
            }

            // billCodes collects the codes of checked rows. billCountByDate tallies checked rows
            // created today, keyed by the first ten characters of their create-on value.
            var billCodes = new List<string>();
            var billCountByDate = new Dictionary<string, int>();
            for (int rowIndex = 0; rowIndex < GetViewRowCount(BillGridView); rowIndex++)
            {
                // A null Check cell counts as unchecked. bool.TryParse leaves isChecked false on
                // any text it rejects, so "True" counts as checked while "1" or "" do not.
                object checkValue = GetGridRowCellValue(BillGridView, rowIndex, "Check");
                if (checkValue == null)
                {
                    continue;
                }
                bool isChecked;
                bool.TryParse(checkValue.ToString(), out isChecked);
                if (!isChecked)
                {
                    continue;
                }
                // The code is added before the date tests, so a checked row with an unparseable or
                // earlier date is still uploaded; the date only affects the tally below.
                billCodes.Add(GetGridRowCellValue(BillGridView, rowIndex, DRARELOR_BILLEntity.FieldBILL_CODE).ToString());

                //检查时间是否正确
                string strDateTime = GetGridRowCellValue(BillGridView, rowIndex, DRARELOR_BILLEntity.FieldCreateOn.ToUpper()).ToString().Substring(0, 10);
                // Only the first ten characters of the create-on cell are parsed. A row whose text
                // does not parse is left out of the tally.
                DateTime createDate;
                if (!DateTime.TryParse(strDateTime, out createDate))
                {
                    continue;
                }
                // Both dates are formatted with the same BaseSystemInfo.DateFormat before
                // comparing, so only rows whose formatted date equals today's are tallied.
                if (createDate.ToString(BaseSystemInfo.DateFormat) != DateTime.Now.ToString(BaseSystemInfo.DateFormat))
                {
                    continue;
                }
                // The first row for a date adds the key with 1 and later rows increment it. Three
                // checked rows created today with the same date text end with a value of 3.
                if (billCountByDate.Keys.Contains(strDateTime))
                {
                    billCountByDate[strDateTime] = billCountByDate[strDateTime] + 1;
                }
                else
                {
                    billCountByDate.Add(strDateTime, 1);
                }
            }

            DataTable billTable;
            // With nothing checked, null is passed as the code list to the amount and fetch calls.
            // The fresh-record count comes from the grid's DataView, and the row total shown is
            // the grid's row count.
            if (billCodes.Count == 0)
            {
                decimal topay = GetToPayAmountByCode(null);
                decimal goodsPayment = GetGoodsPayAmountByCode(null);
                int count = CountExcellentFreshRecords((DataView)GetViewDataSource(BillGridView));
                var messageBox = new FrmMessageBoxEnterBill();
                // The shared amountCallback field is pointed at the dialog's frmTitleValues, and
                // RunAmountCallback fills in count, goods payment, to-pay and row total before the
                // dialog is shown. Answering No stops before any validation or upload.
                amountCallback = new AmountCallback(messageBox.frmTitleValues);
                RunAmountCallback(amountCallback, count, goodsPayment, topay, GetViewRowCount(BillGridView));
                if (ShowFormDialog(messageBox) == DialogResult.No)
                {
                    ReleaseComponent(messageBox);
                    return;
                }
                ReleaseComponent(messageBox);
                // In this branch the local bills are fetched only after the user has confirmed.
                billTable = (DataTable)GetLocalBillsByCode(null);
            }
            else
            {
                // Here the table is fetched first, because the fresh-record count is taken from it
                // and the total shown is its row count rather than the number of checked grid
                // rows.
                billTable = (DataTable)GetLocalBillsByCode(billCodes.ToArray());
                decimal topay = GetToPayAmountByCode(billCodes.ToArray());
                decimal goodsPayment = GetGoodsPayAmountByCode(billCodes.ToArray());
                int count = CountExcellentFreshRows(billTable);
                var messageBox = new FrmMessageBoxEnterBill();
                amountCallback = new AmountCallback(messageBox.frmTitleValues);
                RunAmountCallback(amountCallback, count, goodsPayment, topay, billTable.Rows.Count);
                if (ShowFormDialog(messageBox) == DialogResult.No)
                {
                    ReleaseComponent(messageBox);
                    return;
                }
                ReleaseComponent(messageBox);
            }

            // This pass validates every row before anything is sent. The first failing bill is
            // named and the method returns, so one bad bill blocks the whole upload. && binds
            // tighter than ||, so a row fails when both goods payment and to-pay are nonzero, when
            // to-pay exceeds 5000, or when goods payment exceeds 10000. Goods 200 with to-pay 10
            // fails; to-pay of exactly 5000 passes and 5000.01 fails. Empty cells count as zero.
            foreach (DataRow bill in billTable.Rows)
            {
                if (ToDecimalOrZero(bill["GOODS_PAYMENT"]) != decimal.Zero && ToDecimalOrZero(bill["TOPAYMENT"]) != decimal.Zero
                    || ToDecimalOrZero(bill["TOPAYMENT"]) > new decimal(5000)
                    || ToDecimalOrZero(bill["GOODS_PAYMENT"]) > new decimal(10000))
                {
                    ShowMessageBox("运单号：" + bill["BILL_CODE"].ToString() + "\r\n到付款或代收款超出最大值，请仔细核对后上传", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // An empty goods payment counts as zero, and only a positive amount triggers the
                // receiving-area check.
                decimal goodsPayment = IsEmptyString(bill["GOODS_PAYMENT"].ToString()) ? decimal.Zero : ConvertToDecimal(bill["GOODS_PAYMENT"].ToString());
                if (goodsPayment > decimal.Zero)
                {
                    // The lookup key joins province, city and county with "-" and is matched
                    // against the area list from CommonValidate.GetArea(true). A result containing
                    // "1" blocks the bill, while a null result lets it through.
                    string area = (string)FilterPaymentAreaRows(CommonValidate.GetArea(true), string.Concat(new string[] { bill["RECEIVE_PROVINCE"].ToString(), "-", bill["RECEIVE_CITY"].ToString(), "-", bill["RECEIVE_COUNTY"].ToString() }));
                    if (area != null && area.Contains("1"))
                    {
                        ShowMessageBox("运单号：" + bill["BILL_CODE"].ToString() + "\r\n收件区域不允许录入代收货款，请仔细核对后上传", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            // The print button stays disabled for the whole upload, and the finally block
            // re-enables it.
            SetBarItemEnabled(printItem, false);
            try
            {
                // The wait indicator is shown only if it is not already up. The sleep and DoEvents
                // give it time to paint before the blocking work that follows on the UI thread.
                if (!IsSplashVisible(splashManager))
                {
                    ShowWaitIndicator(splashManager);
                }
                Thread.Sleep(1000);
                Application.DoEvents();
                SetWaitCaption(splashManager, "请稍后");
                SetWaitDescription(splashManager, "正在检查单号是否签收...");
                // uploadList holds entities to send, and smsList is shared by whichever result
                // path runs. signedErrors holds bills the server reports as signed, and errorList
                // merges errors for the error dialog.
                var uploadList = new List<DRARELOR_BILLEntityExtend>();
                var smsList = new List<SmsPushEntity>();
                var signedErrors = new List<ApplicationErrorInfo>();
                var errorList = new List<ApplicationErrorInfo>();
                int sign = 0;

                // listz mirrors the table's bill codes in row order. Signed codes are later
                // overwritten with empty strings instead of being removed, so positions stay fixed
                // while the Skip/Take pages are read.
                var listz = new List<string>();
                for (int a = 0; a < billTable.Rows.Count; a++)
                {
                    listz.Add(billTable.Rows[a]["BILL_CODE"].ToString());
                }
                // Codes are checked in pages of 200. 450 codes give Ceiling(2.25) = 3 pages
                // covering 0–199, 200–399 and 400–449. A count of 200 or fewer, including zero,
                // goes to the single-call else branch.
                double countPage = Math.Ceiling(listz.Count / 200d);
                if (countPage > 1d)
                {
                    for (int page = 0; page < countPage; page++)
                    {
                        // Blanking only replaces entries and never shifts them, so each later page
                        // still covers the same table rows.
                        DataTable signBills = SignBill.IsSignBill(listz.Skip(page * 200).Take(200).ToList(), out sign);
                        if (signBills != null && signBills.Rows.Count > 0)
                        {
                            foreach (DataRow item in signBills.Rows)
                            {
                                string code = item["billcode"].ToString();
                                var envelopError = new ApplicationErrorInfo();
                                SetErrorBillCode(envelopError, code);
                                SetErrorInfoText(envelopError, string.Format("{0}此运单号码已经签收，无法上传", code));
                                signedErrors.Add(envelopError);
                                // FindIndex returns the first matching entry, so a code that
                                // appears twice in the table is blanked once per signed row the
                                // server returns.
                                int index = listz.FindIndex(c => c == code);
                                listz[index] = "";
                            }
                        }
                    }
                }
                else
                {
                    // Same handling as a single page: every code the server returns as signed gets
                    // an error entry and its listz slot is blanked.
                    DataTable signBills = SignBill.IsSignBill(listz.Skip(0).Take(200).ToList(), out sign);
                    if (signBills != null && signBills.Rows.Count > 0)
                    {
                        foreach (DataRow item in signBills.Rows)
                        {
                            string code = item["billcode"].ToString();
                            var envelopError = new ApplicationErrorInfo();
                            SetErrorBillCode(envelopError, code);
                            SetErrorInfoText(envelopError, string.Format("{0}此运单号码已经签收，无法上传", code));
                            signedErrors.Add(envelopError);
                            int index = listz.FindIndex(c => c == code);
                            listz[index] = "";
                        }
                    }
                }

                // Only rows whose code still appears in listz are built into entities. DataRow
                // column lookup ignores case here, so "bill_code" reads the BILL_CODE column.
                foreach (DataRow row in billTable.Rows)
                {
                    if (!listz.Contains(row["bill_code"].ToString()))
                    {
                        continue;
                    }
                    var bill = new DRARELOR_BILLEntityExtend();
                    LoadEntityFromRow(bill, row);
                    // The bill's message object is stamped with sender, receiver, current user and
                    // company details and with the current time as both create and modify time
                    // before the bill is queued.
                    var message = (DRARELOR_BILL_MESSAGEEntity)GetDrarelorBillMessage(bill);
                    SetMessageBillCode(message, GetBillCode(bill));
                    SetSenderName(message, GetSenderName2(bill));
                    SetSenderPhone(message, GetSenderPhone(bill));
                    SetReceiverName(message, TrimString(GetReceiverName2(bill)));
                    SetReceiverPhone(message, GetReceiverPhone(bill));
                    SetCreateUserName2(message, GetUserName(GetSystemUserInfo()));
                    SetCreateBy(message, GetUserCode(GetSystemUserInfo()));
                    SetCreateSite2(message, BaseSystemInfo.CompanyName);
                    SetCreateOn(message, DateTime.Now);
                    message.ModifiedOn = DateTime.Now;
                    uploadList.Add(bill);
                }

                SetWaitCaption(splashManager, "请稍后");
                // Reports the split, for example 10 rows with 2 signed shows 10, 8 unsigned and 2
                // signed, then pauses a second so it can be read.
                SetWaitDescription(splashManager, string.Format("检查单号是否签收{0}条,未签收：{1},已签收：{2}", billTable.Rows.Count, uploadList.Count, signedErrors.Count));
                Thread.Sleep(1000);
                SetWaitCaption(splashManager, "请稍后");
                SetWaitDescription(splashManager, string.Format("正在上传{0}条运单数据到服务器.....", uploadList.Count));
                // When every bill was signed, nothing is sent and the else branch lists only the
                // signed errors.
                if (uploadList.Any())
                {
                    // Upload returns the bills the server accepted. The three tests below compare
                    // its count with uploadList: all accepted and nonzero, none accepted, or some
                    // but not all. They never overlap.
                    List<DRARELOR_BILLEntityExtend> tempList = UploadBill.Upload(uploadList);
                    if (tempList.Count == uploadList.Count && tempList.Count > 0)
                    {
                        // GetNotifyBills selects which accepted bills get SMS notices.
                        List<DRARELOR_BILLEntityExtend> notifyBills = NumberSource.GetNotifyBills(tempList);
                        if (notifyBills.Any())
                        {
                            foreach (var notifyBill in notifyBills)
                            {
                                var message = (DRARELOR_BILL_MESSAGEEntity)GetDrarelorBillMessage(notifyBill);
                                // category is built as flags: 1 when DISP_RECEIVE_TYPE is 1 and 8
                                // when DISP_DISPA_TYPE is 1, so both give 9 and neither gives 0. A
                                // nonzero value sends one receiver SMS carrying the combined
                                // category.
                                int category = 0;
                                if (message.DISP_RECEIVE_TYPE == 1m)
                                {
                                    category++;
                                }
                                if (message.DISP_DISPA_TYPE == 1m)
                                {
                                    category += 8;
                                }
                                if (category > 0)
                                {
                                    // Each notice gets a new GUID id, the bill code, the target
                                    // from GetOrderSmsUrl, push time 2 and the current user's
                                    // account, company and identity fields. This one goes to the
                                    // receiver's phone.
                                    var receiverSms = new SmsPushEntity();
                                    SetSmsPushId(receiverSms, Guid.NewGuid().ToString());
                                    SetSmsBillCode(receiverSms, GetBillCode(notifyBill));
                                    SetSmsPushCategory(receiverSms, "Other");
                                    SetSmsPushTarget(receiverSms, GetOrderSmsUrl());
                                    SetSmsPushTime(receiverSms, 2);
                                    SetSubscriptionCategory(receiverSms, category);
                                    SetSmsCreateBy(receiverSms, GetUserCode(GetSystemUserInfo()));
                                    SetSubscriptionSource(receiverSms, "其他");
                                    SetSmsSystemCode(receiverSms, "YDGL");
                                    SetSmsAccountCode(receiverSms, GetUserCode(GetSystemUserInfo()));
                                    SetSmsPassword(receiverSms, GetUserPassword(GetSystemUserInfo()));
                                    SetSmsApplication(receiverSms, GetUserCompanyCode(GetSystemUserInfo()));
                                    SetSmsUserId(receiverSms, GetUserId(GetSystemUserInfo()));
                                    SetSmsSendTo(receiverSms, GetReceiverPhone(notifyBill));
                                    SetSmsCompanyId(receiverSms, GetUserCompanyId(GetSystemUserInfo()));
                                    SetSmsCompanyName(receiverSms, GetUserCompanyName(GetSystemUserInfo()));
                                    SetSmsRealName(receiverSms, GetUserRealName(GetSystemUserInfo()));
                                    SetSmsNickName(receiverSms, GetUserNickName(GetSystemUserInfo()));
                                    SetSmsOpenId(receiverSms, GetUserOpenId(GetSystemUserInfo()));
                                    smsList.Add(receiverSms);
                                }
                                if (message.SEND_SIGN_TYPE == 1m)
                                {
                                    // A separate notice goes to the sender's phone with a fixed
                                    // category of 16 when SEND_SIGN_TYPE is 1. It is independent
                                    // of the receiver notice, so a bill can yield two SMS.
                                    var senderSms = new SmsPushEntity();
                                    SetSmsPushId(senderSms, Guid.NewGuid().ToString());
                                    SetSmsBillCode(senderSms, GetBillCode(notifyBill));
                                    SetSmsPushCategory(senderSms, "Other");
                                    SetSmsPushTarget(senderSms, GetOrderSmsUrl());
                                    SetSmsPushTime(senderSms, 2);
                                    SetSubscriptionCategory(senderSms, 16);
                                    SetSmsCreateBy(senderSms, GetUserCode(GetSystemUserInfo()));
                                    SetSubscriptionSource(senderSms, "其他");
                                    SetSmsSystemCode(senderSms, "YDGL");
                                    SetSmsAccountCode(senderSms, GetUserCode(GetSystemUserInfo()));
                                    SetSmsPassword(senderSms, GetUserPassword(GetSystemUserInfo()));
                                    SetSmsApplication(senderSms, GetUserCompanyCode(GetSystemUserInfo()));
                                    SetSmsUserId(senderSms, GetUserId(GetSystemUserInfo()));
                                    SetSmsSendTo(senderSms, GetSenderPhone(notifyBill));
                                    SetSmsCompanyId(senderSms, GetUserCompanyId(GetSystemUserInfo()));
                                    SetSmsCompanyName(senderSms, GetUserCompanyName(GetSystemUserInfo()));
                                    SetSmsRealName(senderSms, GetUserRealName(GetSystemUserInfo()));
                                    SetSmsNickName(senderSms, GetUserNickName(GetSystemUserInfo()));
                                    SetSmsOpenId(senderSms, GetUserOpenId(GetSystemUserInfo()));
                                    smsList.Add(senderSms);
                                }
                            }
                            // All notices collected in the loop are pushed in one call, and only
                            // if at least one was built.
                            if (smsList.Any())
                            {
                                NumberSource.PushSms(smsList);
                            }
                        }
                        // Sub-waybills of the uploaded bills are read from the local store and
                        // sent only after the main bills were accepted.
                        if (uploadList.Count > 0)
                        {
                            DataTable localSubBill = CommonValidate.GetLocalSubBill(uploadList.Select(c => c.BILL_CODE).ToArray());
                            if (localSubBill != null && localSubBill.Rows.Count > 0)
                            {
                                var subEntityList = new List<DRARELOR_BILL_SUBEntity>();
                                foreach (DataRow item in localSubBill.Rows)
                                {
                                    var subEntity = new DRARELOR_BILL_SUBEntity();
                                    LoadEntityFromRow(subEntity, item);
                                    subEntityList.Add(subEntity);
                                }
                                BillUploader.UploadBills(subEntityList);
                            }
                        }
                        // Local copies are deleted only for codes the server returned, so a failed
                        // upload never loses a saved bill.
                        string[] uploadedCodes = tempList.Select(c => c.BILL_CODE).ToArray();
                        if (uploadedCodes.Length != 0)
                        {
                            DeleteBills(uploadedCodes);
                        }
                        string result = string.Format("成功{0}条", tempList.Count);
                        SetWaitCaption(splashManager, result);
                        // The signed-bill errors are added to this path's error dialog, which
                        // opens only when there is something to list.
                        errorList.AddRange(signedErrors);
                        if (errorList.Count > 0)
                        {
                            ShowWithOwner(new FrmImportError() { ErrorList = errorList.OrderBy(c => c.BillCode).ToList() }, this);
                        }
                    }

                    // When nothing was accepted, the bills are read back from the local store and
                    // each one's UPLOADSTATE text becomes its error entry, listed with the signed
                    // bills. No dialog opens if none are found.
                    if (tempList.Count == 0)
                    {
                        string resulterrBill = string.Format("成功0条，失败{0}条", uploadList.Count);
                        SetWaitCaption(splashManager, resulterrBill);
                        //查询上传结果
                        var errBill = (DataTable)GetLocalBillsByCode(uploadList.Select(c => c.BILL_CODE).ToArray());
                        if (errBill != null && errBill.Rows.Count > 0)
                        {
                            var subList1 = new List<ApplicationErrorInfo>(signedErrors);
                            foreach (DataRow item in errBill.Rows)
                            {
                                var subItem = new ApplicationErrorInfo();
                                SetErrorBillCode(subItem, item[DRARELOR_BILLEntity.FieldBILL_CODE].ToString());
                                SetErrorInfoText(subItem, item["UPLOADSTATE"].ToString());
                                subList1.Add(subItem);
                            }
                            ShowWithOwner(new FrmImportError() { ErrorList = subList1.OrderBy(c => c.BillCode).ToList() }, this);
                        }
                    }

                    if (tempList.Count > 0 && tempList.Count != uploadList.Count)
                    {
                        // Bills are split by code against the accepted list. Five sent with three
                        // returned gives three in success and two in failed.
                        var success = uploadList.Where(c => tempList.Exists(t => t.BILL_CODE == c.BILL_CODE)).ToList();
                        var failed = uploadList.Where(c => !tempList.Exists(t => t.BILL_CODE == c.BILL_CODE)).ToList();
                        // Builds the same receiver and sender notices as the full-success path,
                        // but only for the accepted bills.
                        List<DRARELOR_BILLEntityExtend> notifyBills = NumberSource.GetNotifyBills(success);
                        if (notifyBills.Any())
                        {
                            foreach (var notifyBill in notifyBills)
                            {
                                var message = (DRARELOR_BILL_MESSAGEEntity)GetDrarelorBillMessage(notifyBill);
                                int category = 0;
                                if (message.DISP_RECEIVE_TYPE == 1m)
                                {
                                    category++;
                                }
                                if (message.DISP_DISPA_TYPE == 1m)
                                {
                                    category += 8;
                                }
                                if (category > 0)
                                {
                                    var receiverSms = new SmsPushEntity();
                                    SetSmsPushId(receiverSms, Guid.NewGuid().ToString());
                                    SetSmsBillCode(receiverSms, GetBillCode(notifyBill));
                                    SetSmsPushCategory(receiverSms, "Other");
                                    SetSmsPushTarget(receiverSms, GetOrderSmsUrl());
                                    SetSmsPushTime(receiverSms, 2);
                                    SetSubscriptionCategory(receiverSms, category);
                                    SetSmsCreateBy(receiverSms, GetUserCode(GetSystemUserInfo()));
                                    SetSubscriptionSource(receiverSms, "其他");
                                    SetSmsSystemCode(receiverSms, "YDGL");
                                    SetSmsAccountCode(receiverSms, GetUserCode(GetSystemUserInfo()));
                                    SetSmsPassword(receiverSms, GetUserPassword(GetSystemUserInfo()));
                                    SetSmsApplication(receiverSms, GetUserCompanyCode(GetSystemUserInfo()));
                                    SetSmsUserId(receiverSms, GetUserId(GetSystemUserInfo()));
                                    SetSmsSendTo(receiverSms, GetReceiverPhone(notifyBill));
                                    SetSmsCompanyId(receiverSms, GetUserCompanyId(GetSystemUserInfo()));
                                    SetSmsCompanyName(receiverSms, GetUserCompanyName(GetSystemUserInfo()));
                                    SetSmsRealName(receiverSms, GetUserRealName(GetSystemUserInfo()));
                                    SetSmsNickName(receiverSms, GetUserNickName(GetSystemUserInfo()));
                                    SetSmsOpenId(receiverSms, GetUserOpenId(GetSystemUserInfo()));
                                    smsList.Add(receiverSms);
                                }
                                if (message.SEND_SIGN_TYPE == 1m)
                                {
                                    var senderSms = new SmsPushEntity();
                                    SetSmsPushId(senderSms, Guid.NewGuid().ToString());
                                    SetSmsBillCode(senderSms, GetBillCode(notifyBill));
                                    SetSmsPushCategory(senderSms, "Other");
                                    SetSmsPushTarget(senderSms, GetOrderSmsUrl());
                                    SetSmsPushTime(senderSms, 2);
                                    SetSubscriptionCategory(senderSms, 16);
                                    SetSmsCreateBy(senderSms, GetUserCode(GetSystemUserInfo()));
                                    SetSubscriptionSource(senderSms, "其他");
                                    SetSmsSystemCode(senderSms, "YDGL");
                                    SetSmsAccountCode(senderSms, GetUserCode(GetSystemUserInfo()));
                                    SetSmsPassword(senderSms, GetUserPassword(GetSystemUserInfo()));
                                    SetSmsApplication(senderSms, GetUserCompanyCode(GetSystemUserInfo()));
                                    SetSmsUserId(senderSms, GetUserId(GetSystemUserInfo()));
                                    SetSmsSendTo(senderSms, GetSenderPhone(notifyBill));
                                    SetSmsCompanyId(senderSms, GetUserCompanyId(GetSystemUserInfo()));
                                    SetSmsCompanyName(senderSms, GetUserCompanyName(GetSystemUserInfo()));
                                    SetSmsRealName(senderSms, GetUserRealName(GetSystemUserInfo()));
                                    SetSmsNickName(senderSms, GetUserNickName(GetSystemUserInfo()));
                                    SetSmsOpenId(senderSms, GetUserOpenId(GetSystemUserInfo()));
                                    smsList.Add(senderSms);
                                }
                            }
                            if (notifyBills.Any())
                            {
                                // Pushes the notices collected for the accepted bills in one call.
                                NumberSource.PushSms(smsList);
                            }
                        }

                        if (failed.Any())
                        {
                            // Every failed bill is marked locally with its own upload state, so
                            // failures with different server reasons keep their own state.
                            foreach (var failedBill in failed)
                            {
                                ApplyLocalBillState(new[] { failedBill.BILL_CODE }, GetUploadState(failedBill));
                            }
                        }

                        if (success.Count > 0)
                        {
                            // Only the accepted bills' sub-waybills are uploaded.
                            DataTable refRow = CommonValidate.GetLocalSubBill(success.Select(c => c.BILL_CODE).ToArray());
                            if (refRow != null && refRow.Rows.Count > 0)
                            {
                                var subList3 = new List<DRARELOR_BILL_SUBEntity>();
                                foreach (DataRow item in refRow.Rows)
                                {
                                    var subEntity = new DRARELOR_BILL_SUBEntity();
                                    LoadEntityFromRow(subEntity, item);
                                    subList3.Add(subEntity);
                                }
                                BillUploader.UploadBills(subList3);
                            }
                        }
                        // Accepted bills are deleted locally before the read-back below. Reading
                        // all of uploadList's codes therefore returns only the failed bills still
                        // stored, each shown with its UPLOADSTATE text, listed with the signed bills.
                        string[] successCodes = success.Select(c => c.BILL_CODE).ToArray();
                        if (successCodes.Length != 0)
                        {
                            DeleteBills(successCodes);
                        }
                        string resultS = string.Format("成功{0}条，失败{1}条", success.Count, failed.Count);
                        SetWaitCaption(splashManager, resultS);
                        var refErrRow = (DataTable)GetLocalBillsByCode(uploadList.Select(c => c.BILL_CODE).ToArray());
                        if (refErrRow != null && refErrRow.Rows.Count > 0)
                        {
                            var subListf = new List<ApplicationErrorInfo>(signedErrors);
                            foreach (DataRow item in refErrRow.Rows)
                            {
                                var envelopError = new ApplicationErrorInfo();
                                SetErrorBillCode(envelopError, item[DRARELOR_BILLEntity.FieldBILL_CODE].ToString());
                                SetErrorInfoText(envelopError, item["UPLOADSTATE"].ToString());
                                subListf.Add(envelopError);
                            }
                            ShowWithOwner(new FrmImportError() { ErrorList = subListf.OrderBy(c => c.BillCode).ToList() }, this);
                        }
                    }

                    // After a short pause the grid is rebound to the session data set's
                    // "table1Name" table, so deleted bills drop out of view.
                    SetWaitDescription(splashManager, "......");
                    Thread.Sleep(1000);
                    SetGridDataSource(BillGrid, GetTableByName(GetDataSetTables(GetSessionInfo()), "table1Name"));
                }
                else
                {
                    // With nothing left to upload, only the signed-bill errors are shown.
                    errorList.AddRange(signedErrors);
                    if (errorList.Count > 0)
                    {
                        ShowWithOwner(new FrmImportError() { ErrorList = errorList.OrderBy(c => c.BillCode).ToList() }, this);
                    }
                }

                // The bill code box and its tag are cleared and the form is reset on every path
                // that finishes without an exception, including paths that listed errors.
                SetControlText(BillCodeEdit, string.Empty);
                SetControlTag(BillCodeEdit, null);
                ResetForm(true, true);
            }
            catch (Exception ex)
            {
                // Any exception during the upload goes to ProcessFormException with this form and
                // GetBillProjectManagerUserId, and the reset steps above are skipped.
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
            }
            finally
            {
                // Runs whether the upload succeeded or threw: it hides the wait indicator,
                // re-enables printing, and shows the next sequence number in the status label,
                // formatted with the invariant culture.
                HideWaitIndicator(splashManager);
                SetBarItemEnabled(printItem, true);
                SetControlText(statusLabel, GetNextSequenceNumber().ToString(CultureInfo.InvariantCulture));
            }
        }

        private static decimal ToDecimalOrZero(object value)
        {
            string text = value == null ? null : value.ToString();
            return string.IsNullOrEmpty(text) ? decimal.Zero : ConvertToDecimal(text);
        }
    }
}
