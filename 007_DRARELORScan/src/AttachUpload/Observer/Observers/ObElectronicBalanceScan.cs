/*
 * Saves electronic-scale arrival scans to a local table, sends queued scans to the PDA endpoint,
 * and afterwards copies uploaded rows to the backup database and removes them from the working
 * table. A user delete first copies each affected row into DRARELOR_SCAN_ZDELETE inside one SQLite
 * transaction, and only after that commit removes the bills through a separate helper. Results
 * reach FrmElectronicBalanceScan by rebinding its grid or showing upload counts. The three
 * database helpers come from BaseObserver, are used by every method here and are disposed
 * together. Each public method catches its own exceptions and only logs them, so callers get no
 * failure signal apart from the upload counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.Platform.API;
using DotNet.Utilities;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;
using System.Windows.Forms;
using DRARELOR.GatewayAgent;
using System.Data;
using System.Threading;
using DRARELOR.Scan.AttachUpload.Task;
using LogUtil = DRARELOR.GatewayAgent.LogUtil;
 

namespace DRARELOR.Scan.AttachUpload.Observer.Observers
{
    /// <summary>
    /// Observer for electronic-scale arrival scans. It writes scans to the local
    /// DRARELOR_SCAN_BALANCECOME table, uploads them, moves uploaded rows to the backup store, logs
    /// deletions and refreshes FrmElectronicBalanceScan.
    /// </summary>
    public class ObElectronicBalanceScan: BaseObserver, IDisposable
    {
        /// <summary>
        /// Used only by deleteSelectedBills. The other statements write the table name literally,
        /// so a rename must change all of them.
        /// </summary>
        private string currentlyTableName = "DRARELOR_SCAN_BALANCECOME";

        /// <summary>
        /// 执行更新扫描（落地）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Entity"></param>
        /// <param name="ScanType">1:上传失败状态的数据</param>
        public override void DoWrScanOnPress<T>(T Entity, int ScanType)
        {
            // Any exception, including the NullReferenceException when Entity is not a
            // DRARELOR_SCAN_BALANCECOMEEntity, is logged and swallowed here.
            try
            {
                DRARELOR_SCAN_BALANCECOMEManager DrarelorScanManager = new DRARELOR_SCAN_BALANCECOMEManager(dbHelperForDrarelorScan);
                DRARELOR_SCAN_BALANCECOMEEntity DrarelorScanEntity = Entity as DRARELOR_SCAN_BALANCECOMEEntity;
                LogUtil.WriteInfo(string.Format("{0}扫描落地数据编号{1}开始", "电子称扫描", DrarelorScanEntity.BILL_CODE));
                // ScanType 1 inserts with no duplicate check. Any other value upserts by bill
                // code, so a repeat scan of the same bill replaces its row rather than adding a
                // second one.
                if (ScanType == 1)
                {
                    DrarelorScanManager.Add(DrarelorScanEntity, false, false);
                }
                else
                {
                    // The repeat check uses the trimmed bill code, but the entity is saved with
                    // BILL_CODE as it was given.
                    if (UCHelper.CheckBillRepeat(DrarelorScanEntity.BILL_CODE.Trim(), "DRARELOR_SCAN_BALANCECOME"))
                    {
                        DrarelorScanManager.Update(DrarelorScanEntity);
                    }
                    else
                    {
                        DrarelorScanManager.Add(DrarelorScanEntity, false, false);
                    }
                }
                LogUtil.WriteInfo(string.Format("{0}扫描落地数据编号{1}结束", "电子称扫描", DrarelorScanEntity.BILL_CODE));
            }
            catch (Exception exp)
            {
                // Nothing is rethrown, so a failed save cannot be told apart from a successful one
                // by the caller.
                LogUtil.WriteInfo("电子称扫描扫描落地数据异常：" + exp.ToString());
            }
        }
        /// <summary>
        /// 执行上传（写入扫描）
        /// </summary>
        /// <returns></returns>
        public override int DoUploadData(List<TaskQueueParameter> entity, out object data, out int failCount)
        {
            data = null;
            failCount = 0;
            try
            {
                List<TaskQueueParameter> scanObjlist = entity;
                // A null queue returns 0 with failCount left at 0, the same result as an empty
                // queue.
                if (scanObjlist == null)
                {
                    return 0;
                }
                List<string> billcodeList = new List<string>();
                string urlpath = UCHelper.GetPdaUrl();
                DRARELOR_SCAN_BALANCECOMEManager DrarelorScanManager = new DRARELOR_SCAN_BALANCECOMEManager(dbHelperForDrarelorScan);
                List<DRARELOR_SCAN_BALANCECOMEEntity> zscanlist = new List<DRARELOR_SCAN_BALANCECOMEEntity>();
                for (int i = 0; i < scanObjlist.Count; i++)
                {
                    // Each queue entry must carry an DRARELOR_SCAN_BALANCECOMEEntity. Any other type
                    // becomes null and throws on BILL_CODE, which the catch below turns into a
                    // return of 0.
                    var zscan = scanObjlist[i].data as DRARELOR_SCAN_BALANCECOMEEntity;
                    zscanlist.Add(zscan);
                    billcodeList.Add(zscan.BILL_CODE);
                }
                LogUtil.WriteInfo(string.Format("电子秤扫描编号;{0}开始上传", string.Join(",", billcodeList)));
                var totalCount = zscanlist.Count;
                Dictionary<string, string> data2;
                // data2 collects the failures reported by the upload call, and only its count is
                // used here.
                var filterdata = UploadData.UploadBalanceCome(zscanlist, urlpath, out data2);
                if (data2 != null)
                {
                    // If data2 comes back null, failCount stays 0.
                    failCount = data2.Count;
                }
                data = filterdata;
                LogUtil.WriteInfo(string.Format("电子秤扫描编号;{0}结束上传", string.Join(",", billcodeList)));
                // The returned count and the data out value describe the same list, so callers can
                // pass data on and rely on the count matching it.
                return filterdata.Count;
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("电子秤扫描异常【DoUploadData】:{0}", exp.ToString()));
                // After an exception, data may still be null, so callers should not rely on it
                // when 0 is returned.
                return 0;
            }
        }
        /// <summary>
        /// 执行删除扫描数据，并作扫描备份
        /// </summary> 
        public override void DoWrDelScanAndBak(object Entity)
        {
            // Entity must be a non-empty List<DRARELOR_SCAN_BALANCECOMEEntity>. A null or other
            // type fails on Count, and an empty list fails in Remove below. Both happen before the
            // try, so the exception reaches the caller.
            List<DRARELOR_SCAN_BALANCECOMEEntity> data = Entity as List<DRARELOR_SCAN_BALANCECOMEEntity>;
            string billStrs = string.Empty;
            // Builds a quoted, comma-separated IN list and doubles any embedded quote. For
            // example, bills A1 and B'2 become 'A1','B''2'. A null bill code becomes ''.
            if (data.Count == 1)
            {
                billStrs += "'" + (data[0].BILL_CODE ?? string.Empty).Replace("'", "''") + "'";
            }
            else
            {
                for (int i = 0; i < data.Count; i++)
                {
                    billStrs += "'" + (data[i].BILL_CODE ?? string.Empty).Replace("'", "''") + "',";
                }
                // Drops the trailing comma left by the loop. With one bill the first branch adds
                // none, which is why both branches exist.
                billStrs = billStrs.Remove(billStrs.Length - 1);
            }
            LogUtil.WriteInfo(string.Format("电子秤扫描编号;{0}开始删除并落地备份表，DoWrDelScanAndBak", billStrs));

            try
            {
                // The backup inserts share one transaction on the backup helper, so a failure part
                // way through adds no backup rows for any bill in the list.
                dbHelperForDrarelorScanBak.BeginTransaction();
                DRARELOR_SCAN_BALANCECOMEManager scanSession = new DRARELOR_SCAN_BALANCECOMEManager(dbHelperForDrarelorScanBak);
                for (int i = 0; i < data.Count; i++)
                {
                    scanSession.Add(data[i], false, false);
                }
                // The delete runs on the working database only after the backup commit. If the
                // delete fails, the bills remain in both stores rather than in neither.
                dbHelperForDrarelorScanBak.CommitTransaction();
                // Only rows of the arrival-weighing scan type are removed. The filter value is
                // characters 2–3 of the enum name: "称重到件扫描".Substring(2, 2) gives "到件", which is
                // compared with SCAN_TYPE.
                dbHelperForDrarelorScan.ExecuteNonQuery("DELETE FROM DRARELOR_SCAN_BALANCECOME WHERE BILL_CODE IN(" + billStrs + ") AND SCAN_TYPE='" + ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2) + "'");
                LogUtil.WriteInfo(string.Format("电子秤扫描编号;{0}结束删除并落地备份表，DoWrDelScanAndBak", billStrs));
            }
            catch (Exception ex)
            {
                // Reached when the backup inserts or the working-table delete fail. The error is
                // only logged.
                dbHelperForDrarelorScanBak.RollbackTransaction();
                LogUtil.WriteInfo(string.Format("电子秤扫描【DoWrDelScanAndBak】异常{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 执行更新UI
        /// </summary>
        /// <param name="frmName"></param>
        public override void UpdateUIOnPress(string frmName,string childfrmName=null)
        {
            try
            {
                LogUtil.WriteInfo(string.Format("电子秤扫描更新UI窗体;{0}{1}开始，UpdateUIOnPress", frmName, childfrmName));
                // frmName must name a child form that is a FrmElectronicBalanceScan. Any other
                // form, a missing one or a disposed one is silently skipped. childfrmName is only
                // written to the log.
                var frm = GetChildFormByName(frmName) as FrmElectronicBalanceScan;
                if (frm != null && !frm.IsDisposed)
                {
                    frm.GridDataBind();
                }
                // The 300 ms pause blocks the calling thread on every call, whether or not a form
                // was refreshed.
                Thread.Sleep(300);
                LogUtil.WriteInfo(string.Format("电子秤扫描更新UI窗体;{0}{1}结束，UpdateUIOnPress", frmName, childfrmName));
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("电子秤扫描更新UI窗体;{0}{1}异常：{2}，UpdateUIOnPress", frmName, childfrmName,exp.ToString()));
            }
        }
        /// <summary>
        /// 执行更新上传后UI
        /// </summary>
        /// <param name="UpdateUIOnUpload">UI指示灯显示</param>
        public override void UpdateUIOnUpload(string frmName,int UpCount,int failCount,string childfrmName = null)
        {
            try
            {
                LogUtil.WriteInfo(string.Format("电子秤扫描更新UI窗体;{0}{1}开始，UpdateUIOnUpload", frmName, childfrmName));
                // Same lookup rule as UpdateUIOnPress, but it passes the upload and failure counts
                // to the form's indicator instead of rebinding the grid.
                var frm = GetChildFormByName(frmName) as FrmElectronicBalanceScan;
                if (frm != null && !frm.IsDisposed)
                {
                    frm.IndicatorShow(UpCount, failCount);
                }
                // Blocks the calling thread for 300 ms here as well, even when no form was found.
                Thread.Sleep(300);
                LogUtil.WriteInfo(string.Format("电子秤扫描更新UI窗体;{0}{1}结束，UpdateUIOnUpload",frmName,childfrmName));
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("电子秤扫描更新UI窗体;{0}{1}异常，UpdateUIOnUpload,错误：{2}", frmName, childfrmName, exp.ToString()));
            }
        }

        /// <summary>
        /// 处理扫描删除过磅数据
        /// </summary>
        public override void DoWrScanOnDeltePress<T>(T data)
        {
            IDataReader reader = null;
            // data is expected to be a quoted list such as 'A1','B2'. A non-string gives null, and
            // Split then throws before the try.
            string billStrs = data as string;
            string[] separator = { "'", ",", "'" };
            // Splitting on quotes and commas and dropping empties yields the bare codes. For
            // example, "'A1','B2'" becomes ["A1","B2"].
            List<string> deleData = billStrs.Split(separator, StringSplitOptions.RemoveEmptyEntries).ToList();
            // A dedicated helper, so the deletion-log inserts form their own transaction apart
            // from the observer's shared helpers.
            SqLiteHelper sqLiteDBHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
            try
            {
                LogUtil.WriteInfo(string.Format("电子秤扫描删除数据开始;{0};DoWrScanOnDeltePress", string.Join(",", deleData)));
                // Every log insert for every bill joins this transaction, because each manager
                // below is built on this same helper.
                sqLiteDBHelper.BeginTransaction();
                foreach (string billcode in deleData)
                {
                    reader = sqLiteDBHelper.ExecuteReader("SELECT * FROM DRARELOR_SCAN_BALANCECOME WHERE BILL_CODE = '" + billcode.Replace("'", "''") + "'");
                    while (reader.Read())
                    {
                        // A failure while copying one row logs it and moves on to that bill's next
                        // row. The other rows still commit, and the bill is still deleted later.
                        try
                        {
                            DRARELOR_SCAN_ZDELETEManager session = new DRARELOR_SCAN_ZDELETEManager(sqLiteDBHelper);
                            DRARELOR_SCAN_ZDELETEEntity model = new DRARELOR_SCAN_ZDELETEEntity();
                            model.BillCode = Convert.ToString(reader["BILL_CODE"]);
                            model.Class = Convert.ToString(reader["CLASS"]);
                            model.CustomerName = Convert.ToString(reader["CUSTOMER_NAME"]);
                            model.DataFrom = "0";
                            model.DeletDate = DateTime.Now;
                            // The deleter fields come from the logged-in user, not from the scan
                            // row.
                            model.DeleteNaid = Convert.ToDecimal(BaseSystemInfo.UserInfo.Id);
                            model.DeleteName = BaseSystemInfo.UserInfo.RealName;
                            model.DeleteSite = BaseSystemInfo.UserInfo.CompanyName;
                            model.DeleteSiteId = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                            // DISPATCH_ID is converted only when it has text. Converting an empty
                            // or DBNull value to decimal would throw, which would skip the row's
                            // log entry.
                            if (!string.IsNullOrEmpty(reader["DISPATCH_ID"].ToString()))
                            {
                                model.DispatchId = Convert.ToDecimal(reader["DISPATCH_ID"]);
                            }
                            model.DispatchSite = Convert.ToString(reader["DISPATCH_SITE"]);
                            model.FastType = Convert.ToString(reader["FAST_TYPE"]);
                            model.GoodsType = Convert.ToString(reader["GOODS_TYPE"]);
                            model.Lwh = Convert.ToString(reader["LWH"]);
                            model.OwnerBagNo = Convert.ToString(reader["OWNER_BAG_NO"]);
                            // The numeric and date columns here are converted without checks. A
                            // null in any of them throws and drops that row from the deletion log.
                            model.Piece = Convert.ToDecimal(reader["PIECE"]);
                            model.PreOrNexStaId = Convert.ToDecimal(reader["PRE_OR_NEX_STA_ID"]);
                            model.PreOrNextStation = Convert.ToString(reader["PRE_OR_NEXT_STATION"]);
                            model.Remark = Convert.ToString(reader["REMARK"]);
                            model.ScanDate = Convert.ToDateTime(reader["SCAN_DATE"]);
                            model.ScanMan = Convert.ToString(reader["SCAN_MAN"]);
                            model.ScanManCode = Convert.ToString(reader["SCAN_MAN_CODE"]);
                            model.ScanSite = Convert.ToString(reader["SCAN_SITE"]);
                            model.ScanSiteId = Convert.ToDecimal(reader["SCAN_SITE_ID"]);
                            model.ScanType = Convert.ToString(reader["SCAN_TYPE"]);
                            model.VolumeWeight = Convert.ToDecimal(reader["VOLUME_WEIGHT"]);
                            model.Weight = Convert.ToDecimal(reader["WEIGHT"]);
                            model.FactWeight = Convert.ToDecimal(reader["FACT_WEIGHT"]);
                            session.Add(model, false, false);
                        }
                        catch (Exception ex)
                        {
                            // The bill code is read from the current row, which is still open at
                            // this point.
                            LogUtil.WriteInfo(string.Format("电子秤扫描删除数据异常，DoWrScanOnDeltePress,编号：{0},异常为:{1}", reader["BILL_CODE"], ex.ToString()));
                            continue;
                        }
                    }
                    // Each bill's reader is closed before the next query starts. An exception from
                    // ExecuteReader or Read goes to the outer catch and rolls back all log
                    // inserts.
                    reader.Close();
                }
                // The log rows are committed first. The removal in deleteSelectedBills runs
                // afterwards on its own helper, so the log survives even if that removal fails.
                sqLiteDBHelper.CommitTransaction();
                // Receives the original quoted string and deletes every parsed bill, including any
                // whose log copy failed above.
                deleteSelectedBills(billStrs);
                LogUtil.WriteInfo(string.Format("电子秤扫描删除数据结束;DoWrScanOnDeltePress", string.Join(",", deleData)));
            }
            catch (Exception ex)
            {
                sqLiteDBHelper.RollbackTransaction();
                LogUtil.WriteInfo("电子秤扫描删除数据异常;DoWrScanOnDeltePress，错误提示：" + ex.ToString());
            }
        }
        /// <summary>
        /// 在本地数据库删除选择的单据
        /// </summary>
        /// <param name="bills"></param>
        private void deleteSelectedBills(string bills)
        {
            // A separate helper with its own transaction, independent of the caller's committed
            // one.
            SqLiteHelper sqLiteDBHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
            try
            {
                string[] separator = { "'", "," };
                // Splits the string back into codes and re-quotes them for the IN list. For
                // example, "'A1','B2'" gives 'A1','B2'.
                string billList = string.Join(",", bills.Split(separator, StringSplitOptions.RemoveEmptyEntries)
                    .Select(b => "'" + b.Replace("'", "''") + "'").ToArray());
                sqLiteDBHelper.BeginTransaction();
                // Deletes every row with a listed bill code, with no scan-type filter.
                sqLiteDBHelper.ExecuteNonQuery("DELETE FROM '" + currentlyTableName + "' WHERE BILL_CODE IN(" + billList + ")");
                sqLiteDBHelper.CommitTransaction();
            }
            catch (Exception exp)
            {
                // A failed delete is rolled back and logged, and the caller's deletion log stays
                // committed.
                sqLiteDBHelper.RollbackTransaction();
                DotNet.Utilities.LogUtil.WriteException(exp);
            }
        }
        public void Dispose()
        {
            // Disposes all three inherited helpers, so the observer cannot be used after this
            // call.
            dbHelperForDrarelorUserCenter.Dispose();
            dbHelperForDrarelorScan.Dispose();
            dbHelperForDrarelorScanBak.Dispose();
        }
    }
}
