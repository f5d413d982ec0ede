/*
 * Reads sorting-line history from the SQLite table T_Sorting, looking it up by bill code, by bill
 * ID, or by time range and result. Each query takes a reader connection from
 * SQLiteDataContext.Context, runs a parameterised command and closes the connection itself. Every
 * method logs and swallows its exceptions, so a failure shows up to the caller as an empty string
 * or null. One shared instance is reached through Instance.
 */
using System;
using DRARELOR.Scan.ClientData.Common.SqlHelper;
using System.Text;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;
using System.Collections.Generic;
using System.Data;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models.SortingLine;
using DRARELOR.Scan.ClientData.Common.Enums;
using System.Data.SQLite;
using System.Diagnostics;
using DRARELOR.Scan.Models;


namespace DRARELOR.Scan.ClientData.Dao.Query
{
    /// <summary>
    /// 查询分拣历史记录
    /// </summary>
    public class SortBillReader
    {
        #region 主线程公共属性

        /// <summary>
        /// Lazily created single instance; the locks object guards only its creation.
        /// </summary>
        private static SortBillReader billInfoReader;

        private static readonly object locks = new object();

        private static CommonLogHelper LogHelper = CommonLogHelper.GetLogger(typeof(BillModel));

        public static SortBillReader Instance
        {
            get
            {
                if (billInfoReader.IsNull())
                {
                    lock (locks)
                    {
                        if (billInfoReader.IsNull())
                        {
                            billInfoReader = new SortBillReader();
                        }
                    }
                }
                return billInfoReader;
            }
        }

        #endregion

        ///通过运单号
        ///获取一条单号
        public string GetBillIdByBill(string Bill)
        {
            // Returns the BillId of the row with the highest BillId for the given bill code. It
            // returns an empty string when nothing matches or the query throws, and the error is
            // logged.
            string ret = string.Empty;
            try
            {

                StringBuilder strQuery = new StringBuilder("select BillId");
                strQuery.Append(" from T_Sorting where BillCode=@BillCode");
                // LIMIT 0,1 means offset 0 and count 1, so only the top row after the descending
                // sort is kept.
                strQuery.Append(" order by BillId DESC LIMIT 0,1 ");
                IDbConnection con = SQLiteDataContext.Context.GetReaderConnection("GetBillIdByBill");
                try
                {
                    using (IDbCommand command = con.CreateCommand())
                    {
                        command.CommandText = strQuery.ToString();
                        command.Parameters.Add(new SQLiteParameter("@BillCode", Bill));
                        using (var dataReader = command.ExecuteReader())
                        {
                            if (dataReader.Read())
                            {
                                ret = dataReader.GetString(0);
                            }
                            dataReader.Close();
                        }
                        command.Dispose();
                    }
                }
                finally
                {
                    // The finally closes the connection even when the command or reader throws,
                    // before the outer catch logs the error.
                    con.Close();
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLine(string.Format("通过运单号获取一条单号:\n{0}", e), LogLevelEnum.Info);
            }
            return ret;
        }

        public SortLineDataDetailModel GetBillModel(string BillId)
        {
            // Stays null when no row matched or an error occurred, so callers must check for it.
            SortLineDataDetailModel ret = null;
            try
            {
                StringBuilder strQuery = new StringBuilder("select *");
                strQuery.Append(" from T_Sorting where BillId=@BillId");
                // Several rows may share a BillId; only the one with the latest Time is mapped, by
                // FillSingle.
                strQuery.Append(" order by Time DESC LIMIT 0,1 ");
                IDbConnection con = SQLiteDataContext.Context.GetReaderConnection("GetBillModelByBillId");
                IDbCommand command = con.CreateCommand();
                command.CommandText = strQuery.ToString();
                command.Parameters.Add(new SQLiteParameter("@BillId", BillId));
                var dataReader = command.ExecuteReader();
                ret = DataReaderConverter.FillSingle<SortLineDataDetailModel>(dataReader);
                dataReader.Close();
                command.Dispose();
                con.Close();
            }
            catch (Exception e)
            {
                LogHelper.WriteLine(string.Format("通过运单号获取一条单实体:\n{0}", e), LogLevelEnum.Info);
            }
            return ret;
        }

        //按时间和结果获取分拣记录
        public IList<SortLineDataDetailModel> GetBillModelList(SortBillRequest request)
        {
            // A null request returns null at once, and a failed query also leaves null. A query
            // with no matches returns whatever Fill produces for zero rows.
            IList<SortLineDataDetailModel> ret = null;
            if (request.IsNull())
            {
                return ret;
            }
            ISpan span1 = null;
            // Times the whole method, including query building and mapping. The finally logs a
            // message when it passes 20 ms, whether or not the query succeeded.
            Stopwatch watch = new Stopwatch();
            watch.Start();
            try
            {
                StringBuilder strQuery = new StringBuilder("select *");
                strQuery.Append(" from T_Sorting T WHERE 1=1");
                List<SQLiteParameter> SQLiteParameters = new List<SQLiteParameter>();
                //加上时间
                if (request.ScanTime.IsNotNull())
                {
                    string paramName = "@ScanTimeStart";
                    SQLiteParameter param = new SQLiteParameter(paramName, request.ScanTime);
                    SQLiteParameters.Add(param);
                    // The WHERE is added with the table above, so every filter appends AND
                    // and each one may be used on its own.
                    strQuery.Append(" AND Time >=" + paramName);
                }
                //如果要结束时间，则加上
                if (request.EndScanTime.IsNotNull())
                {
                    string paramName = "@ScanEndTimeStart";
                    SQLiteParameter param = new SQLiteParameter(paramName, request.EndScanTime);
                    SQLiteParameters.Add(param);
                    strQuery.Append(" AND  Time <=" + paramName);
                }
                //按照扫描结果筛选
                if (request.Result.IsNotNull())
                {
                    strQuery.Append(" AND  Result in (");
                    List<string> Resultp = new List<string>();
                    // Each parameter name comes from the enum's numeric value, so results 1 and 3
                    // produce " AND Result in (@Result1,@Result3)". The values are bound as
                    // parameters, not spliced into the SQL text.
                    foreach (SortingLineResultEnum item in request.Result)
                    {
                        string paramName = string.Format("@Result{0}", (int)item);
                        SQLiteParameter param = new SQLiteParameter(paramName, (int)item);
                        Resultp.Add(paramName);
                        SQLiteParameters.Add(param);
                    }
                    strQuery.Append(string.Join(",", Resultp));
                    strQuery.Append(")");
                }

                // Rows come back oldest first, so with LimitedQuery the five earliest matching
                // rows are returned.
                strQuery.Append(" ORDER By Time ");

                if (request.LimitedQuery)
                {
                    strQuery.Append(" limit 5");
                }

								#region 本地代码
								IDbConnection con = SQLiteDataContext.Context.GetReaderConnection("GetBillModelList");
                try
                {
                    using (IDbCommand command = con.CreateCommand())
                    {
                        command.CommandText = strQuery.ToString();
                        // Every placeholder appended to the text above has a matching parameter in
                        // this list, added as it was appended.
                        foreach (SQLiteParameter item in SQLiteParameters)
                        {
                            command.Parameters.Add(item);
                        }
                        using (var dataReader = command.ExecuteReader())
                        {
                            // Fill maps every row of the reader into the list; the using closes
                            // the reader before the finally closes the connection.
                            ret = DataReaderConverter.Fill<SortLineDataDetailModel>(dataReader);
                        }
                        command.Dispose();
                    }
                }
                finally
                {
                    con.Close();
                }
                #endregion
            }
            catch (Exception e)
            {
                span1?.SetError(e, null);
                // The error is logged and swallowed, so the caller sees null rather than an
                // exception.
                LogHelper.WriteLine(string.Format("根据3段码获取45条数,Exception:\n{0}", e), LogLevelEnum.Info);
            }
            finally
            {
                span1.TryDispose();
                watch.Stop();
                if (watch.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine(string.Format("数据库查询时长超过20ms,{0},", watch.ElapsedMilliseconds), LogLevelEnum.Info);
                }
            }
            return ret;
        }
    }
}
