/*
 * Uploads waybills held in a local SQLite store to the server in passes of up to 100, restoring
 * each bill's sign and dispatch flags from the local message table before sending. The bills the
 * server returns decide the branch taken after each pass. When all or some succeed, notices for
 * the successful bills are added to the shared smses list and pushed, their sub-bills are sent,
 * and those bills are deleted locally. Failed bills get their upload state written back instead.
 * The local delegates createSms, collectSms and uploadSubBills hold the per-bill steps, and the
 * tray balloon reports each pass and a closing summary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotNet.Utilities;
using DotNet.WinForm;
using WayBillUpload;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// 上传
        /// </summary>
        private void UploadBillsInBatches()
        {
            int totalCount = GetBillTotal();
            // Number of passes, rounded up: 250 bills gives Math.Ceiling(2.5) = 3 passes of 100,
            // 100 and 50.
            double times = Math.Ceiling(totalCount / 100d);
            SetNotifyIconVisible(TrayIcon, true);
            SetBalloonTipText(TrayIcon, string.Format("正在上传{0}条记录到服务器", totalCount));
            ShowBalloonNotice(TrayIcon, 1000);

            IDbHelper dbHelper = (IDbHelper)CreateDbHelper(CurrentDbType.SQLite, GetBillSqliteConnection());
            List<DRARELOR_BILLEntityExtend> waitUpload = new List<DRARELOR_BILLEntityExtend>();
            List<SmsPushEntity> smses = new List<SmsPushEntity>();
            DRARELOR_BILL_MESSAGEManager manager = new DRARELOR_BILL_MESSAGEManager(dbHelper);

            var successCount = 0;
            var failedCodes = new HashSet<string>();

            // Builds one notice for a bill with a fixed category, push time and system code; the
            // caller supplies the subscription category and recipient, and the account, company
            // and name fields are read from the current system user on every call.
            var createSms = new Func<DRARELOR_BILLEntityExtend, int, object, SmsPushEntity>((bill, category, sendTo) =>
            {
                var sms = new SmsPushEntity();
                SetSmsPushId(sms, Guid.NewGuid().ToString());
                SetSmsBillCode(sms, GetBillCode(bill));
                SetSmsPushCategory(sms, "Other");
                SetSmsPushTarget(sms, GetOrderSmsUrl());
                SetSmsPushTime(sms, 2);
                SetSubscriptionCategory(sms, category);
                SetSmsCreateBy(sms, GetUserCode(GetSystemUserInfo()));
                SetSubscriptionSource(sms, "其他");
                SetSmsSystemCode(sms, "YDGL");
                SetSmsAccountCode(sms, GetUserCode(GetSystemUserInfo()));
                SetSmsPassword(sms, GetUserPassword(GetSystemUserInfo()));
                SetSmsApplication(sms, GetUserCompanyCode(GetSystemUserInfo()));
                SetSmsUserId(sms, GetUserId(GetSystemUserInfo()));
                SetSmsSendTo(sms, sendTo);
                SetSmsCompanyId(sms, GetUserCompanyId(GetSystemUserInfo()));
                SetSmsCompanyName(sms, GetUserCompanyName(GetSystemUserInfo()));
                SetSmsRealName(sms, GetUserRealName(GetSystemUserInfo()));
                SetSmsNickName(sms, GetUserNickName(GetSystemUserInfo()));
                SetSmsOpenId(sms, GetUserOpenId(GetSystemUserInfo()));
                return sms;
            });

            //根据调派和签收标记生成短信推送
            var collectSms = new Action<List<DRARELOR_BILLEntityExtend>>(bills =>
            {
                foreach (var bill in bills)
                {
                    var message = (DRARELOR_BILL_MESSAGEEntity)GetDrarelorBillMessage(bill);
                    // The category is built by adding flags: the receive flag adds 1 and the
                    // dispatch flag adds 8, so a bill with both yields one notice of category 9 to
                    // the receiver phone.
                    var category = 0;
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
                        smses.Add(createSms(bill, category, GetReceiverPhone(bill)));
                    }
                    // The sign flag is independent of the sum above and yields a separate notice
                    // of category 16 to the sender phone, so one bill can produce two notices.
                    if (message.SEND_SIGN_TYPE == 1m)
                    {
                        smses.Add(createSms(bill, 16, GetSenderPhone(bill)));
                    }
                }
            });

            //上传子单信息
            var uploadSubBills = new Action<List<DRARELOR_BILLEntityExtend>>(bills =>
            {
                // Sub-bills are looked up by the codes of the given bills; when no rows come back
                // nothing is sent.
                var subTable = CommonValidate.GetLocalSubBill(bills.Select(b => b.BILL_CODE).ToArray());
                if (subTable == null || subTable.Rows.Count <= 0)
                {
                    return;
                }
                var subBills = new List<DRARELOR_BILL_SUBEntity>();
                foreach (DataRow row in subTable.Rows)
                {
                    var sub = new DRARELOR_BILL_SUBEntity();
                    LoadEntityFromRow(sub, row);
                    subBills.Add(sub);
                }
                BillUploader.UploadBills(subBills);
            });

            // 一次读取100
            for (int pageIndex = 1; pageIndex <= times; pageIndex++)
            {
                // Always reads page 1, the oldest rows by creation time, rather than pageIndex;
                // because uploaded bills are deleted at the end of a pass, the next read reaches
                // rows not yet removed. Bills that failed earlier stay local, so the page is widened
                // by their count and they are skipped below.
                var upLoadLocalBill = (DataTable)LoadPagedDataTable(dbHelper, DRARELOR_BILLEntity.TableName, "*", 1, 100 + failedCodes.Count, null, DRARELOR_BILLEntity.FieldCreateOn);
                if (upLoadLocalBill == null || upLoadLocalBill.Rows.Count <= 0)
                {
                    continue;
                }
                // The pass number and pass total are filled in from pageIndex and times, so the
                // third of three passes shows 3/3.
                SetBalloonTipText(TrayIcon, string.Format("第{1}/{2}次上传，本次上传{0}条", upLoadLocalBill.Rows.Count, pageIndex, times));
                ShowBalloonNotice(TrayIcon, 1000);

                foreach (DataRow data in upLoadLocalBill.Rows)
                {
                    DRARELOR_BILLEntityExtend b = new DRARELOR_BILLEntityExtend();
                    LoadEntityFromRow(b, data);
                    if (failedCodes.Contains(Convert.ToString(b.BILL_CODE)))
                    {
                        continue;
                    }
                    // Single quotes in the bill code are doubled so the value stays inside the SQL
                    // literal, e.g. A'1 becomes 'A''1'.
                    var select = string.Format(" {0} = '{1}' ", DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE, Convert.ToString(GetBillCode(b)).Replace("'", "''"));
                    var messageTable = (DataTable)LoadDataTableByWhere(manager, select, null, null);
                    var message = (DRARELOR_BILL_MESSAGEEntity)GetDrarelorBillMessage(b);
                    // The flags are copied from the first matching message row; with no row all
                    // three are set to 0, so collectSms creates no notice for that bill.
                    if (messageTable != null && messageTable.Rows.Count > 0)
                    {
                        var row = messageTable.Rows[0];
                        message.SEND_SIGN_TYPE = ConvertObjectToDecimal(GetRowValue(row, DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE));
                        message.DISP_RECEIVE_TYPE = ConvertObjectToDecimal(GetRowValue(row, DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE));
                        message.DISP_DISPA_TYPE = ConvertObjectToDecimal(GetRowValue(row, DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE));
                    }
                    else
                    {
                        message.SEND_SIGN_TYPE = 0m;
                        message.DISP_RECEIVE_TYPE = 0m;
                        message.DISP_DISPA_TYPE = 0m;
                    }
                    waitUpload.Add(b);
                }

                if (!waitUpload.Any())
                {
                    continue;
                }

                //上传运单信息
                var resultBillInfo = UploadBill.Upload(waitUpload);
                var resultCount = CountBillExtends(resultBillInfo);

                // Full success needs the server to return as many bills as were sent, and at least
                // one; every returned bill is then deleted locally.
                if (resultCount == CountBillExtends(waitUpload) && resultCount > 0)
                {
                    //全部上传成功
                    var smsBills = BillNotifier.NumberSource.FilterSmsBills(resultBillInfo);
                    if (smsBills.Any())
                    {
                        collectSms(smsBills);
                        // Notices for the filtered bills are appended to the shared smses list
                        // before that list is pushed.
                        BillNotifier.NumberSource.PushSmsList(smses);
                    }
                    uploadSubBills(waitUpload);
                    var billCodes = resultBillInfo.Select(m => m.BILL_CODE).ToArray();
                    if (billCodes.Length > 0)
                    {
                        DeleteBills(billCodes);
                    }
                    SetBalloonTipText(TrayIcon, string.Format("第{0}/{1}次上传，成功{2}条", pageIndex, times, resultCount));
                    ShowBalloonNotice(TrayIcon, 2000);
                    successCount += resultCount;
                }

                // When nothing is returned, every sent bill keeps its own upload state.
                if (resultCount == 0)
                {
                    //全部上传失败
                    foreach (var failedBill in waitUpload)
                    {
                        ApplyLocalBillState(new[] { failedBill.BILL_CODE }, GetUploadState(failedBill));
                    }
                    failedCodes.UnionWith(waitUpload.Select(m => Convert.ToString(m.BILL_CODE)));
                    SetBalloonTipText(TrayIcon, string.Format("第{0}/{1}次上传，成功0条，失败{2}条", pageIndex, times, CountBillExtends(waitUpload)));
                    ShowBalloonNotice(TrayIcon, 2000);
                }

                if (resultCount > 0 && resultCount != CountBillExtends(waitUpload))
                {
                    //部分上传成功
                    var successBills = waitUpload.Where(m => resultBillInfo.Exists(r => r.BILL_CODE == m.BILL_CODE)).ToList();
                    var failedBills = waitUpload.Where(m => !resultBillInfo.Exists(r => r.BILL_CODE == m.BILL_CODE)).ToList();
                    var smsBills = BillNotifier.NumberSource.FilterSmsBills(successBills);
                    if (smsBills.Any())
                    {
                        collectSms(smsBills);
                        BillNotifier.NumberSource.PushSmsList(smses);
                    }
                    if (failedBills.Any())
                    {
                        // Failed bills stay in the local store, each with its own upload state.
                        foreach (var failedBill in failedBills)
                        {
                            ApplyLocalBillState(new[] { failedBill.BILL_CODE }, GetUploadState(failedBill));
                        }
                        failedCodes.UnionWith(failedBills.Select(m => Convert.ToString(m.BILL_CODE)));
                    }
                    if (CountBillExtends(successBills) > 0)
                    {
                        uploadSubBills(successBills);
                    }
                    var billCodes = successBills.Select(m => m.BILL_CODE).ToArray();
                    if (billCodes.Length > 0)
                    {
                        DeleteBills(billCodes);
                    }
                    SetBalloonTipText(TrayIcon, string.Format("第{0}/{1}次上传，成功{2}条，失败{3}条", pageIndex, times, CountBillExtends(successBills), CountBillExtends(failedBills)));
                    ShowBalloonNotice(TrayIcon, 2000);
                    successCount += CountBillExtends(successBills);
                }

                // The lists are reused across passes, so they are emptied here to keep one pass's
                // bills and notices out of the next.
                waitUpload.Clear();
                smses.Clear();
            }

            // The summary compares against the total read at the start, so 250 bills with 230
            // successes reports 20 failures.
            SetBalloonTipText(TrayIcon, successCount == totalCount
                ? "全部上传成功"
                : string.Format("上传成功{0}条，失败{1}条，点击刷新按钮获取数据", successCount, totalCount - successCount));
            ShowBalloonNotice(TrayIcon, 2000);
            SetNotifyIconVisible(TrayIcon, false);
        }
    }
}
