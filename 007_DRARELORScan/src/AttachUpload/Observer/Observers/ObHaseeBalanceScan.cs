/*
 * Stores 神州到件称重 scans in DRARELOR_SCAN_HASEECOME, uploads queued scans with UpShenZhouCome, and
 * moves uploaded rows into the backup database. Deletions chosen by the user are first logged to
 * DRARELOR_SCAN_ZDELETE in one SQLite transaction, then removed in a second one.
 * FrmHaseeBalanceScan is refreshed or shown upload counts after these steps. The three database
 * helpers are inherited from BaseObserver, and Dispose releases all of them. Exceptions are logged
 * and swallowed in each public method, and the removal of backed-up rows has no scan-type filter.
 */
using DRARELOR.GatewayAgent;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading;

using System.Data;

using DotNet.Utilities;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;
using DRARELOR.Scan.Manager;
using System.Windows.Forms;
using LogUtil = DRARELOR.GatewayAgent.LogUtil;

namespace DRARELOR.Scan.AttachUpload.Observer.Observers
{
    /// <summary>
    /// Observer for 神州到件称重 scans, backed by the DRARELOR_SCAN_HASEECOME table and
    /// FrmHaseeBalanceScan. It follows the same save, upload, backup, delete and UI flow as the
    /// electronic-scale observer.
    /// </summary>
    public class ObHaseeBalanceScan : BaseObserver, IDisposable
    {

        /// <summary>
        /// Read only by deleteSelectedBills. The other queries spell out the table name themselves.
        /// </summary>
        private string currentlyTableName = "DRARELOR_SCAN_HASEECOME";

        /// <summary>
        /// A wrong entity type becomes null and throws on BILL_CODE. That exception is logged by
        /// both loggers in the catch and not rethrown.
        /// </summary>
        public override void DoWrScanOnPress<T>(T Entity, int ScanType)
        {
            try
            {
                DRARELOR_SCAN_HASEECOMEManager DrarelorScanManager = new DRARELOR_SCAN_HASEECOMEManager(dbHelperForDrarelorScan);
                DRARELOR_SCAN_HASEECOMEEntity DrarelorScanEntity = Entity as DRARELOR_SCAN_HASEECOMEEntity;
                LogUtil.WriteInfo(string.Format("{0}扫描落地数据编号{1}开始", "神州到件称重", DrarelorScanEntity.BILL_CODE));
                // ScanType 1 always inserts. Any other value checks the trimmed bill code and
                // updates an existing row, or inserts when none is found.
                if (ScanType == 1)
                {
                    DrarelorScanManager.Add(DrarelorScanEntity, false, false);
                }
                else
                {
                    if (UCHelper.CheckBillRepeat(DrarelorScanEntity.BILL_CODE.Trim(), "DRARELOR_SCAN_HASEECOME"))
                    {
                        DrarelorScanManager.Update(DrarelorScanEntity);
                    }
                    else
                    {
                        DrarelorScanManager.Add(DrarelorScanEntity, false, false);
                    }
                }
                LogUtil.WriteInfo(string.Format("{0}扫描落地数据编号{1}结束", "神州到件称重", DrarelorScanEntity.BILL_CODE));
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("神州到件称重扫描异常【DoWrScanOnPress】:{0}", exp.ToString()));
                // Also passes the exception to the DotNet.Utilities logger, unlike the
                // electronic-scale observer.
                DotNet.Utilities.LogUtil.WriteLog(exp);
            }
        }

        /// <summary>
        /// Returns the count reported as uploaded, sets failCount from the failure dictionary and
        /// hands the uploaded list back through data. An exception returns 0.
        /// </summary>
        public override int DoUploadData(List<TaskQueueParameter> entity, out object data, out int failCount)
        {

            data = null;
            failCount = 0;
            try
            {
                List<TaskQueueParameter> scanObjlist = entity;
                // A null queue gives 0 and failCount 0.
                if (scanObjlist == null)
                {
                    return 0;
                }
                string urlpath = UCHelper.GetPdaUrl();//参数为空，url取本地;
                List<string> billcodeList = new List<string>();
                DRARELOR_SCAN_HASEECOMEManager DrarelorScanManager = new DRARELOR_SCAN_HASEECOMEManager(dbHelperForDrarelorScan);
                List<DRARELOR_SCAN_HASEECOMEEntity> zscanlist = new List<DRARELOR_SCAN_HASEECOMEEntity>();
                for (int i = 0; i < scanObjlist.Count; i++)
                {
                    // Queue entries must hold DRARELOR_SCAN_HASEECOMEEntity. Any other type becomes
                    // null and fails on BILL_CODE, so the method returns 0.
                    var zscan = scanObjlist[i].data as DRARELOR_SCAN_HASEECOMEEntity;
                    zscanlist.Add(zscan);
                    billcodeList.Add(zscan.BILL_CODE);
                }
                LogUtil.WriteInfo(string.Format("神州到件称重扫描编号;{0}开始上传", string.Join(",", billcodeList)));
                var totalCount = zscanlist.Count;
                Dictionary<string, string> data2;
                // data2 holds the failed entries. A null dictionary leaves failCount at 0.
                var filterdata = UploadData.UpShenZhouCome(zscanlist, urlpath, out data2);
                if (data2 != null)
                {
                    failCount = data2.Count;
                }
                // data and the returned SuccessCount come from the same list, so they always
                // agree.
                data = filterdata;
                var SuccessCount = filterdata.Count;
                LogUtil.WriteInfo(string.Format("神州到件称重扫描编号;{0}结束上传", string.Join(",", billcodeList)));
                return SuccessCount;
           
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("神州到件称重扫描异常【DoUploadData】:{0}", exp.ToString()));
                return 0;
            }
        }
        /// <summary>
        /// Entity must be a non-empty List&lt;DRARELOR_SCAN_HASEECOMEEntity&gt;. Null, another type
        /// or an empty list throws before the try and reaches the caller.
        /// </summary>
        public override void DoWrDelScanAndBak(object Entity)
        {
            List<DRARELOR_SCAN_HASEECOMEEntity> data = Entity as List<DRARELOR_SCAN_HASEECOMEEntity>;
            string billStrs = string.Empty;
            // Builds a quoted IN list with doubled quotes. For example, one bill X1 gives 'X1',
            // and two bills X1 and X2 give 'X1','X2'.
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
                // Removes the comma left after the last entry of the loop.
                billStrs = billStrs.Remove(billStrs.Length - 1);
            }
            LogUtil.WriteInfo(string.Format("神州到件称重扫描编号;{0}开始删除并落地备份表，DoWrDelScanAndBak", billStrs));
            try
            {
                // The backup inserts commit together. Only after that commit is anything removed
                // from the working table.
                dbHelperForDrarelorScanBak.BeginTransaction();
                DRARELOR_SCAN_HASEECOMEManager scanSession = new DRARELOR_SCAN_HASEECOMEManager(dbHelperForDrarelorScanBak);
                for (int i = 0; i < data.Count; i++)
                {
                    scanSession.Add(data[i], false, false);
                }
                dbHelperForDrarelorScanBak.CommitTransaction();
                // Unlike the electronic-scale observer, this delete removes every row with a
                // listed bill code, whatever its SCAN_TYPE.
                dbHelperForDrarelorScan.ExecuteNonQuery("DELETE FROM DRARELOR_SCAN_HASEECOME WHERE BILL_CODE IN(" + billStrs + ")");
            }
            catch (Exception ex)
            {
                // Covers failures in the backup inserts and in the working-table delete. It only
                // logs.
                dbHelperForDrarelorScanBak.RollbackTransaction();
                LogUtil.WriteInfo(string.Format("神州到件称重扫描【DoWrDelScanAndBak】异常{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Rebinds the grid only when frmName resolves to a live FrmHaseeBalanceScan. childfrmName
        /// is used just in the log text.
        /// </summary>
        public override void UpdateUIOnPress(string frmName, string childfrmName = null)
        {
            try
            {

                LogUtil.WriteInfo(string.Format("神州到件称重扫描更新UI窗体;{0}{1}开始，UpdateUIOnPress", frmName, childfrmName));
                // A form of another type, or no form, gives null here and the refresh is skipped.
                var frm = GetChildFormByName(frmName) as FrmHaseeBalanceScan;
                if (frm != null && !frm.IsDisposed)
                {
                    frm.GridDataBind();
                }
               
                // The calling thread sleeps 300 ms on every call.
                Thread.Sleep(300);
                LogUtil.WriteInfo(string.Format("神州到件称重扫描更新UI窗体;{0}{1}结束，UpdateUIOnPress", frmName, childfrmName));
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("神州到件称重扫描更新UI窗体;{0}{1}异常：{2}，UpdateUIOnPress", frmName, childfrmName, exp.ToString()));
            }
        }

        /// <summary>
        /// Passes the upload and failure counts to the form's indicator. A missing, mistyped or
        /// disposed form is skipped.
        /// </summary>
        public override void UpdateUIOnUpload(string frmName, int UpCount, int failCount, string childfrmName = null)
        {
            try
            {
                LogUtil.WriteInfo(string.Format("神州到件称重扫描更新UI窗体;{0}{1}开始，UpdateUIOnUpload", frmName, childfrmName));
                // Uses the same name lookup and type check as UpdateUIOnPress.
                var frm = GetChildFormByName(frmName) as FrmHaseeBalanceScan;
                if (frm != null && !frm.IsDisposed)
                {
                    frm.IndicatorShow(UpCount, failCount);
                }
               
                Thread.Sleep(300);
                LogUtil.WriteInfo(string.Format("神州到件称重扫描更新UI窗体;{0}{1}结束，UpdateUIOnUpload", frmName, childfrmName));
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("神州到件称重扫描更新UI窗体;{0}{1}异常，UpdateUIOnUpload,错误：{2}", frmName, childfrmName, exp.ToString()));
            }
        }

        /// <summary>
        /// Takes a quoted list of bill codes and copies each matching row to the deletion log in
        /// one transaction. After the commit, deleteSelectedBills removes all listed bills.
        /// </summary>
        public override void DoWrScanOnDeltePress<T>(T data)
        {
            string billStrs = data as string;
            IDataReader reader = null;
            string[] separator = { "'", ",", "'" };
            // "'X1','X2'" splits into ["X1","X2"]. A null data value throws here, before the try.
            List<string> deleData = billStrs.Split(separator, StringSplitOptions.RemoveEmptyEntries).ToList();
            // A private helper for this operation. Its transaction holds all the deletion-log
            // inserts.
            SqLiteHelper sqLiteDBHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
            try
            {
                LogUtil.WriteInfo(string.Format("神州到件称重扫描删除数据开始;{0};DoWrScanOnDeltePress", string.Join(",", deleData)));
                sqLiteDBHelper.BeginTransaction();
                foreach (string billcode in deleData)
                {
                    // The try covers the whole bill. A failure in one row abandons that bill's
                    // remaining rows, unlike the per-row handling in the electronic-scale
                    // observer, and the bill is still deleted later.
                    try
                    {
                        reader = sqLiteDBHelper.ExecuteReader("SELECT * FROM DRARELOR_SCAN_HASEECOME WHERE BILL_CODE = '" + billcode.Replace("'", "''") + "'");
                        while (reader.Read())
                        {
                            // Each manager uses the helper that owns the open transaction, so its
                            // insert commits or rolls back with the rest.
                            DRARELOR_SCAN_ZDELETEManager session = new DRARELOR_SCAN_ZDELETEManager(sqLiteDBHelper);
                            DRARELOR_SCAN_ZDELETEEntity model = new DRARELOR_SCAN_ZDELETEEntity();
                            model.BillCode = Convert.ToString(reader["BILL_CODE"]);
                            model.Class = Convert.ToString(reader["CLASS"]);
                            model.CustomerName = Convert.ToString(reader["CUSTOMER_NAME"]);
                            model.DataFrom = "0";
                            model.DeletDate = DateTime.Now;
                            model.DeleteNaid = Convert.ToDecimal(BaseSystemInfo.UserInfo.Id);
                            model.DeleteName = BaseSystemInfo.UserInfo.RealName;
                            model.DeleteSite = BaseSystemInfo.UserInfo.CompanyName;
                            model.DeleteSiteId = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                            // DISPATCH_ID is converted only when non-empty. An empty or DBNull
                            // value would make Convert.ToDecimal throw.
                            if (!string.IsNullOrEmpty(reader["DISPATCH_ID"].ToString()))
                            {
                                model.DispatchId = Convert.ToDecimal(reader["DISPATCH_ID"]);
                            }
                            model.DispatchSite = Convert.ToString(reader["DISPATCH_SITE"]);
                            model.FastType = Convert.ToString(reader["FAST_TYPE"]);
                            model.GoodsType = Convert.ToString(reader["GOODS_TYPE"]);
                            model.Lwh = Convert.ToString(reader["LWH"]);
                            model.OwnerBagNo = Convert.ToString(reader["OWNER_BAG_NO"]);
                            // These decimal and date conversions are unchecked. A null column
                            // throws and ends logging for the current bill.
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
                        // The reader is closed before the next bill's query, and the catch closes
                        // it too if a row failed.
                        reader.Close();
                    }
                    catch (Exception ex)
                    {
                        // Closes a reader left open by a failed row, so the next bill's query
                        // starts clean.
                        if (reader != null && !reader.IsClosed)
                        {
                            reader.Close();
                        }
                        LogUtil.WriteInfo(string.Format("神州到件称重扫描删除数据异常，DoWrScanOnDeltePress,编号：{0},异常为:{1}", billcode, ex.ToString()));
                        continue;
                    }
                }
                // The log inserts are committed before any row is removed, so deleted bills keep
                // their log entries even if the removal fails.
                sqLiteDBHelper.CommitTransaction();
                // Removes every parsed bill, including any whose logging failed.
                deleteSelectedBills(billStrs);
                LogUtil.WriteInfo(string.Format("神州到件称重扫描删除数据结束【DoWrScanOnDeltePress】", string.Join(",", deleData)));
            }
            catch (Exception ex)
            {
                sqLiteDBHelper.RollbackTransaction();
                LogUtil.WriteInfo("神州到件称重扫描删除数据异常【DoWrScanOnDeltePress】，错误提示：" + ex.ToString());
            }
        }
        /// <summary>
        /// 在本地数据库删除选择的单据
        /// </summary>
        /// <param name="bills"></param>
        private void deleteSelectedBills(string bills)
        {
            // A new helper with its own transaction, separate from the log transaction that is
            // already committed.
            SqLiteHelper sqLiteDBHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
            try
            {
                string[] separator = { "'", "," };
                // Rebuilds the IN list from the bare codes. For example, "'X1','X2'" gives
                // 'X1','X2'.
                string billList = string.Join(",", bills.Split(separator, StringSplitOptions.RemoveEmptyEntries)
                    .Select(b => "'" + b.Replace("'", "''") + "'").ToArray());
                sqLiteDBHelper.BeginTransaction();
                // The delete has no scan-type filter, so all rows for the listed bills go.
                sqLiteDBHelper.ExecuteNonQuery("DELETE FROM '" + currentlyTableName + "' WHERE BILL_CODE IN(" + billList + ")");
                sqLiteDBHelper.CommitTransaction();
            }
            catch (Exception exp)
            {
                sqLiteDBHelper.RollbackTransaction();
                DotNet.Utilities.LogUtil.WriteException(exp);
            }
        }
        /// <summary>
        /// Releases the three inherited helpers, so the observer must not be used after this call.
        /// </summary>
        public void Dispose()
        {
            dbHelperForDrarelorUserCenter.Dispose();
            dbHelperForDrarelorScan.Dispose();
            dbHelperForDrarelorScanBak.Dispose();
        }
    }
}
