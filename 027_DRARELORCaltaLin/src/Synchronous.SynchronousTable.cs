/*
 * Copies one table's rows from a remote synchronization service into a local database, page by
 * page. A count call sizes the run. Each page of up to 800 rows is then pulled through an agent
 * chosen by table name, converted to a table, and written inside its own transaction. Each row is
 * optionally deleted by its primary key values and then re-inserted with the columns the target
 * table has. The result is the number of rows written, 0 when no usable keys are given, or -1 if
 * any page failed.
 */
using System;
using DotNet.Utilities;
using DotNet.Business;

namespace DRARELOR.CaltaLin
{
    /// <summary>
    /// 数据同步
    /// </summary>
    public partial class Synchronous
    {

        /// <summary>
        /// 同步一张表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKeys">主键</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">截止时间</param>
        /// <param name="toDataBaseDbType">同步到的数据库类型</param>
        /// <param name="dbConnection">同步到的数据库连接字符串</param>
        /// <param name="delete">是否需要删除本地</param>
        /// <returns>结果</returns>
        public static int SynchronousTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, CurrentDbType toDataBaseDbType, string dbConnection, bool delete = true)
        {
            int res = 0;
            bool failed = false;
            // With delete on, at least one non-blank key is needed to build the delete filter;
            // with delete off, only a non-null array is required.
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, String.IsNullOrWhiteSpace)))//每张表必须有主键，无主键退出
            {
                return res;
            }
            // The count query uses the table name with underscores removed and is scoped to the
            // current user's company and id; a count of 0 means the loop never runs and 0 is
            // returned.
            int count = new DRARELOR.GatewayAgent.Synchrounous.SynchrounousAgent().GetCount(tableName.Replace("_", ""), startTime, endTime, BaseSystemInfo.UserInfo.CompanyId, Convert.ToInt64(BaseSystemInfo.UserInfo.Id));
            //==========================每次取800条数据==========
            int pageIndex = 1;
            double pageSize = 800;
            // pageSize is a double so the division is not truncated: 1700 rows gives a ceiling of
            // 2.125, which is three pages.
            int maxpageindex = (int)Math.Ceiling(count / pageSize);
            for (int i = 0; i < maxpageindex; i++)
            {
                var agent = SynchronousFactory.CreateAgent(tableName);
                dynamic data = agent.PullData(startTime, endTime, pageIndex, (int)pageSize, new string[] { BaseSystemInfo.UserInfo.CompanyId, BaseSystemInfo.UserInfo.Id });
                // A page with no result data stops the run early and keeps the rows counted so
                // far.
                if (data.ResultData != null)
                {
                    // Each page opens its own helper and transaction, so a rollback undoes only
                    // that page's rows.
                    IDbHelper DbHelper = DbHelperFactory.GetHelper(toDataBaseDbType, dbConnection);
                    try
                    {
                        SQLBuilder DB = new SQLBuilder(DbHelper);
                        DbHelper.BeginTransaction();
                        dynamic dt = SynchronousClient.ToDataTable(data.ResultData);
                        for (int k = 0; k < dt.Rows.Count; k++)
                        {
                            //执行删除
                            if (delete)
                            {
                                DB.BeginDelete(tableName);
                                for (int j = 0; j < primaryKeys.Length; j++)
                                {
                                    string columnName = primaryKeys[j];
                                    if (!String.IsNullOrWhiteSpace(columnName))
                                    {
                                        // Blank key entries are skipped, so the delete filters
                                        // only on the named key columns of this row.
                                        DB.SetWhere(columnName, dt.Rows[k][columnName].ToString());
                                    }
                                }
                                DB.EndDelete();
                            }
                            //=====================插入数据=============================================
                            DB.BeginInsert(tableName);
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                // Source columns that the target table lacks are left out of the
                                // insert.
                                if (CheckColumnExist(DbHelper, tableName, dt.Columns[j].ColumnName))
                                {
                                    DB.SetValue(dt.Columns[j].ColumnName, dt.Rows[k][dt.Columns[j].ColumnName]);
                                }
                            }
                            DB.EndInsert();
                            res++;
                        }
                        DbHelper.CommitTransaction();
                    }
                    catch (Exception ex)
                    {
                        // A failed page marks the whole run as failed; later pages still run, but
                        // -1 is returned at the end.
                        res = -1;
                        failed = true;
                        FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                        DbHelper.RollbackTransaction();
                    }
                    finally
                    {
                        // Runs after either commit or rollback, so the connection is released for
                        // each page that had data.
                        DbHelper.Close();
                        DbHelper.Dispose();
                    }
                }
                else
                {
                    break;
                }
                pageIndex++;
            }
            // failed takes precedence because pages after a failure keep incrementing res from -1.
            return failed ? -1 : res;
        }
    }
}
