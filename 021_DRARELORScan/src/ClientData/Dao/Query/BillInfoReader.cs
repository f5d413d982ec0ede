/*
 * Reads scan records from the SQLite `BillInfo` table and their name/value properties from
 * `BillInfoDetail`, through one shared reader. Each public query appends an `AND` clause and a
 * named parameter for every filter set on the request, then runs the SQL on a connection from
 * `SQLiteDataContext`. The list queries use two passes on the same connection: first the header
 * rows, then every detail row whose `SequenceId` is one of those header Ids. The detail rows are
 * grouped into a per-Id dictionary, and `DictToModelDetail` merges them into the header models.
 * Errors are caught and logged rather than thrown. Most queries also log their elapsed time when
 * it passes a fixed threshold.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Data.SQLite;

using DRARELOR.Scan.ClientData.Common.SqlHelper;
using DRARELOR.Scan.Models;
using System.Data.Common;
using DRARELOR.Scan.ClientData.Common;
using NewLife;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;

namespace DRARELOR.Scan.ClientData.Dao.Query
{
    public class BillInfoReader
    {
        /// <summary>
        /// Guards the lazy creation of the shared instance.
        /// </summary>
        private static object locks = new object();
        private static BillInfoReader billInfoReader;
        public static BillInfoReader Instance
        {
            get
            {
                // The outer check skips taking the lock once the instance exists. The inner check
                // makes sure that two threads passing the first check together still create only
                // one reader.
                if (billInfoReader.IsNull())
                {

                    lock (locks)
                    {
                        if (billInfoReader.IsNull())
                        {
                            billInfoReader = new BillInfoReader();
                        }
                    }
                }
                return billInfoReader;
            }
        }
        public BillInfoReader()
        {

        }

        /// <summary>
        /// A single static logger, keyed by `typeof(BillModel)`. Every query error and slow-query
        /// message from this class goes through it.
        /// </summary>
        static CommonLogHelper LogHelper = CommonLogHelper.GetLogger(typeof(BillModel));
        /// <summary>
        /// 根据条件 获取符合当前条件的条码信息集合
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public int CountBill(BillCountRequest request)
        {
            // A null request yields a count of zero, with no query run.
            if (request.IsNull())
            {
                return 0;
            }
            int result = 0;
            try
            {
                // `WHERE 1=1` lets every optional filter start uniformly with `And`. The query
                // returns one row holding the count of rows that pass all filters.
                StringBuilder sqlBuilder = new StringBuilder(@"SELECT count(1) FROM BillInfo t WHERE 1=1 ");
                List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

                if (request.StartTime.IsNotNull())
                {
                    string paramName = "@createTime";
                    // `StartTime` is passed as the parameter value directly. The list queries
                    // instead format it into a string first.
                    sqlParamList.Add(new SQLiteParameter(paramName, request.StartTime));
                    sqlBuilder.Append(" And CreateTime >= " + paramName);
                }
                if (request.EndTime.IsNotNull())
                {
                    string paramName = "@endTime";
                    sqlParamList.Add(new SQLiteParameter(paramName, request.EndTime));
                    sqlBuilder.Append(" And CreateTime <= " + paramName);
                }
                if (request.Status.IsNotNull())
                {
                    string paramName = "@status";
                    // Status and Kind are stored as integers, so the enums are cast before
                    // binding. The same holds in the other queries.
                    sqlParamList.Add(new SQLiteParameter(paramName, (int)request.Status));
                    sqlBuilder.Append(" And Status =" + paramName);
                }
                if (request.Kind.IsNotNull())
                {
                    string paramName = "@kind";
                    sqlParamList.Add(new SQLiteParameter(paramName, (int)request.Kind));
                    sqlBuilder.Append(" And Kind =" + paramName);
                }

                // The count query returns a single aggregate row.
                sqlBuilder.Append(" ORDER BY CreateTime DESC");

                string sql = sqlBuilder.ToString();

                var con = SQLiteDataContext.Context.GetReaderConnection("根据条件 获取符合当前条件的条码信息集合");
                var sdr = DRARELOR.Scan.ClientData.Common.SqlHelper.SQLiteHelper.ExecuteReader(con, sql, CommandType.Text, sqlParamList.ToArray());
                // A count query returns a row even when nothing matches, so the result is then
                // zero. If the query fails, the catch logs the error and zero is returned as well.
                if (sdr.Read())
                {
                    var tempObj = sdr.GetValue(0);
                    if (tempObj.IsNotNull())
                    {
                        result = Convert.ToInt32(tempObj);
                    }
                }
                // Reader and connection are closed on the success path only. An exception skips
                // these lines and goes to the catch.
                sdr.Close();
                con.Close();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine(string.Format("数据库异常：{0}", exp), LogLevelEnum.Info);
            }
            return result;
        }

        /// <summary>
        /// 根据序列获取当前需要扫码的数量。
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public int GetExpectSequenceId(int sequenceId, ScanKinds kind)
        {
            // The result stays 0 when no row matches or the query fails.
            int result = 0;
            var timer = new System.Diagnostics.Stopwatch();
            timer.Start();
            try
            {
                StringBuilder sqlBuilder = new StringBuilder(@"SELECT Id FROM BillInfo t WHERE 1=1 ");
                List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();
                // A `sequenceId` of zero or below adds no lower bound, so any Id can match. For
                // example, 25 restricts the query to rows with `Id >= 25`.
                if (sequenceId > 0)
                {
                    string paramName = "@sequenceId";
                    sqlParamList.Add(new SQLiteParameter(paramName, sequenceId));
                    sqlBuilder.Append(" And Id >=" + paramName);
                }
                {
                    string paramName = "@status";
                    sqlParamList.Add(new SQLiteParameter(paramName, 1));
                    sqlBuilder.Append(" And Status = " + paramName);
                }
                // The Kind filter is added whenever `kind` passes `IsNotNull`.
                if (kind.IsNotNull())
                {
                    string paramName = "@kind";
                    sqlParamList.Add(new SQLiteParameter(paramName, (int)kind));
                    sqlBuilder.Append(" And Kind =" + paramName);
                }

                // The statement has no `ORDER BY`, so the Id read below is whichever matching row
                // SQLite returns first.
                string sql = sqlBuilder.ToString();
                var con = SQLiteDataContext.Context.GetReaderConnection("根据序列获取当前需要扫码的数量");
                var sdr = DRARELOR.Scan.ClientData.Common.SqlHelper.SQLiteHelper.ExecuteReader(con, sql, CommandType.Text, sqlParamList.ToArray());

                if (sdr.Read())
                {
                    // Only the first row is read. `GetInt32` takes column 0, the `Id`.
                    result = sdr.GetInt32(0);
                }
                sdr.Close();
                con.Close();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine(string.Format("数据库异常：{0}", exp), LogLevelEnum.Info);
            }
            finally
            {

                timer.Stop();
                // Any call slower than 10 ms is logged at Info level with its elapsed
                // milliseconds, whether or not it succeeded.
                if (timer.ElapsedMilliseconds > 10)
                {
                    LogHelper.WriteLine(string.Format("GetExpectSequenceId数据库异常：{0}", timer.ElapsedMilliseconds), LogLevelEnum.Info);
                }
            }
            return result;
        }

        /// <summary>
        /// 根据条码编号 获取符合指定条码的信息
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public BillInfoEntity GetBillStatusInfo(BillCheckRequest request)
        {
            BillInfoEntity result = null;
            // Without a code there is nothing to look up, so null is returned at once.
            if (request.IsNull() || request.Code.IsNull())
            {
                return result;
            }
            var timer = new System.Diagnostics.Stopwatch();
            timer.Start();
            try
            {
                StringBuilder sqlBuilder = new StringBuilder(@"SELECT Id ,Status ,Code FROM BillInfo t WHERE 1=1 ");
                List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

                if (request.StartTime.IsNotNull())
                {
                    string paramName = "@createTime";
                    // `StartTime` is bound as text formatted to milliseconds (`yyyy-MM-dd
                    // HH:mm:ss.fff`). `CreateTime` is then compared against that string.
                    sqlParamList.Add(new SQLiteParameter(paramName, request.StartTime?.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                    sqlBuilder.Append(" And CreateTime >= " + paramName);
                }
                // Always true here, because a null `Code` already returned above.
                if (request.Code.IsNotNull())
                {
                    string paramName = "@code";
                    sqlParamList.Add(new SQLiteParameter(paramName, request.Code));
                    sqlBuilder.Append(" And Code=" + paramName);
                }
                if (request.Kind.IsNotNull())
                {
                    string paramName = "@kind";
                    sqlParamList.Add(new SQLiteParameter(paramName, (int)request.Kind));
                    sqlBuilder.Append(" And Kind =" + paramName);
                }
                // Ordering newest first and limiting to one row means that when a code was scanned
                // several times, only its latest record is returned.
                sqlBuilder.Append(" ORDER BY CreateTime DESC");
                sqlBuilder.Append(" limit 1 ");

                string sql = sqlBuilder.ToString();

                var con = SQLiteDataContext.Context.GetReaderConnection("根据条码 获取符合指定条码的信息");
                // The command is built by hand and each parameter added one by one, rather than
                // going through `SQLiteHelper` as the earlier queries do.
                var command = con.CreateCommand();
                command.CommandText = sql;
                foreach (var item in sqlParamList)
                {
                    command.Parameters.Add(item);

                }
                var sdr = command.ExecuteReader();

                // No row leaves the result null. A row creates the entity even if some of its
                // columns are null.
                if (sdr.Read())
                {
                    result = new BillInfoEntity();
                    var tempObj = sdr.GetValue(0);
                    if (tempObj.IsNotNull())
                    {
                        result.Id = int.Parse(tempObj.ToString());
                    }
                    tempObj = sdr.GetValue(1);
                    if (tempObj.IsNotNull())
                    {
                        // Status comes back as a number. `Enum.Parse` turns its text, for example
                        // "2", into the enum member with that value. If parsing throws, the catch
                        // logs it and the partly filled entity is still returned.
                        result.Status = (BillStatus)Enum.Parse(typeof(BillStatus), tempObj.ToString());
                    }
                    tempObj = sdr.GetValue(2);
                    if (tempObj.IsNotNull())
                    {
                        result.Code = tempObj.ToString();
                    }
                }
                sdr.Close();
                command.Dispose();
                con.Close();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine(string.Format("数据库异常：{0}", exp), LogLevelEnum.Info);
            }
            finally
            {
                timer.Stop();
                // The slow-query threshold for this lookup is 20 ms.
                if (timer.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine(string.Format("GetBillStatusInfo数据库异常：{0}", timer.ElapsedMilliseconds), LogLevelEnum.Info);
                }
            }
            return result;
        }
        /// <summary>
        /// 根据条件 获取符合当前条件的条码信息集合 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public List<BillModelVO> GetFullyBillModelList(BillInfoRequest request)
        {
            // The result stays null on a null request or on any exception. An empty match gives an
            // empty list instead.
            List<BillModelVO> result = null;
            if (request.IsNull())
            {
                return result;
            }
            var timer = new System.Diagnostics.Stopwatch();
            timer.Start();
            // Set once the command exists, so that `finally` can dispose the command and close the
            // connection on every exit path, including exceptions after this point.
            Action closeConnection = null;
            try
            {
                StringBuilder sqlBuilder = new StringBuilder(@"SELECT Id ,Code,Kind,Status,Message,CreateTime FROM BillInfo t WHERE 1=1 ");
                List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();


                if (request.Code.IsNotNull())
                {
                    string paramName = "@code";
                    // The code is wrapped in `%` for a substring match. For example, "AB1" matches
                    // "XAB12".
                    SQLiteParameter param1 = new SQLiteParameter(paramName, "%" + request.Code + "%");
                    param1.DbType = System.Data.DbType.String;
                    sqlParamList.Add(param1);
                    sqlBuilder.Append(" And Code Like " + paramName);
                }
                if (request.StartTime.IsNotNull())
                {
                    string paramName = "@createTime";
                    // Both time bounds are bound as text with second precision and typed as
                    // `DateTime`. This differs from the millisecond format used in
                    // `GetBillStatusInfo`.
                    var param = new SQLiteParameter(paramName, request.StartTime?.ToString("yyyy-MM-dd HH:mm:ss"));
                    param.DbType = System.Data.DbType.DateTime;
                    sqlParamList.Add(param);
                    sqlBuilder.Append(" And CreateTime >= " + paramName);
                }
                if (request.EndTime.IsNotNull())
                {
                    string paramName = "@endTime";
                    var param = new SQLiteParameter(paramName, request.EndTime?.ToString("yyyy-MM-dd HH:mm:ss"));
                    param.DbType = System.Data.DbType.DateTime;
                    sqlParamList.Add(param);
                    sqlBuilder.Append(" And CreateTime <= " + paramName);
                }
                if (request.Status.IsNotNull())
                {
                    string paramName = "@status";
                    sqlParamList.Add(new SQLiteParameter(paramName, (int)request.Status));
                    sqlBuilder.Append(" And Status = " + paramName);
                }
                sqlBuilder.Append(" ORDER BY CreateTime DESC");

                // A limited query returns at most 50,000 rows, starting at offset 0.
                if (request.LimitedQuery)
                {
                    sqlBuilder.Append("  limit 0,50000");
                }


                string sql = sqlBuilder.ToString();

                //key detailId ,value:(字段名，字段值)
                Dictionary<int, Dictionary<string, object>> detailValueDict = new Dictionary<int, Dictionary<string, object>>();
                List<BillModelVO> models = new List<BillModelVO>();



                var con = SQLiteDataContext.Context.GetReaderConnection("根据条件 获取符合当前条件的条码信息集合");

                var command = con.CreateCommand();
                closeConnection = () => { command.Dispose(); con.Close(); };
                command.CommandText = sql;
                foreach (var item in sqlParamList)
                {
                    command.Parameters.Add(item);

                }
                var sdr = command.ExecuteReader();

                while (sdr.Read())
                {
                    // `GetFullModel` reads the columns by position, so its indexes must follow the
                    // column order of the SELECT above.
                    BillModelVO model = GetFullModel(sdr);
                    if (model.IsNotNull())
                    {
                        models.Add(model);
                    }
                }
                sdr.Close();
                command.Dispose();

                // With no header rows the detail query is skipped. The empty list is returned
                // rather than null, because `DictToModelDetail` would return null for it.
                if (models.IsNull() || models.Count == 0)
                {
                    con.Close();
                    return models;
                }

                // The Ids are joined with `','` and wrapped in quotes in the SQL below. For
                // example, Ids 4, 7 and 9 become `IN ('4','7','9')`.
                var ids = models.Select(item => item.Id);
                string idsStr = NewLife.StringHelper.Join(ids, "','",null);
                IDataReader sdrdetail = null;

                // Each detail row carries its value in a separate column chosen by `PropertyType`:
                // 1 reads `Value_Int`, 3 reads `Value_Text`, 6 reads `Value_Date`. Any other type
                // gives a null Value. The aliases `_Column`, `_Property` and `Value` give columns
                // 0, 1 and 2 read by `GetDetailEntity`.
                string sqlDetail = string.Format(@"select  SequenceId  '_Column',
Name  '_Property' ,
case PropertyType when 1 then Value_Int
when 3 then Value_Text
 when 6 then Value_Date 
end as 'Value' from BillInfoDetail where SequenceId  in ('{0}')  ", idsStr);
                // The second command runs on the same still-open connection, after the first
                // reader and command were closed.
                command = con.CreateCommand();
                command.CommandText = sqlDetail;
                sdrdetail = command.ExecuteReader();
                while (sdrdetail.Read())
                {
                    this.GetDetailEntity(detailValueDict, sdrdetail);
                }

                sdrdetail.Close();
                command.Dispose();
                con.Close();
                // The merge runs inside the try. An exception there is logged and the method
                // returns null.
                result = DictToModelDetail(models, detailValueDict);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLine(string.Format("数据库异常：{0}", exp), LogLevelEnum.Info);
            }
            finally
            {
                // This also runs after a normal return, so the command dispose and connection
                // close above are repeated here.
                closeConnection?.Invoke();
                timer.Stop();
                if (timer.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine(string.Format("GetFullyBillModelList数据库异常：{0}", timer.ElapsedMilliseconds), LogLevelEnum.Info);
                }
            }
            return result;
        }
        /// <summary>
        /// 根据条件 获取符合当前条件的条码信息集合 
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public List<BillModel> GetBillModelList(BillInfoRequest request)
        {
            // Same two-pass flow as `GetFullyBillModelList`, with these differences: fewer header
            // columns, no Code filter, oldest-first order, and a smaller cap.
            List<BillModel> result = null;
            if (request.IsNull())
            {
                return result;
            }
            var timer = new System.Diagnostics.Stopwatch();
            timer.Start();
            try
            {
                StringBuilder sqlBuilder = new StringBuilder(@"SELECT Id ,Code,Kind,CreateTime FROM BillInfo t WHERE 1=1 ");
                List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

                if (request.StartTime.IsNotNull())
                {
                    string paramName = "@createTime";
                    var param = new SQLiteParameter(paramName, request.StartTime?.ToString("yyyy-MM-dd HH:mm:ss"));
                    param.DbType = System.Data.DbType.DateTime;
                    sqlParamList.Add(param);
                    sqlBuilder.Append(" And CreateTime >= " + paramName);
                }
                if (request.EndTime.IsNotNull())
                {
                    string paramName = "@endTime";
                    var param = new SQLiteParameter(paramName, request.EndTime?.ToString("yyyy-MM-dd HH:mm:ss"));
                    param.DbType = System.Data.DbType.DateTime;
                    sqlParamList.Add(param);
                    sqlBuilder.Append(" And CreateTime <= " + paramName);
                }
                if (request.Status.IsNotNull())
                {
                    string paramName = "@status";
                    sqlParamList.Add(new SQLiteParameter(paramName, (int)request.Status));
                    sqlBuilder.Append(" And Status =" + paramName);
                }

                // Ascending order returns the oldest matching records first.
                sqlBuilder.Append(" ORDER BY CreateTime ASC");//升序

                if (request.LimitedQuery)
                {
                    // A limited query returns at most 5,000 rows.
                    sqlBuilder.Append("  limit 0,5000");
                }

                string sql = sqlBuilder.ToString();

                //key detailId ,value:(字段名，字段值)
                Dictionary<int, Dictionary<string, object>> detailValueDict = new Dictionary<int, Dictionary<string, object>>();
                List<BillModel> models = new List<BillModel>();

                // Unlike `GetFullyBillModelList`, nothing closes this connection in `finally`. An
                // exception skips the close calls below and goes straight to the catch.
                var con = SQLiteDataContext.Context.GetReaderConnection("获取需要直接提交的条码信息");
                var command = con.CreateCommand();
                command.CommandText = sql;
                foreach (var item in sqlParamList)
                {
                    command.Parameters.Add(item);

                }
                var sdr = command.ExecuteReader();

                while (sdr.Read())
                {
                    // `GetModel` reads four columns by position, matching the SELECT list `Id,
                    // Code, Kind, CreateTime`.
                    BillModel model = GetModel(sdr);
                    if (model.IsNotNull())
                    {
                        models.Add(model);
                    }
                }
                sdr.Close();
                command.Dispose();

                // No header rows returns the empty list and skips the detail query.
                if (models.IsNull() || models.Count == 0)
                {
                    con.Close();
                    return models;
                }

                var ids = models.Select(item => item.Id);

                // The same quoted Id list as in `GetFullyBillModelList`. For example, Ids 1 and 2
                // become `'1','2'` inside `IN ('…')`.
                string idsStr = NewLife.StringHelper.Join(ids, "','", null);

                IDataReader sdrdetail = null;

                // This uses the same detail projection as GetFullyBillModelList.
                string sqlDetail = string.Format(@"select  SequenceId  '_Column',
Name  '_Property' ,
case PropertyType when 1 then Value_Int
when 3 then Value_Text
 when 6 then Value_Date 
end as 'Value' from BillInfoDetail where SequenceId  in ('{0}')  ", idsStr);
                command = con.CreateCommand();
                command.CommandText = sqlDetail;
                sdrdetail = command.ExecuteReader();
                while (sdrdetail.Read())
                {
                    this.GetDetailEntity(detailValueDict, sdrdetail);
                }

                sdrdetail.Close();
                command.Dispose();
                con.Close();
                // A null result from the merge, or an exception caught below, both leave the
                // caller with null.
                result = DictToModelDetail(models, detailValueDict);

            }
            catch (Exception exp)
            {
                LogHelper.WriteLine(string.Format("数据库异常：{0}", exp), LogLevelEnum.Info);
            }
            finally
            {
                timer.Stop();
                if (timer.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine(string.Format("GetBillModelList数据库异常：{0}", timer.ElapsedMilliseconds), LogLevelEnum.Info);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取model
        /// </summary>
        /// <param name="sdr"></param>
        /// <returns></returns>
        BillModelVO GetFullModel(IDataReader sdr)
        {
            // Each column is copied only when it passes `IsNotNull`. Otherwise the model keeps its
            // default value for that property.
            BillModelVO result = new BillModelVO();
            var tempObj = sdr.GetValue(0);
            if (tempObj.IsNotNull())
            {
                result.Id = tempObj.ToInt();
            }

            tempObj = sdr.GetValue(1);
            if (tempObj.IsNotNull())
            {
                result.Code = tempObj.ToString();
            }

            tempObj = sdr.GetValue(2);
            if (tempObj.IsNotNull())
            {
                ScanKinds scanKind = default(ScanKinds);
                // `Kind` is parsed from the stored value's text. If parsing fails, the model's
                // `Kind` keeps its default. Status is handled the same way below.
                if (Enum.TryParse(tempObj.ToString(), out scanKind))
                {
                    result.Kind = scanKind;
                }
            }
            tempObj = sdr.GetValue(3);
            if (tempObj.IsNotNull())
            {
                BillStatus status = default(BillStatus);
                if (Enum.TryParse(tempObj.ToString(), out status))
                {
                    result.Status = status;
                }
            }
            tempObj = sdr.GetValue(4);
            if (tempObj.IsNotNull())
            {
                result.Message = tempObj.ToString();
            }
            tempObj = sdr.GetValue(5);
            if (tempObj.IsNotNull())
            {
                // Column 5 is `CreateTime`. Here it is mapped to `Time`.
                result.Time = tempObj.ToDateTime();
            }
            return result;
        }
        /// <summary>
        /// 获取model
        /// </summary>
        /// <param name="sdr"></param>
        /// <returns></returns>
        BillModel GetModel(IDataReader sdr)
        {
            // The same positional mapping as `GetFullModel`, minus `Status` and `Message`. Here
            // column 3 is `CreateTime`.
            BillModel result = new BillModel();
            var tempObj = sdr.GetValue(0);
            if (tempObj.IsNotNull())
            {
                result.Id = tempObj.ToInt();
            }

            tempObj = sdr.GetValue(1);
            if (tempObj.IsNotNull())
            {
                result.Code = tempObj.ToString();
            }

            tempObj = sdr.GetValue(2);
            if (tempObj.IsNotNull())
            {
                ScanKinds scanKind = default(ScanKinds);
                if (Enum.TryParse(tempObj.ToString(), out scanKind))
                {
                    result.Kind = scanKind;
                }
            }
            tempObj = sdr.GetValue(3);
            if (tempObj.IsNotNull())
            {
                result.Time = tempObj.ToDateTime();
            }
            return result;
        }



        /// <summary>
        /// Adds one detail row to the grouping dictionary. Column 0 is the owning Id; a row without
        /// one is grouped under -1. Column 1 is the property name, and column 2 is its value.
        /// </summary>
        private void GetDetailEntity(Dictionary<int, Dictionary<string, object>> dict, IDataReader sdrdetail)
        {

            int identity = -1;
            var tempObj = sdrdetail.GetValue(0);
            if (tempObj.IsNotNull())
            {
                identity = Convert.ToInt32(tempObj);
            }

            Dictionary<string, object> fields = null;
            // The first row for an Id creates that Id's property map. Later rows for the same Id
            // add to it.
            if (!dict.TryGetValue(identity, out fields))
            {
                fields = new Dictionary<string, object>();
                dict.Add(identity, fields);
            }
            string propertyName = string.Empty;
            tempObj = sdrdetail.GetValue(1);
            if (tempObj.IsNotNull())
            {
                propertyName = tempObj.ToString();
            }

            tempObj = sdrdetail.GetValue(2);
            object propertyValue = null;
            // The first value seen for a property name wins, and later duplicates are ignored.
            // Values that fail `IsNotNull` are not stored, so the property is simply absent.
            if (tempObj.IsNotNull() && !fields.TryGetValue(propertyName, out propertyValue))
            {
                fields.Add(propertyName, tempObj);
            }
        }


        /// <summary>
        /// Merges grouped detail properties into the header models, one Id at a time. Returns null
        /// for no models, and the models unchanged when there is no detail at all.
        /// </summary>
        List<BillModel> DictToModelDetail(IList<BillModel> models, Dictionary<int, Dictionary<string, object>> keyValues)
        {
            if (models.IsNull() || models.Count == 0)
            {
                return null;
            }
            if (keyValues.IsNull() || keyValues.Count == 0)
            {
                return models.ToList();
            }
            Dictionary<int, BillModel> dict = new Dictionary<int, BillModel>();
            foreach (var item in models)
            {
                Dictionary<string, object> kv = null;
                // `BuildEntity` builds a temporary model from the name/value map. `CopyDetail`
                // then copies its detail values into the header model, which keeps its own header
                // fields.
                if (keyValues.TryGetValue(item.Id, out kv))
                {
                    var itemDetail = DataReaderConverter.BuildEntity<BillModel>(kv);
                    item.CopyDetail(itemDetail);
                }
                // Models without detail rows are kept too. Two models with the same Id would make
                // `Add` throw, and the calling query's catch would then log it.
                dict.Add(item.Id, item);
            }
            return dict.Values.ToList();
        }



        /// <summary>
        /// This `BillModelVO` overload mirrors the `BillModel` version. It has the same empty-input
        /// rules and the same per-Id merge through `BuildEntity` and `CopyDetail`.
        /// </summary>
        List<BillModelVO> DictToModelDetail(IList<BillModelVO> models, Dictionary<int, Dictionary<string, object>> keyValues)
        {
            if (models.IsNull() || models.Count == 0)
            {
                return null;
            }
            if (keyValues.IsNull() || keyValues.Count == 0)
            {
                return models.ToList();
            }
            Dictionary<int, BillModelVO> dict = new Dictionary<int, BillModelVO>();
            foreach (var item in models)
            {
                Dictionary<string, object> kv = null;
                if (keyValues.TryGetValue(item.Id, out kv))
                {
                    // The properties are first built into a separate `BillModelVO`, then copied
                    // into the model read from the header row.
                    var itemDetail = DataReaderConverter.BuildEntity<BillModelVO>(kv);
                    item.CopyDetail(itemDetail);
                }
                dict.Add(item.Id, item);
            }
            return dict.Values.ToList();
        }
    }
}
