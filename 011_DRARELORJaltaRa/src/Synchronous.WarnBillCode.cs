/*
 * Downloads exception-bill records from a gateway agent one page at a time and writes them into a
 * local SQLite table. On each pass it reads the highest offset already stored and pulls up to 1000
 * rows after it for the current user's company. It turns the rows into a DataTable and, for each
 * row with a negative TYPE, drops one earlier row with the same bill code. It then runs the page's
 * deletes and inserts inside one transaction. Passes repeat while full pages keep coming, up to
 * ten, and the method returns the number of rows applied, or -1 after an exception.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DRARELOR.GatewayAgent.Synchrounous;
using DRARELOR.Scan.DB.Manager;
using DRARELOR.Scan.Utilities;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 同步数据类(下载)
    /// </summary>
    public partial class Synchronous
    {

        #region 统一同步方法（SynchronousWarnBillCode）
        /// <summary>
        /// 同支异常件
        /// </summary>
        /// <returns>同步的数量,-1为同步异常</returns>
        public static int SynchronousWarnBillCode(string tableName, string[] primaryKeys)
        {
            // Counts every delete and insert issued across all passes; it is overwritten with -1
            // when any pass throws.
            int resultCount = 0;
            // A null key list returns 0 before any database or gateway work is done.
            if (primaryKeys == null)
                return resultCount;
            int offset = 0;
            int pageSize = 1000;//同步数量
            // Caps the run at ten passes, so one call requests at most 10 × 1000 = 10,000 rows.
            int testCount = 0;
            while (true)
            {
                testCount++;
                // A new helper is opened on every pass; either the finally block or the else
                // branch closes and disposes it before the next pass or the exit.
                SqLiteHelper sqliteHelper = new SqLiteHelper(DRARELOR.Scan.Utilities.DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
                // The resume point is read from DRARELOR_WARN_BILL on every pass, not from
                // tableName, so pages only advance if the rows written land in that table.
                DataTable dt = sqliteHelper.Fill("select max(offset) as offset from DRARELOR_WARN_BILL");
                // An empty table gives a DBNull max, whose empty string fails TryParse and leaves
                // offset at 0, so the first request starts from the beginning.
                if (dt != null && dt.Rows.Count > 0)
                    int.TryParse(dt.Rows[0]["offset"].ToString(), out offset);
                // Asks for the row after the last one stored: a stored maximum of 4523 requests
                // from 4524, so that row is not pulled again.
                if (offset > 0)
                    offset++;

                DRARELORWarnBillAgent warnAgent = new DRARELOR.GatewayAgent.Synchrounous.DRARELORWarnBillAgent();
                // The company id must convert to Int64, or the exception is thrown here, outside
                // the try block below.
                dynamic result = warnAgent.PullData(Convert.ToInt64(BaseSystemInfo.UserInfo.CompanyId), offset, pageSize);
                dynamic resultData = result.ResultData;
                // A null ResultData is treated as the end of the data and stops the loop without
                // writing anything.
                if (resultData != null)
                {
                    try
                    {
                        DataTable databody = SynchronousClient.ToDataTable(resultData);

                        // An empty page ends the run before any transaction is begun; the finally
                        // block still closes the helper.
                        if (databody.Rows.Count < 1)
                            break;
                        int pulledCount = databody.Rows.Count;
                        SQLBuilder builder = new SQLBuilder(sqliteHelper);

                        // All writes for this page commit together, or the catch block rolls them
                        // back.
                        sqliteHelper.BeginTransaction();

                        DataView dv = databody.DefaultView;
                        // Sorting by offset means each row is applied in the order the server
                        // issued it.
                        dv.Sort = "offset asc";
                        databody = dv.ToTable();
                        #region 同支包裹 1>进业务表 2>进中转表

                        // Walks from the end; removing an earlier row shifts the current row down
                        // one, which the extra index step below accounts for.
                        for (int i = databody.Rows.Count - 1; i >= 0; i--)
                        {
                            int type = 0;
                            int.TryParse(databody.Rows[i]["TYPE"].ToString(), out type);
                            string billCode = databody.Rows[i]["BILLCODE"].ToString();
                            string offset_ = databody.Rows[i]["OFFSET"].ToString();
                            if (type < 0)
                            {
                                // Finds earlier rows of the same bill code. Single quotes in the
                                // code are doubled for the filter syntax, and only the first match
                                // is removed.
                                DataRow[] dr = databody.Select(" BILLCODE='" + billCode.Replace("'", "''") + "' AND OFFSET<" + offset_);
                                if (dr.Length > 0)
                                {
                                    databody.Rows.Remove(dr[0]);
                                    i--;
                                }
                            }
                        }

                        int j = 0;
                        for (j = 0; j < databody.Rows.Count; j++)
                        {
                            int type = 0;
                            int.TryParse(databody.Rows[j]["TYPE"].ToString(), out type);
                            if (type < 0)//删除
                            {
                                // A negative TYPE is a deletion. It matches each non-blank
                                // primary-key column and the positive TYPE, so TYPE -3 deletes the
                                // local row whose TYPE is 3.
                                builder.BeginDelete(tableName);
                                for (int i = 0; i < primaryKeys.Length; i++)
                                {
                                    string primaryKey = primaryKeys[i];
                                    // Blank key names are skipped. A named key that is not a
                                    // column of the pulled data throws, which makes the whole call
                                    // return -1.
                                    if (!string.IsNullOrWhiteSpace(primaryKey))
                                        builder.SetWhere(primaryKey, databody.Rows[j][primaryKey].ToString());
                                }
                                builder.SetWhere("TYPE", Math.Abs(type).ToString());
                                builder.EndDelete();
                            }
                            else//插入
                            {
                                // Only columns that CheckColumnExist reports in the target table
                                // are written, so extra fields from the server are ignored.
                                builder.BeginInsert(tableName);
                                for (int i = 0; i < databody.Columns.Count; i++)
                                {
                                    if (CheckColumnExist(sqliteHelper, tableName, databody.Columns[i].ColumnName))
                                    {
                                        builder.SetValue(databody.Columns[i].ColumnName, databody.Rows[j][databody.Columns[i].ColumnName]);
                                    }
                                }
                                builder.EndInsert();
                            }
                            resultCount++;
                        }
                        #endregion

                        sqliteHelper.CommitTransaction();

                        // A full page means more may be waiting. The count is taken before
                        // superseded rows are removed, so removals do not end the run early.
                        if (pulledCount >= pageSize && testCount < 10)
                            continue;
                        else
                            break;
                    }
                    catch (Exception ex)
                    {
                        // Pages committed on earlier passes stay in the table, but the count for
                        // them is lost.
                        resultCount = -1;
                        FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                        sqliteHelper.RollbackTransaction();
                        break;
                    }
                    finally
                    {
                        // The finally block also runs on continue and break, so the helper is
                        // released on every path through the try block.
                        sqliteHelper.Close();
                        sqliteHelper.Dispose();
                    }

                }
                else
                {
                    sqliteHelper.Close();
                    sqliteHelper.Dispose();
                    break;
                }
            }
            return resultCount;
        }
        #endregion
    }
}
