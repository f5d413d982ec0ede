/*
 * Deletes local rows that match records pulled from the sync server, page by page, and returns how
 * many pulled rows were handled. The first DeleteTable overload turns a database name into a
 * SQLite connection under the application's DataBase folder and hands it to the second. The second
 * asks the server for a record count, then pulls each 500-row page and, per row, issues a delete
 * keyed on the given primary-key columns. Each page runs in its own transaction on a freshly
 * obtained helper, and any failure makes the whole call return -1.
 */
using System;
using DotNet.Business;
using DotNet.Model.SER;
using DotNet.Utilities;
using DRARELOR.GatewayAgent.Synchrounous;
using DRARELOR.GatewayAgent.EntityModels;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.IO;

namespace DRARELOR.JaltaRa
{
    public partial class Synchronous
    {
        /// <summary>
        /// Compares the name lowercased, so either of these two names maps to "AdditionalService"
        /// whatever its case; any other name comes back unchanged.
        /// </summary>
        private static string ModifyTableName(string tableName)
        {
            // 由于表名改变 所以这里做下映射 以服务端为准
            if (tableName.ToLower() == "drarelor_intercept" || tableName.ToLower() == "drarelor_promising")
            {
                tableName = "AdditionalService";
            }

            return tableName;
        }

        /// <summary>
        /// 删除表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="primaryKeys"></param>
        /// <param name="toTableName"></param>
        /// <returns></returns>
        public static int DeleteTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, string toDataBase, string toTableName, bool delete = true)
        {
            int successedSyncRecordCount = 0;
            string dbConnection = string.Empty;
            string dbPath = string.Empty;
            CurrentDbType dbType = CurrentDbType.SQLite3;
            // Only an exact, case-sensitive "UserCenter", "Bill" or "TruckWeight" selects a file;
            // any other value leaves dbPath empty, File.Exists fails and 0 is returned. The
            // database type is SQLite3 in every case.
            if (toDataBase.Equals("UserCenter"))
            {
                dbConnection = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
                dbPath = Application.StartupPath + @"\DataBase\DRARELOR.UserCenter.db";
            }
            else if (toDataBase.Equals("Bill"))
            {
                dbPath = Application.StartupPath + @"\DataBase\DRARELOR.Bill.db";
                dbConnection = @"Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            }
            else if (toDataBase.Equals("TruckWeight"))
            {
                dbPath = Application.StartupPath + @"\DataBase\DRARELOR.TruckWeight.db";
                dbConnection = @"Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            }

            // The file check runs before any connection is opened, so a missing database yields 0
            // without contacting the server.
            if (!File.Exists(dbPath))
            {
                return successedSyncRecordCount;
            }

            return DeleteTable(tableName, primaryKeys, startTime, endTime, dbType, dbConnection, toTableName, delete);
        }

        /// <summary>
        /// 删除表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="primaryKeys"></param>
        /// <param name="toTableName"></param>
        /// <returns></returns>
        public static int DeleteTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, CurrentDbType toDataBaseDbType, string dbConnection, string toTableName, bool delete = true)
        {
            int successedSyncRecordCount = 0;
            bool failed = false;
            // A null key list, or only blank keys when deleting, returns 0 before the server is
            // contacted.
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)))
            {
                return successedSyncRecordCount;
            }

            // The count request gets the table name with underscores removed, while PullData below
            // gets it as given. Example: 1201 records over pages of 500 gives Math.Ceiling(2.402)
            // = 3 pages.
            int allSyncRecordCount = new SynchrounousAgent().GetCount(tableName.Replace("_", ""), startTime, endTime, BaseSystemInfo.UserInfo.CompanyId, Convert.ToInt64(BaseSystemInfo.UserInfo.Id));
            int pageIndex = 1;
            double pageSize = 500d;
            int totalPageCount = (int)Math.Ceiling(allSyncRecordCount / pageSize);
            for (int j = 0; j < totalPageCount; pageIndex++, j++)
            {
                // Every page gets a new helper and its own transaction, and the finally block
                // closes it on success, failure or break.
                IDbHelper toIDbHelper = DbHelperFactory.GetHelper(toDataBaseDbType, dbConnection);

                try
                {
                    SQLBuilder sqlBuilder = new SQLBuilder(toIDbHelper);

                    // 开始事务
                    toIDbHelper.BeginTransaction();

                    // pageIndex starts at 1 and advances together with j, so the pages requested
                    // run from 1 to totalPageCount.
                    dynamic dynamicObj = SynchronousFactory.CreateAgent(tableName).PullData(startTime, endTime, pageIndex, (int)pageSize, new string[] { BaseSystemInfo.UserInfo.CompanyId, BaseSystemInfo.UserInfo.Id });
                    dynamic result = dynamicObj.ResultData;
                    if (result != null)
                    {
                        // 最终需要序列化的类型
                        dynamic synchronousClient = SynchronousClient.ToDataTable(result);
                        // The count rises once per pulled row whether or not a delete is built, so
                        // with delete false the method only counts rows.
                        for (int count = 0; count < synchronousClient.Rows.Count; count++)
                        {
                            if (delete)
                            {
                                sqlBuilder.BeginDelete(toTableName);
                                for (int j1 = 0; j1 < primaryKeys.Length; j1++)
                                {
                                    var key = primaryKeys[j1];
                                    if (!string.IsNullOrWhiteSpace(key))
                                    {
                                        // One condition per non-blank key, its value read as a
                                        // string from the row's column of the same name.
                                        sqlBuilder.SetWhere(key, synchronousClient.Rows[count][key].ToString());
                                    }
                                }

                                sqlBuilder.EndDelete();
                            }

                            successedSyncRecordCount++;
                        }
                    }
                    else
                    {
                        // A null ResultData stops paging entirely; later pages are not requested
                        // and the count so far is returned.
                        break;
                    }

                    // 提交事务
                    toIDbHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // On failure the count becomes -1 and only this page is rolled back. The loop
                    // still goes on to the next page, but -1 is returned at the end.
                    successedSyncRecordCount = -1;
                    failed = true;
                    FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);

                    // 出现异常回滚事务
                    toIDbHelper.RollbackTransaction();
                }
                finally
                {
                    toIDbHelper.Close();
                }
            }

            // The flag keeps the result at -1 even when pages after a failure have raised the
            // count again from -1.
            return failed ? -1 : successedSyncRecordCount;
        }
    }
}
