/*
 * Copies one table's rows from a remote agent into a local database, replacing rows that match the
 * given key columns. The remote row count for the current user's company sets how many pages to
 * fetch. Each page is pulled through an agent created for the table, turned into a table and
 * written within its own transaction, using a new database helper for each page. Later pages still
 * run after one fails, but the final result reports the failure.
 */
using System;

namespace DRARELOR.JaltaRa
{
    public partial class Synchronous
    {
        /// <summary>
        /// Copies one table in pages of 800 rows, each page in its own transaction. Returns rows
        /// written, 0 when primaryKeys is null (or only blank when deleting), or -1 once a page
        /// fails.
        /// </summary>
        public static int SynchronousTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, DotNet.Utilities.CurrentDbType toDataBaseDbType, string dbConnection, bool delete = true)
        {
            var count = 0;
            var failed = false;
            // An empty key array also counts as all blank here, so deleting with no keys writes
            // nothing.
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)))
            {
                return count;
            }
            // The count lookup uses the table name with underscores removed; the pulls below use
            // the name unchanged.
            var total = new GatewayAgent.Synchrounous.SynchrounousAgent().GetCount(tableName.Replace("_", ""), startTime, endTime, DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId, Convert.ToInt64(DotNet.Utilities.BaseSystemInfo.UserInfo.Id));

            var pageIndex = 1;
            // A double makes the division below fractional, so Math.Ceiling rounds up: 1601 rows
            // gives 3 pages, and 0 rows gives 0 pages, so the method returns 0 without pulling.
            var pageSize = 800.0;
            var num = (int)(Math.Ceiling(total / pageSize));
            var MasterName = ModifyTableName(tableName);
            for (; pageIndex <= num; pageIndex++)
            {
                dynamic result = null;
                try
                {
                    // A failed pull is printed and rethrown, so the method ends with an exception
                    // rather than -1, and pages already committed stay.
                    result = ((dynamic)SynchronousFactory.CreateAgent(tableName).PullData(startTime, endTime, pageIndex, (int)pageSize, new string[] { DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId, DotNet.Utilities.BaseSystemInfo.UserInfo.Id })).ResultData;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    throw;
                }

                if (result != null)
                {
                    // A new helper is opened for each page and closed in the finally block, even
                    // when the page fails.
                    using (DotNet.Utilities.IDbHelper dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(toDataBaseDbType, dbConnection))
                    {
                        try
                        {
                            var db = new DotNet.Business.SQLBuilder(dbHelper);
                            dbHelper.BeginTransaction();
                            dynamic table = SynchronousClient.ToDataTable(result);
                            for (var rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
                            {
                                if (delete)
                                {
                                    // Before each insert, a delete is issued with one condition
                                    // for each non-blank key column, using that row's values.
                                    db.BeginDelete(MasterName);
                                    for (var placeIndex = 0; placeIndex < primaryKeys.Length; placeIndex++)
                                    {
                                        var primaryKey = primaryKeys[placeIndex];
                                        if (!string.IsNullOrWhiteSpace(primaryKey))
                                        {
                                            db.SetWhere(primaryKey, table.Rows[rowIndex][primaryKey].ToString());
                                        }
                                    }
                                    db.EndDelete();
                                }
                                db.BeginInsert(MasterName);
                                for (var columnIndex = 0; columnIndex < table.Columns.Count; columnIndex++)
                                {
                                    // The column check runs again for every row; source columns
                                    // missing from the target are left out of the insert.
                                    var columnExist = CheckColumnExist(dbHelper, MasterName, table.Columns[columnIndex].ColumnName);
                                    if (columnExist)
                                    {
                                        db.SetValue(table.Columns[columnIndex].ColumnName, table.Rows[rowIndex][table.Columns[columnIndex].ColumnName]);
                                    }
                                }
                                db.EndInsert();
                                count++;
                            }
                            dbHelper.CommitTransaction();
                        }
                        catch (Exception exception)
                        {
                            // A failed page rolls back only its own rows. Rows committed by
                            // earlier pages stay, and the loop moves on to the next page. The
                            // method still returns -1 once any page has failed.
                            count = -1;
                            failed = true;
                            DotNet.Utilities.FileUtil.WriteException(DotNet.Utilities.BaseSystemInfo.UserInfo, exception, null);
                            dbHelper.RollbackTransaction();
                        }
                        finally
                        {
                            dbHelper.Close();
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            // The flag is needed because count keeps climbing after a failure: page 1 fails (count
            // -1), page 2 writes 800 rows (count 799), yet the method returns -1.
            return failed ? -1 : count;
        }
    }
}
