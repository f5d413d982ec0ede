/*
 * Uploads locally stored waybills to the server in passes of up to 100, oldest CreateOn first, and
 * reports progress in a tray balloon. UploadBillBatches drives each pass. It reads each bill's
 * send-sign, receive and dispatch flags from the local message table and uploads the bills. For
 * accepted bills it sends push messages built by AddSmsPushEntities and CreateSmsPushEntity,
 * uploads their sub-bills through UploadLocalSubBills and deletes them locally. Rejected bills are
 * marked with their error message and remembered so later passes skip them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Utilities;
using DotNet.Model;
using DRARELOR.Scan;
using WayBillSupport;
using DrarelorBillUpload;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 分批上传本地运单到服务器
        /// </summary>
        private void UploadBillBatches()
        {
            // The count is taken once at the start, and the final summary measures success against
            // it.
            int totalCount = GetLocalBillCount();
            // The 100d divisor forces floating division, so 250 bills give 2.5, which rounds up to
            // 3 passes. Integer division would give 2 and leave the last 50 bills unsent.
            double batchCount = Math.Ceiling(totalCount / 100d);
            trayIcon.Visible = true;
            trayIcon.BalloonTipText = string.Format("正在上传{0}条记录到服务器", totalCount);
            trayIcon.ShowBalloonTip(1000);

            // One SQLite helper serves both the page reads and the message manager for the whole
            // run.
            IDbHelper dbHelper = (IDbHelper)GetDbHelper(CurrentDbType.SQLite, GetSqliteConnection());
            // billList is reused across batches and is cleared only by ClearExtendBills at the end
            // of each batch. smsList is reused too and is cleared after each push.
            List<DRARELOR_BILLEntityExtend> billList = new List<DRARELOR_BILLEntityExtend>();
            List<SmsPushEntity> smsList = new List<SmsPushEntity>();
            DRARELOR_BILL_MESSAGEManager messageManager = new DRARELOR_BILL_MESSAGEManager(dbHelper);
            int successCount = 0;
            // Holds codes rejected earlier in this run. It grows across passes and enlarges the
            // page read in each later pass.
            HashSet<string> failedCodes = new HashSet<string>();

            // The int index is compared with the double pass count, so the number of passes is
            // fixed up front whatever later passes find.
            for (int batchIndex = 1; batchIndex <= batchCount; batchIndex++)
            {
                // This always reads page 1. It relies on each batch's uploaded records being
                // deleted locally before the next pass, so that page 1, less the bills that
                // already failed in this run, then holds the next records.
                DataTable billTable = (DataTable)GetPagedDataTable(dbHelper, DRARELOR_BILLEntity.TableName, "*", 1, 100 + failedCodes.Count, null, DRARELOR_BILLEntity.FieldCreateOn);
                // An empty read still uses up one pass of the loop. It does not end the run early.
                if (billTable == null || billTable.Rows.Count <= 0)
                {
                    continue;
                }

                trayIcon.BalloonTipText = string.Format("第{1}/{2}次上传，本次上传{0}条", billTable.Rows.Count, batchIndex, batchCount);
                trayIcon.ShowBalloonTip(1000);

                #region 获取考核数据
                foreach (DataRow billRow in billTable.Rows)
                {
                    DRARELOR_BILLEntityExtend bill = new DRARELOR_BILLEntityExtend();
                    bill.GetFrom(billRow);
                    // Bills rejected earlier in this run are not resent and are not counted in
                    // this pass.
                    if (failedCodes.Contains(bill.BillCode))
                    {
                        continue;
                    }
                    // Single quotes are doubled because the code is placed inside a quoted literal
                    // in the condition string below.
                    string billCode = (bill.BillCode ?? string.Empty).Replace("'", "''");
                    DataTable messageTable = (DataTable)GetDataTableByCondition(messageManager, string.Format(" {0} = '{1}' ", DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE, billCode), null, null);
                    // Only the first matching message row supplies the three flags. With no row,
                    // all three are zero, so AddSmsPushEntities creates no push entity for that
                    // bill.
                    if (messageTable != null && messageTable.Rows.Count > 0)
                    {
                        DataRow messageRow = messageTable.Rows[0];
                        bill.BillMessage.SEND_SIGN_TYPE = ConvertObjectToDecimal(messageRow[DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE]);
                        bill.BillMessage.DISP_RECEIVE_TYPE = ConvertObjectToDecimal(messageRow[DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE]);
                        bill.BillMessage.DISP_DISPA_TYPE = ConvertObjectToDecimal(messageRow[DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE]);
                    }
                    else
                    {
                        bill.BillMessage.SEND_SIGN_TYPE = 0;
                        bill.BillMessage.DISP_RECEIVE_TYPE = 0;
                        bill.BillMessage.DISP_DISPA_TYPE = 0;
                    }
                    billList.Add(bill);
                }
                #endregion

                if (!billList.Any())
                {
                    continue;
                }

                List<DRARELOR_BILLEntityExtend> uploadedList = UploadBill.Upload(billList);

                // The outcome falls into one of three branches: all accepted, none accepted, or
                // some accepted. An empty billList never reaches this point.
                if (uploadedList.Count == billList.Count && uploadedList.Count > 0)
                {
                    List<DRARELOR_BILLEntityExtend> pushList = WayBillMessaging.UploadInBatches(uploadedList);
                    if (pushList.Any())
                    {
                        AddSmsPushEntities(smsList, pushList);
                        WayBillMessaging.SendSmsPush(smsList);
                        // Clearing after sending stops the next push from resending these
                        // entities.
                        smsList.Clear();
                    }
                    if (billList.Count > 0)
                    {
                        // Sub-bills are uploaded while the main bills are still in the local
                        // store. DeleteLocalBills for the same codes only runs afterwards.
                        UploadLocalSubBills(billList.Select(info => info.BillCode).ToArray());
                    }
                    string[] uploadedCodes = uploadedList.Select(info => info.BillCode).ToArray();
                    if (uploadedCodes.Length != 0)
                    {
                        DeleteLocalBills(uploadedCodes);
                    }
                    trayIcon.BalloonTipText = string.Format("第{0}/{1}次上传，成功{2}条", batchIndex, batchCount, uploadedList.Count);
                    trayIcon.ShowBalloonTip(2000);
                    successCount += uploadedList.Count;
                }

                // When nothing is accepted, every bill is remembered as failed. The next pass then
                // reads a larger page and skips these bills.
                if (uploadedList.Count == 0)
                {
                    // Every bill in the batch is flagged with its own error message.
                    foreach (var failedBill in billList)
                    {
                        MarkUploadFailed(new[] { failedBill.BillCode }, failedBill.ErrorMessage);
                    }
                    failedCodes.UnionWith(billList.Select(info => info.BillCode));
                    trayIcon.BalloonTipText = string.Format("第{0}/{1}次上传，成功0条，失败{2}条", batchIndex, batchCount, billList.Count);
                    trayIcon.ShowBalloonTip(2000);
                }

                // Accepted and rejected bills are split by matching BillCode against the returned
                // list. For example, sending 100 and getting 97 back gives 97 successes and 3
                // failures.
                if (uploadedList.Count > 0 && uploadedList.Count != billList.Count)
                {
                    List<DRARELOR_BILLEntityExtend> successList = billList.Where(l => uploadedList.Any(t => t.BillCode == l.BillCode)).ToList();
                    List<DRARELOR_BILLEntityExtend> failList = billList.Where(l => uploadedList.All(t => t.BillCode != l.BillCode)).ToList();
                    List<DRARELOR_BILLEntityExtend> pushList = WayBillMessaging.UploadInBatches(successList);
                    if (pushList.Any())
                    {
                        AddSmsPushEntities(smsList, pushList);
                        WayBillMessaging.SendSmsPush(smsList);
                        smsList.Clear();
                    }
                    if (failList.Any())
                    {
                        // Each failed bill keeps its own error message.
                        foreach (var failedBill in failList)
                        {
                            MarkUploadFailed(new[] { failedBill.BillCode }, failedBill.ErrorMessage);
                        }
                        failedCodes.UnionWith(failList.Select(info => info.BillCode));
                    }
                    if (successList.Count > 0)
                    {
                        UploadLocalSubBills(successList.Select(info => info.BillCode).ToArray());
                    }
                    string[] successCodes = successList.Select(info => info.BillCode).ToArray();
                    if (successCodes.Length != 0)
                    {
                        DeleteLocalBills(successCodes);
                    }
                    trayIcon.BalloonTipText = string.Format("第{0}/{1}次上传，成功{2}条，失败{3}条", batchIndex, batchCount, successList.Count, failList.Count);
                    trayIcon.ShowBalloonTip(2000);
                    successCount += successList.Count;
                }

                // This is reached after every branch. It is not reached on the earlier continue
                // paths, but billList is already empty there.
                ClearExtendBills(billList);
            }

            // Failures are the start count minus the successes. For example, 250 bills with 240
            // accepted report 240 succeeded and 10 failed. Bills that were never read in any pass
            // also count as failures.
            trayIcon.BalloonTipText = successCount == totalCount ? "全部上传成功" : string.Format("上传成功{0}条，失败{1}条，点击刷新按钮获取数据", successCount, totalCount - successCount);
            trayIcon.ShowBalloonTip(2000);
            // The icon is hidden right after the last balloon is requested.
            trayIcon.Visible = false;
        }

        /// <summary>
        /// 上传本地子单
        /// </summary>
        /// <param name="billCodes"></param>
        private void UploadLocalSubBills(string[] billCodes)
        {
            // Nothing is uploaded when the lookup returns null or no rows.
            DataTable subTable = CommonValidate.GetLocalSubBill(billCodes);
            if (subTable == null || subTable.Rows.Count <= 0)
            {
                return;
            }
            List<DRARELOR_BILL_SUBEntity> subList = new List<DRARELOR_BILL_SUBEntity>();
            foreach (DataRow subRow in subTable.Rows)
            {
                DRARELOR_BILL_SUBEntity subEntity = new DRARELOR_BILL_SUBEntity();
                subEntity.GetFrom(subRow);
                subList.Add(subEntity);
            }
            BillUploader.UploadSubBills(subList);
        }

        /// <summary>
        /// 根据派件、收件、签收状态生成推送消息
        /// </summary>
        /// <param name="smsList"></param>
        /// <param name="bills"></param>
        private void AddSmsPushEntities(List<SmsPushEntity> smsList, List<DRARELOR_BILLEntityExtend> bills)
        {
            // A single bill can add up to two entities: one for the receiving side and one for the
            // sending side.
            foreach (DRARELOR_BILLEntityExtend bill in bills)
            {
                // The receive flag adds 1 and the dispatch flag adds 8. If both are set, the state
                // is 9, and one combined entity goes to RECEIVEMAN_CODE.
                int state = 0;
                if (bill.BillMessage.DISP_RECEIVE_TYPE == 1)
                {
                    state++;
                }
                if (bill.BillMessage.DISP_DISPA_TYPE == 1)
                {
                    state += 8;
                }
                if (state > 0)
                {
                    smsList.Add(CreateSmsPushEntity(bill, state, bill.RECEIVEMAN_CODE));
                }
                // The sign flag is handled separately, with a fixed state of 16 sent to
                // SENDMAN_CODE. For example, bill flags receive=1 and sign=1 produce two entities,
                // with states 1 and 16.
                if (bill.BillMessage.SEND_SIGN_TYPE == 1)
                {
                    smsList.Add(CreateSmsPushEntity(bill, 16, bill.SENDMAN_CODE));
                }
            }
        }

        /// <summary>
        /// 生成推送消息实体
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="state"></param>
        /// <param name="siteCode"></param>
        /// <returns></returns>
        private SmsPushEntity CreateSmsPushEntity(DRARELOR_BILLEntityExtend bill, int state, string siteCode)
        {
            // The current user's session details fill the department, area, site name and employee
            // fields of each entity.
            BaseUserInfo userInfo = BaseSystemInfo.UserInfo;
            return new SmsPushEntity
            {
                depname = Guid.NewGuid().ToString(),
                content = bill.BillCode,
                intertype = "Other",
                platform = GetPlatformName(),
                retry = 2,
                custno = state,
                deptcode = userInfo.DepartmentCode,
                kindname = "其他",
                opcode = "YDGL",
                uscode = userInfo.DepartmentCode,
                username = userInfo.UserName,
                areacode = userInfo.CompanyCode,
                areaname = userInfo.CompanyName,
                sitecode = siteCode,
                sitename = userInfo.DepartmentName,
                empcode = userInfo.Code,
                empname = userInfo.RealName,
                talentname = userInfo.NickName,
                ruleid = userInfo.Id
            };
        }
    }
}
