/*
 * Manages site-fee scan records in a local SQLite table with the helpers inherited from
 * BaseObserver. Scanning writes a record, either always as a new row or as an update when the bill
 * code already exists. Upload sends queued records, together with this machine's MAC address, to
 * the server in one call. Uploaded records are then backed up and deleted. A user delete copies
 * each selected row into a delete-record table and removes them, and any failed row cancels every
 * copy in that call. The UI methods refresh FrmSiteFeeScan after a scan or an upload.
 */
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Manager;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Utilities;
using LogUtil = DRARELOR.GatewayAgent.LogUtil;

namespace DRARELOR.Scan.AttachUpload.Observer.Observers
{
    /// <summary>
    /// 网点收费扫描业务类
    /// </summary>
    public class ObSiteFeeScan : BaseObserver, IDisposable
    {
        /// <summary>
        /// Only deleteSelectedBills reads this field; the other SQL writes DRARELOR_SCAN_SITEFEE
        /// inline.
        /// </summary>
        private string currentlyTableName = "DRARELOR_SCAN_SITEFEE";
        /// <summary>
        /// 扫描数据落地
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Entity"></param>
        /// <param name="ScanType"></param>
        public override void DoWrScanOnPress<T>(T Entity, int ScanType)
        {
            // Exceptions here, including a null entity, are logged under the site-fee label and
            // not rethrown.
            try
            {
                //创建SQLite数据库操作类
                DRARELOR_SCAN_SITEFEEManager managerSiteFee = new DRARELOR_SCAN_SITEFEEManager(dbHelperForDrarelorScan);
                // If Entity is another type this is null, and the log line below throws into the
                // catch.
                DRARELOR_SCAN_SITEFEEEntity entitySiteFee = Entity as DRARELOR_SCAN_SITEFEEEntity;
                LogUtil.WriteInfo(string.Format("{0}扫描落地数据编号{1}开始", "网点收费", entitySiteFee.BILL_CODE));
                //补扫扫描方式
                if (ScanType == 1)
                {
                    // ScanType 1 inserts without checking for an existing row with the same bill
                    // code.
                    managerSiteFee.Add(entitySiteFee, false,false);
                }
                else
                {
                    //判断单据是否已扫描过；单据存在，则更新一次；不存在则添加
                    if (UCHelper.CheckBillRepeat(entitySiteFee.BILL_CODE.Trim(), "DRARELOR_SCAN_SITEFEE"))
                        managerSiteFee.Update(entitySiteFee);
                    else managerSiteFee.Add(entitySiteFee, false,false);
                }
                LogUtil.WriteInfo(string.Format("{0}扫描落地数据编号{1}结束", "网点收费", entitySiteFee.BILL_CODE));//调试日志
            }
            catch (Exception ex)
            {
                LogUtil.WriteInfo(string.Format("{0}扫描落地数据异常：{1}", "网点收费", ex.ToString()));
            }
        }

        /// <summary>
        /// 扫描数据通过webserver上传到服务器，失败数据重新加载
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="data"></param>
        /// <param name="failCount"></param>
        /// <returns></returns>
        public override int DoUploadData(List<TaskQueueParameter> entity, out Object data, out int failCount)
        {
            // The outputs start at null and 0, so the null-queue return and the catch leave them
            // defined.
            data = null;
            failCount = 0;
            try
            {
                List<TaskQueueParameter> queue = entity as List<TaskQueueParameter>;
                if (queue == null)
                    return 0;
                string proxyUrl = UCHelper.GetPdaUrl();
                //编号集合
                List<string> scanBillNos = new List<string>();
                DRARELOR_SCAN_SITEFEEManager manager = new DRARELOR_SCAN_SITEFEEManager(dbHelperForDrarelorScan);
                List<DRARELOR_SCAN_SITEFEEEntity> siteFeeList = new List<DRARELOR_SCAN_SITEFEEEntity>();
                for (int i = 0; i < queue.Count; i++)
                {
                    // A direct cast, so an item of the wrong type throws InvalidCastException; the
                    // catch turns that into a return of 0 for the whole batch.
                    siteFeeList.Add((DRARELOR_SCAN_SITEFEEEntity)queue[i].data);
                }
                int orginUpCount = siteFeeList.Count;
                // The MAC address of this machine is sent with every batch as an extra argument to
                // the upload call.
                string macAdress = MachineInfo.GetMacAddress(true);
                LogUtil.WriteInfo(string.Format("网点收费扫描编号;{0}开始上传", string.Join(",", scanBillNos)));
                Dictionary<string, string> remarkDic = null;//webserver返回备注
                // data is set to the upload result before failCount, and the return value is that
                // result's count.
                var uploadResult = UploadData.UploadSiteFeeScan(siteFeeList, proxyUrl, macAdress, out remarkDic);//扫描数据上传
                data = uploadResult;
                if (remarkDic != null)
                {
                    // failCount is the number of remark entries; it stays 0 when remarkDic comes
                    // back null.
                    failCount = remarkDic.Count;
                }
                LogUtil.WriteInfo(string.Format("网点收费扫描编号;{0}开始上传", string.Join(",", scanBillNos)));
                return uploadResult.Count;

            }
            catch (Exception ex)
            {
                LogUtil.WriteInfo(string.Format("网点收费扫描异常:{0}", ex.ToString()));
                return 0;
            }
        }

        /// <summary>
        /// 删除扫描表中已上传的数据，同时备份到备份表
        /// </summary>
        /// <param name="Entity"></param>
        public override void DoWrDelScanAndBak(object Entity)
        {
            // Entity must be a List<DRARELOR_SCAN_SITEFEEEntity>. Otherwise entityList is null and
            // Count throws outside the try.
            List<DRARELOR_SCAN_SITEFEEEntity> entityList = Entity as List<DRARELOR_SCAN_SITEFEEEntity>;
            StringBuilder billList = new StringBuilder(string.Empty);


            // One code gives 'X'. Several codes are joined with commas and the last comma is
            // removed, for example 'X','Y'. An empty list reaches Remove(-1, 1), which throws
            // before the try.
            if (entityList.Count == 1)
            {
                billList.Append("'" + EscapeSqlValue(entityList[0].BILL_CODE) + "'");
            }
            else
            {
                for (int i = 0; i < entityList.Count; i++)
                {
                    // Single quotes inside a code are doubled, so each code stays one literal in
                    // the IN list.
                    billList.Append("'" + EscapeSqlValue(entityList[i].BILL_CODE) + "'" + ",");
                }
                billList.Remove(billList.Length - 1, 1);
            }
            LogUtil.WriteInfo(string.Format("网点收费扫描单号;{0}开始删除并落地备份表，DoWrDelScanAndBak", billList));
            try
            {
                //开启事物插入备份表
                dbHelperForDrarelorScanBak.BeginTransaction();
                // Bound to the backup helper, so these inserts land in the backup database inside
                // its transaction.
                DRARELOR_SCAN_SITEFEEManager manager = new DRARELOR_SCAN_SITEFEEManager(dbHelperForDrarelorScanBak);
                for (int i = 0; i < entityList.Count; i++)
                {
                    manager.Add(entityList[i], false,false);
                }
                // The backup commits before the scan rows are deleted, so a failed insert rolls
                // back and the scan table keeps its rows.
                dbHelperForDrarelorScanBak.CommitTransaction();
                dbHelperForDrarelorScan.ExecuteNonQuery("DELETE FROM DRARELOR_SCAN_SITEFEE WHERE BILL_CODE IN(" + billList + ")");
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller gets no failure signal.
                dbHelperForDrarelorScanBak.RollbackTransaction();
                LogUtil.WriteInfo(string.Format("网点收费扫描【DoWrDelScanAndBak】异常{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 按下扫描的时候，更新UI界面
        /// </summary>
        /// <param name="frmName">窗体</param>
        public override void UpdateUIOnPress(string frmName, string childfrmName = null)
        {
            try
            {
                LogUtil.WriteInfo(string.Format("网点收费扫描更新UI窗体;{0}{1}开始，UpdateUIOnPress", frmName, childfrmName));
                // The grid is refreshed only when the named child form is a FrmSiteFeeScan that is
                // not disposed. The 300 ms sleep always runs on the calling thread.
                var form = GetChildFormByName(frmName) as FrmSiteFeeScan;
                //不为空，且没有析构
                if (form != null && !(form.IsDisposed))
                {
                    form.GridDataBind();
                }
                System.Threading.Thread.Sleep(300);
                LogUtil.WriteInfo(string.Format("网点收费扫描更新UI窗体;{0}{1}结束，UpdateUIOnPress", frmName, childfrmName));

            }
            catch (Exception ex)
            {
                LogUtil.WriteInfo(string.Format("网点收费扫描更新UI窗体;{0}{1}异常：{2}，UpdateUIOnPress", frmName, childfrmName, ex.ToString()));
            }

        }

        /// <summary>
        /// 按下上传方法的时候，更新UI界面
        /// </summary>
        /// <param name="frmName">窗体</param>
        public override void UpdateUIOnUpload(string frmName, int UpCount, int failCount, string childfrmName = null)
        {
            try
            {
                LogUtil.WriteInfo(string.Format("网点收费扫描更新UI窗体;{0}{1}开始，UpdateUIOnUpload", frmName, childfrmName));
                // Passes the uploaded count and the fail count to the form's indicator, with the
                // same lookup and sleep as UpdateUIOnPress.
                var form = GetChildFormByName(frmName) as FrmSiteFeeScan;
                //不为空，且没有析构
                if (form != null && !(form.IsDisposed))
                {
                    form.IndicatorShow(UpCount, failCount);
                }
                System.Threading.Thread.Sleep(300);
                LogUtil.WriteInfo(string.Format("网点收费扫描更新UI窗体;{0}{1}结束，UpdateUIOnUpload", frmName, childfrmName));

            }
            catch (Exception ex)
            {
                LogUtil.WriteInfo(string.Format("网点收费扫描更新UI窗体;{0}{1}异常，UpdateUIOnUpload,错误：{2}", frmName, childfrmName, ex.ToString()));
            }
        }

        /// <summary>
        /// 删除数据扫描表中数据，并落地到删除表
        /// </summary>
        /// <param name="data"></param>
        public override void DoWrScanOnDeltePress<T>(T data)
        {
            // The string must hold quoted, comma-separated codes: 'S1','S2' splits into S1 and S2.
            // A null value throws at Split before any logging.
            string dataStr = data as string;
            IDataReader reader = null;

            //除去掉单引号和逗号
            var billList = dataStr.Split(new string[] { "'", ",", "'" }, StringSplitOptions.RemoveEmptyEntries).ToList();

            //创建SQLite数据库操作类
            SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
            // One transaction on a new helper covers the copies of all bills, so the copy is
            // all-or-nothing.
            try
            {
                LogUtil.WriteInfo(string.Format("网点收费扫描删除数据开始;{0};DoWrScanOnDeltePress", string.Join(",", billList)));
                dbHelper.BeginTransaction();
                foreach (string bill in billList)
                {
                    // This try wraps a whole bill rather than one row, and its catch rethrows.
                    try
                    {
                        //根据单据查询是否有需要转移的数据
                        reader = dbHelper.ExecuteReader("SELECT * FROM DRARELOR_SCAN_SITEFEE WHERE BILL_CODE = " + "'" + bill + "'");
                        while (reader.Read())
                        {
                            DRARELOR_SCAN_ZDELETEManager zdeleteManager = new DRARELOR_SCAN_ZDELETEManager(dbHelper);
                            DRARELOR_SCAN_ZDELETEEntity zdeleteEntity = new DRARELOR_SCAN_ZDELETEEntity();
                            zdeleteEntity.BillCode = Convert.ToString(reader["BILL_CODE"]);
                            zdeleteEntity.Class = Convert.ToString(reader["CLASS"]);
                            zdeleteEntity.CustomerName = Convert.ToString(reader["CUSTOMER_NAME"]);
                            zdeleteEntity.DataFrom = "0";
                            zdeleteEntity.DeletDate = DateTime.Now;
                            zdeleteEntity.DeleteNaid = Convert.ToDecimal(BaseSystemInfo.UserInfo.Id);
                            zdeleteEntity.DeleteName = BaseSystemInfo.UserInfo.RealName;
                            zdeleteEntity.DeleteSite = BaseSystemInfo.UserInfo.CompanyName;
                            zdeleteEntity.DeleteSiteId = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                            // An empty text value, which includes DBNull, leaves DispatchId unset;
                            // PRE_STATION_ID is handled the same way.
                            if (!string.IsNullOrEmpty(reader["DISPATCH_SITE_ID"].ToString()))
                            {
                                zdeleteEntity.DispatchId = Convert.ToDecimal(reader["DISPATCH_SITE_ID"]);
                            }
                            zdeleteEntity.DispatchSite = Convert.ToString(reader["DISPATCH_SITE"]);
                            zdeleteEntity.FastType = Convert.ToString(reader["FAST_TYPE"]);
                            zdeleteEntity.GoodsType = Convert.ToString(reader["GOODS_TYPE"]);
                            zdeleteEntity.OwnerBagNo = Convert.ToString(reader["OWNER_BAG_NO"]);
                            // PIECE, SCAN_DATE, SCAN_SITE_ID and WEIGHT are converted without an
                            // empty check. Convert throws on DBNull, and that failure aborts the
                            // whole batch through the rethrow below.
                            zdeleteEntity.Piece = Convert.ToDecimal(reader["PIECE"]);
                            if (!string.IsNullOrEmpty(reader["PRE_STATION_ID"].ToString()))
                            {
                                zdeleteEntity.PreOrNexStaId = Convert.ToDecimal(reader["PRE_STATION_ID"]);
                            }
                            zdeleteEntity.PreOrNextStation = Convert.ToString(reader["PRE_STATION"]);
                            zdeleteEntity.Remark = Convert.ToString(reader["REMARK"]);
                            zdeleteEntity.ScanDate = Convert.ToDateTime(reader["SCAN_DATE"]);
                            zdeleteEntity.ScanMan = Convert.ToString(reader["SCAN_MAN"]);
                            zdeleteEntity.ScanManCode = Convert.ToString(reader["SCAN_MAN_CODE"]);
                            zdeleteEntity.ScanSite = Convert.ToString(reader["SCAN_SITE"]);
                            zdeleteEntity.ScanSiteId = Convert.ToDecimal(reader["SCAN_SITE_ID"]);
                            zdeleteEntity.ScanType = Convert.ToString(reader["SCAN_TYPE"]);
                            zdeleteEntity.Weight = Convert.ToDecimal(reader["WEIGHT"]);
                            zdeleteManager.Add(zdeleteEntity, false, false);
                        }
                        reader.Close();
                    }
                    catch (Exception ex)
                    {
                        // Closes the reader if it is still open, logs the bill code and rethrows.
                        // The outer catch then rolls back the copies of every bill, so one bad row
                        // leaves the delete-record table unchanged for this call.
                        if (reader != null && !reader.IsClosed)
                            reader.Close();
                        LogUtil.WriteInfo(string.Format("网点收费扫描删除数据异常，DoWrScanOnDeltePress,编号：{0},异常为:{1}", bill, ex.ToString()));
                        throw;
                    }
                }
                // Copies commit before deleteSelectedBills runs its own transaction. If that
                // delete fails, it rolls back only itself, so the copies stay while the scan rows
                // remain.
                dbHelper.CommitTransaction();
                deleteSelectedBills(dataStr);
                LogUtil.WriteInfo(string.Format("网点收费扫描删除数据结束;DoWrScanOnDeltePress", string.Join(",", billList)));
            }
            catch (Exception ex)
            {
                // Any failure, including a rethrown per-bill error, rolls back all copies and
                // skips the delete.
                dbHelper.RollbackTransaction();
                LogUtil.WriteInfo("网点收费扫描删除数据异常;DoWrScanOnDeltePress，错误提示：" + ex.ToString());
            }

        }

        /// <summary>
        /// 批量删除方法
        /// </summary>
        /// <param name="bills">运单号</param>
        private void deleteSelectedBills(string bills)
        {
            //创建SQLite数据库操作类
            SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
            // Splits the quoted list and wraps each code in quotes again, so 'S1','S2' becomes the
            // IN list 'S1','S2'. Errors roll back and are written by
            // DotNet.Utilities.LogUtil.WriteException, not rethrown.
            try
            {
                //开启事物操作
                dbHelper.BeginTransaction();
                var billCodes = bills.Split(new string[] { "'", "," }, StringSplitOptions.RemoveEmptyEntries).Select(code => "'" + code + "'");
                dbHelper.ExecuteNonQuery("DELETE FROM '" + currentlyTableName + "' WHERE BILL_CODE IN(" + string.Join(",", billCodes) + ")");
                //提交事物
                dbHelper.CommitTransaction();
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                DotNet.Utilities.LogUtil.WriteException(ex);
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Returns null for null input; otherwise every single quote is doubled.
            return value == null ? null : value.Replace("'", "''");
        }

        public void Dispose()
        {
            // Releases the three helpers inherited from BaseObserver that the other methods use.
            this.dbHelperForDrarelorUserCenter.Dispose();
            this.dbHelperForDrarelorScan.Dispose();
            this.dbHelperForDrarelorScanBak.Dispose();
        }
    }
}
