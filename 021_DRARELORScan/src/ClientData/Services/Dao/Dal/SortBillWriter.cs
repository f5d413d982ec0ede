/*
 * Writes rows of the SQLite table SortLineData through a lazily created singleton. Each public
 * method builds its SQL and then runs it inside a callback passed to
 * SQLiteDataContext.Context.GetWriterConnection under a named key. Inside the callback it begins a
 * transaction, executes, then commits or rolls back, and disposes the command and transaction in
 * finally. The outcome reaches the caller through a bool that the callback captures. So false can
 * mean a rejected argument, an exception, or, for some methods, no matching rows. Insert and
 * UpdateStatus also log their time when a call takes more than 20 ms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NewLife;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Dao;
using DRARELOR.Scan.Models;
using System.Diagnostics;
using DRARELOR.Scan.ClientData.Models.SortingLine;
using System.Data.SQLite;

namespace DRARELOR.Scan.ClientData.Services.Dao.Dal
{
    /// <summary>
    /// 分拣单号写的操作
    /// </summary>
    public class SortBillWriter
    {
        /// <summary>
        /// Guards creation of the singleton instance.
        /// </summary>
        static object locks = new object();
        /// <summary>
        /// The logger is keyed to the BillModel type, although this class writes SortLineData rows.
        /// </summary>
        static CommonLogHelper LogHelper = CommonLogHelper.GetLogger(typeof(BillModel));
        static SortBillWriter instance = null;
        /// <summary>
        /// 维护单号的数据库操作对象
        /// </summary>
        public static SortBillWriter Instance
        {
            get
            {
                // Double-checked creation. The outer check skips the lock once the instance
                // exists. The inner check stops two threads that both saw null from building two
                // instances.
                if (instance.IsNull())
                {
                    lock (locks)
                    {
                        if (instance.IsNull())
                        {
                            instance = new SortBillWriter();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 插入单号资料
        /// </summary>
        /// <param name="billModel"></param>
        /// <returns></returns>
        public bool Insert(SortLineDataDetailModel billModel)
        {
            // This becomes true only inside the callback, after Commit. If the callback throws or
            // never runs, it stays false.
            bool insertResult = false;
            Stopwatch stopWatch = new Stopwatch();
            // The timing covers the checks as well as the database work. Early returns inside the
            // try still pass through finally, so the slow-call log applies to them too.
            stopWatch.Start();

            try
            {
                // Only Id is checked here; BillId is written as given.
                if (billModel.IsNull() || billModel.Id < 1)
                {
                    LogHelper.WriteLine("单号资料不能为空！", LogLevelEnum.Info);
                    return false;
                }
                var insertSqlScript = GetModelCommandText(billModel);
                if (insertSqlScript.IsNull())
                {
                    LogHelper.WriteLine("单号数据转换sqllit脚本语句为空！" + JsonNetHelper.SerializeObject(billModel), LogLevelEnum.Info);
                    return false;
                }
                SQLiteDataContext.Context.GetWriterConnection("bill", conn =>
                {
                    // Any exception between here and Commit rolls the transaction back, is logged,
                    // and leaves insertResult false.
                    IDbTransaction tran = conn.BeginTransaction();
                    IDbCommand command = conn.CreateCommand();
                    try
                    {
                        command.CommandText = insertSqlScript;
                        // The parameter names from GetModelParameters must match the placeholders
                        // in the insert text one for one.
                        foreach (var parameter in GetModelParameters(billModel))
                        {
                            command.Parameters.Add(parameter);
                        }
                        command.ExecuteNonQuery();
                        tran.Commit();
                        insertResult = true;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine(String.Format("{0}", ex), LogLevelEnum.Info);
                        tran.Rollback();
                    }
                    finally
                    {
                        command.Dispose();
                        tran.Dispose();
                    }
                });
            }
            catch (Exception ex)
            {
                // Catches exceptions raised before the callback or by GetWriterConnection itself.
                LogHelper.WriteLine(String.Format("{0}", ex), LogLevelEnum.Info);
            }
            finally
            {
                stopWatch.Stop();
                if (stopWatch.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine(string.Format("插入单号耗时：{0}ms", stopWatch.ElapsedMilliseconds), LogLevelEnum.Info);
                }
            }

            return insertResult;
        }

        /// <summary>
        /// 更新作业状态
        /// </summary>
        /// <param name="modelDetail"></param>
        /// <returns></returns>
        public bool UpdateStatus(SortingLineRemoteModelDetail modelDetail)
        {
            var excuteResult = false;
            // A null detail returns false at once, with no timing and no log entry.
            if (modelDetail.IsNull()) { return excuteResult; }
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            try
            {

                SQLiteDataContext.Context.GetWriterConnection("UpdateStatus", conn =>
                {
                    int count = 0;
                    IDbTransaction tran = conn.BeginTransaction();
                    IDbCommand command = conn.CreateCommand();
                    try
                    {
                        // The Result enum is cast to int for IsScanIn, and BillId is formatted
                        // into the text; only the message is a parameter. For example, Result 2
                        // and BillId 15 give "UPDATE SortLineData SET IsScanIn=2,msg=@msg WHERE
                        // BillID=15;".
                        command.CommandText = string.Format("UPDATE SortLineData SET IsScanIn={0},msg=@msg WHERE BillID={1};", (int)modelDetail.Result, modelDetail.BillId);
                        // A null message is stored as an empty string.
                        command.Parameters.Add(new SQLiteParameter("@msg", modelDetail.Message ?? string.Empty));
                        count += command.ExecuteNonQuery();
                        tran.Commit();
                        // The transaction is committed even when no row matched. The method still
                        // returns false in that case, because it reports success only when at
                        // least one row with that BillId was updated.
                        excuteResult = count > 0;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine(string.Format("{0}", ex), LogLevelEnum.Info);
                        tran.Rollback();
                    }
                    finally
                    {
                        command.Dispose();
                        tran.Dispose();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine(string.Format("{0}", ex), LogLevelEnum.Info);
            }
            finally
            {
                stopWatch.Stop();
                if (stopWatch.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine(string.Format("更新分拣状态耗时：{0}ms", stopWatch.ElapsedMilliseconds), LogLevelEnum.Info);
                }
            }


            return excuteResult;
        }

        /// <summary>
        /// 根据单号ID更新
        /// </summary>
        /// <param name="sortLineDataList"></param>
        /// <returns></returns>
        public bool UpdateModels(List<SortLineDataDetailModel> sortLineDataList)
        {
            // An empty list builds no statements: num 0 equals Count 0, so the method commits and
            // returns true. A null list throws in the foreach, which the outer catch turns into
            // false.
            var updatedResult = false;
            try
            {
                var updateList = new List<string>();
                foreach (var item in sortLineDataList)
                {
                    // Each item gets its own statement that sets SortStatus to 1 and stamps
                    // ScanTime. The time is read from GlobalCfg for each item and formatted to
                    // whole seconds.
                    updateList.Add(string.Format("update SortLineData set weight={0},SortStatus=1,ScanTime='{1}' where BillID={2};", item.Weight, GlobalCfg.GetSystemCurrentDate().ToString("yyyy-MM-dd HH:mm:ss"), item.BillId));
                }
                SQLiteDataContext.Context.GetWriterConnection("billupdate", conn =>
                {
                    IDbTransaction tran = conn.BeginTransaction();
                    IDbCommand command = conn.CreateCommand();
                    try
                    {
                        int num = 0;
                        foreach (var sqlUp in updateList)
                        {
                            command.CommandText = sqlUp;
                            // One command object is reused; only its CommandText changes between
                            // statements.
                            num += command.ExecuteNonQuery();
                        }
                        // All or nothing: the batch is committed only when the total of affected
                        // rows equals the number of statements. For example, three items where one
                        // BillId has no row and the other two match one row each give num 2
                        // against 3, so everything is rolled back and the method returns false.
                        if (num == updateList.Count)
                        {
                            tran.Commit();
                            updatedResult = true;
                        }
                        else
                        {
                            tran.Rollback();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine(String.Format("{0}", ex), LogLevelEnum.Info);
                        tran.Rollback();
                    }
                    finally
                    {
                        command.Dispose();
                        tran.Dispose();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine(String.Format("{0}", ex), LogLevelEnum.Info);
            }
            return updatedResult;
        }


        /// <summary>
        /// 清除数据，只保留指定日期之后的数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteByTime(DateTime time)
        {

            var deletedResult = false;
            var parameter = new SQLiteParameter("time", time);
            // Unlike the other methods, this one has no outer try/catch, so an exception from
            // GetWriterConnection reaches the caller.
            SQLiteDataContext.Context.GetWriterConnection("BillDeleteByTime", conn =>
            {
                var command = conn.CreateCommand();
                IDbTransaction tran = conn.BeginTransaction();
                try
                {
                    command.Parameters.Add(parameter);
                    command.CommandText = @"Delete From SortLineData Where Time < @time";

                    // The commit happens only when at least one row was deleted. With nothing
                    // older than time, the transaction is disposed without Commit and the method
                    // returns false.
                    if (command.ExecuteNonQuery() >= 1)
                    {
                        tran.Commit();
                        deletedResult = true;
                    }
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    LogHelper.WriteLine(String.Format("{0}", ex), LogLevelEnum.Info);
                }
                finally
                {
                    command.Dispose();
                    tran.Dispose();
                }
            });
            return deletedResult;
        }

        /// <summary>
        /// 根据单号ID删除数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteById(int BillId)
        {
            var deletedResult = false;
            // The table name goes in through a placeholder and BillId is formatted straight into
            // the statement text.
            var updateStr = string.Format(@"Delete From {0} Where BillId = {1}", "SortLineData", BillId);
            SQLiteDataContext.Context.GetWriterConnection("DeleteById", conn =>
            {
                var command = conn.CreateCommand();
                IDbTransaction tran = conn.BeginTransaction();
                try
                {
                    command.CommandText = updateStr;
                    // The affected-row count is ignored. The method returns true whenever the
                    // statement runs without an exception, even if no row had that BillId.
                    command.ExecuteNonQuery();
                    tran.Commit();
                    deletedResult = true;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    LogHelper.WriteLine(String.Format("{0}", ex), LogLevelEnum.Info);
                }
                finally
                {
                    command.Dispose();
                    tran.Dispose();
                }
            });
            return deletedResult;
        }

        #region 插入需要的语句构建

        /// <summary>
        /// 获取插入的sqllit语句
        /// </summary>
        /// <returns></returns>
        private string GetModelCommandText(SortLineDataDetailModel model)
        {
            // The column list and the @ placeholders must stay in step with the names in
            // GetModelParameters. Adding a column means changing both.
            return string.Format(@"Insert Into {0} (BillID,Id,Sequence,Bill,Weight,SortingLine,IsScanIn,Source,Time) Values(@BillID,@Id,@Sequence,@Bill,", "SortLineData")
                        + @"@Weight,@SortingLine,@IsScanIn,@Source,@Time)";
        }

        /// <summary>
        /// 获取插入语句的参数
        /// </summary>
        /// <returns></returns>
        private SQLiteParameter[] GetModelParameters(SortLineDataDetailModel model)
        {
            // Null strings are stored as empty strings. Sequence is cast to object so that a null
            // becomes an empty string, whatever its declared type. Result is stored as its int
            // value, and Time as text to whole seconds, in the same format that UpdateModels uses
            // for ScanTime.
            return new[]
            {
                new SQLiteParameter("@BillID", model.BillId),
                new SQLiteParameter("@Id", model.Id),
                new SQLiteParameter("@Sequence", (object)model.Sequence ?? string.Empty),
                new SQLiteParameter("@Bill", model.Bill ?? string.Empty),
                new SQLiteParameter("@Weight", model.Weight),
                new SQLiteParameter("@SortingLine", model.SortingLine),
                new SQLiteParameter("@IsScanIn", (int)model.Result),
                new SQLiteParameter("@Source", model.Source ?? string.Empty),
                new SQLiteParameter("@Time", model.Time.ToString("yyyy-MM-dd HH:mm:ss"))
            };
        }
        #endregion
    }
}
