/*
 * Writes scanned bill records to SQLite: each bill becomes one BillInfo row plus BillInfoDetail
 * rows, one per non-null property outside excludeColumns, stored as name/value text, with an extra
 * OperatorName row when a user session exists. Every public write hands a callback to
 * SQLiteDataContext.Context.GetWriterConnection; the callback opens a transaction, runs a prepared
 * list of statements, and commits or rolls back. The method's bool result is a local flag that the
 * callback sets only after Commit. Inserts use parameter arrays built by the private helpers,
 * while update and delete statements mostly place ids, statuses and dates directly into the SQL
 * text. Exceptions caught in these methods are logged at Info level and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Common.SqlHelper;
using DRARELOR.Scan.ClientData.Dao;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services.Dao.Dal
{
    /// <summary>
    /// 运单信息数据访问层
    /// </summary>
    public class BillInfoWriter
    {
        /// <summary>
        /// Lock object used only by Instance to serialize the first creation of the shared writer.
        /// </summary>
        private static object locks = new object();

        /// <summary>
        /// Properties already written as BillInfo columns by the bill insert; GetDetailCommandText
        /// skips them by exact property name. Remark also goes into BillInfo but is not listed
        /// here, so a non-null Remark is stored both as a column and as a detail row.
        /// </summary>
        private static readonly List<string> excludeColumns = new List<string>()
        {
            "Id",
            "Code",
            "Time",
            "Kind",
            "Status"
        };

        /// <summary>
        /// Every message in this class, errors included, is written at Info level through this
        /// logger.
        /// </summary>
        private static CommonLogHelper LogHelper = CommonLogHelper.GetLogger(typeof(BillModel));

        /// <summary>
        /// Detail column name for the logged-in user's nickname; it is not a BillModel property, so
        /// excludeColumns never filters it.
        /// </summary>
        private static readonly string OperatorNameColumn = "OperatorName";

        private static BillInfoWriter instance = null;

        /// <summary>
        /// Lazily created shared instance: the outer null check skips locking once the writer
        /// exists, and the inner check inside the lock stops two threads that both saw null from
        /// each creating one.
        /// </summary>
        public static BillInfoWriter Instance
        {
            get
            {
                if (Extensions.IsNull(instance))
                {
                    lock (locks)
                    {
                        if (Extensions.IsNull(instance))
                        {
                            instance = new BillInfoWriter();
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 增加运单信息
        /// </summary>
        /// <param name="billModel">运单数据</param>
        public bool Insert(BillModel billModel)
        {
            // Set only inside the writer callback after a successful commit, so it stays false on
            // every early return or exception.
            bool insertResult = false;
            Stopwatch sw = new Stopwatch();
            sw.Start();

            try
            {
                // A null model or an Id of 0 or less is rejected before any SQL is built.
                if (Extensions.IsNull(billModel) || billModel.Id < 1)
                {
                    LogHelper.WriteLine($"待插入运单数据为空，直接跳过！", LogLevelEnum.Info);
                    return false;
                }

                //运单数据
                KeyValuePair<string, SQLiteParameter[]> billInfoSql = GetModelCommandText(billModel);

                //转化为SQL插入
                if (Extensions.IsNull(billInfoSql.Key))
                {
                    LogHelper.WriteLine($"运单转化出错： { JsonNetHelper.SerializeObject(billModel)}", LogLevelEnum.Info);
                    return false;
                }

                //运单扫描内容
                List<KeyValuePair<string, SQLiteParameter[]>> insertList = GetDetailCommandText(billModel);
                // A bill with no non-null detail property and no user session yields an empty list
                // and is rejected, so this method never writes a BillInfo row without detail rows.
                if (Extensions.IsNull(insertList)||insertList.Count==0)
                {
                    LogHelper.WriteLine($"运单内容列表转化出错： { JsonNetHelper.SerializeObject(billModel)}", LogLevelEnum.Info);
                    return false;
                }

                //加入待执行任务
                insertList.Add(billInfoSql);

                //执行任务
                SQLiteDataContext.Context.GetWriterConnection("Insert", (conn) =>
                {
                    // All statements share one transaction: a failure in any insert rolls back
                    // both the detail rows and the bill row.
                    IDbTransaction transaction = conn.BeginTransaction();
                    try
                    {
                        // The using covers the whole foreach, so the one reused command is
                        // disposed before Commit; ExecuteStatement rebinds its parameters for each
                        // statement.
                        using (IDbCommand cmd = conn.CreateCommand())
                        foreach (var item in insertList)
                        {
                            ExecuteStatement(cmd, item);
                        }
                        // Unlike BatchInsert, affected row counts are not checked here; only an
                        // exception leads to rollback.
                        transaction.Commit();
                        insertResult = true;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
                        transaction.Rollback();
                    }
                    finally
                    {
                        transaction.Dispose();
                    }
                });

            }
            catch (Exception ex)
            {
                // Catches failures while building statements or obtaining the connection; errors
                // inside the callback are handled by its own catch.
                LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
            }
            finally
            {
                sw.Stop();
                // Only operations slower than 20 ms are logged, as a timing trace.
                if (sw.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine($"BillWriter Save Time:{sw.ElapsedMilliseconds}", LogLevelEnum.Info);
                }
            }

            return insertResult;
        }

        /// <summary>
        /// 批量增加运单信息
        /// </summary>
        /// <param name="billModels">运单数据</param>
        public bool BatchInsert(IList<BillModel> billModels)
        {
            bool insertResult = false;
            // A null or empty list returns false without opening a connection.
            if (Extensions.IsNull(billModels) || billModels.Count == 0)
            {
                LogHelper.WriteLine($"待批量插入运单数据为空，直接跳过！", LogLevelEnum.Info);
                return false;
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                // Bill-row statements come first, one per model with Id of at least 1; models with
                // smaller ids are logged and skipped. If every id is below 1 the list is empty and
                // nothing is written.
                List<KeyValuePair<string, SQLiteParameter[]>> insertList = GetModelCommandText(billModels);
                if (Extensions.IsNull(insertList) || insertList.Count == 0)
                {
                    LogHelper.WriteLine($"待批量插入运单转化后任务列表为空，直接跳过！", LogLevelEnum.Info);
                    return false;
                }

                //--------获取要批量插入的运单详情数据
                foreach (var billModel in billModels)
                {
                    if (billModel.Id < 1)
                    {
                        continue;
                    }
                    insertList.AddRange(GetDetailCommandText(billModel));
                }

                //--------进行批量插入
                SQLiteDataContext.Context.GetWriterConnection("BatchInsert", (conn) =>
                {
                    IDbTransaction transaction = conn.BeginTransaction();
                    IDbCommand cmd = conn.CreateCommand();
                    try
                    {
                        int excuteCount = 0;
                        foreach (var item in insertList)
                        {
                            excuteCount += ExecuteStatement(cmd, item);
                        }
                        // Commits only when the summed affected-row counts equal the statement
                        // count; each single-row insert reports 1, so two bills with three detail
                        // rows each need 2 + 6 = 8. A mismatch rolls everything back without a log
                        // line.
                        if (excuteCount == insertList.Count)
                        {
                            transaction.Commit();
                            insertResult = true;
                        }
                        else
                        {
                            transaction.Rollback();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception rolls back every bill in the batch, not just the one that
                        // failed.
                        LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
                        transaction.Rollback();
                    }
                    finally
                    {
                        cmd.Dispose();
                        transaction.Dispose();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
            }
            finally
            {
                sw.Stop();
                if (sw.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine($"BillWriter BatchInsert Time:{sw.ElapsedMilliseconds}", LogLevelEnum.Info);
                }
            }
            return insertResult;
        }

        /// <summary>
        /// 更新运单状态
        /// </summary>
        public bool UpdateStatus(IList<BillInfoResultModel> billInfoResults)
        {
            bool excuteResult = false;
            // Null or empty input returns false without logging.
            if (Extensions.IsNull(billInfoResults) || billInfoResults.Count == 0)
            {
                return excuteResult;
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                List<string> updateList = new List<string>();
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                // Counter that gives every message its own parameter name across all results;
                // three entries where only the second and third carry a message yield @Message1
                // and @Message2.
                int index = 0;
                 foreach (var item in billInfoResults)
                {
                    // Results without entries add nothing; the status written is the parent
                    // result's Status as an int, applied to each entry's Id.
                    if (Extensions.IsNotNull(item.BillResultList) && item.BillResultList.Count > 0)
                    {
                        foreach (var item1 in item.BillResultList)
                        {
                            // When Extensions.IsNull reports no message, only Status is set and
                            // the Message column keeps its value.
                            if (Extensions.IsNull(item1.Message))
                            {
                                updateList.Add($"UPDATE BillInfo SET Status={(int)item.Status} WHERE Id={item1.Id};");
                            }
                            else
                            {
                                index++;
                                string key = $"@Message{ index}";
                                parameters.Add(new SQLiteParameter()
                                {
                                    DbType = DbType.String,
                                    ParameterName = key,
                                    Value = item1.Message
                                });
                                // The message is bound as a parameter, while Status and Id are
                                // written into the SQL text.
                                updateList.Add($"UPDATE BillInfo SET Status={(int)item.Status},Message={key} WHERE Id={item1.Id};");
                            }
                        }
                    }
                }
                // No entries at all means nothing to update, reported as false.
                if (updateList.Count < 1)
                {
                    return false;
                }

                SQLiteDataContext.Context.GetWriterConnection("UpdateStatus", (conn) =>
                {
                    int updatedResult = 0;
                    IDbTransaction transaction = conn.BeginTransaction();
                    IDbCommand cmd = conn.CreateCommand();
                    try
                    {
                        foreach (var str in updateList)
                        {
                            cmd.CommandText = str;
                            foreach (var param in parameters)
                            {
                                (cmd.Parameters as System.Collections.IList).Add(param);
                            } 
                            updatedResult += cmd.ExecuteNonQuery();
                        }
                        // Commit does not depend on affected row counts; a statement that matches
                        // no Id still counts as success.
                        transaction.Commit();
                        excuteResult = true;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
                        transaction.Rollback();
                    }
                    finally
                    {
                        cmd.Dispose();
                        transaction.Dispose();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
            }
            finally
            {
                sw.Stop();
                if (sw.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine($"BillWriter UpdateStatus Time:{sw.ElapsedMilliseconds}", LogLevelEnum.Info);
                }
            }
            return excuteResult;
        }


        /// <summary>
        /// 更新运单最新访问时间
        /// </summary>
        public bool UpdateTime(List<BillModel> billModels)
        {
            bool updatedResult = false;

            try
            {
                // A null list throws here and is caught below, returning false; an empty list
                // opens a transaction with no statements and returns true.
                List<string> updateList = GetUpdateTimeSql(billModels);

                SQLiteDataContext.Context.GetWriterConnection("UpdateTime", (conn) =>
                {
                    int excuteResult = 0;
                    IDbTransaction transaction = conn.BeginTransaction();
                    IDbCommand cmd = conn.CreateCommand();
                    try
                    {
                        foreach (var str in updateList)
                        {
                            cmd.CommandText = str;
                            // As in UpdateStatus, an Id that matches no row does not prevent the
                            // commit.
                            excuteResult += cmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                        updatedResult = true;
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
                    }
                    finally
                    {
                        transaction.Dispose();
                        cmd.Dispose();
                    }
                });

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
            }
            return updatedResult;
        }

        /// <summary>
        /// 更新运单扫描详情，支持批量更新
        /// </summary>
        /// <param name="billModels">运单数据</param>
        public bool UpdateBillDetail(List<BillModel> billModels)
        {
            bool result = false;
            // This only logs and execution continues: a null list then throws in GetUpdateSql and
            // is caught below, and an empty list reaches the update check, rolls back and returns
            // false.
            if (Extensions.IsNull(billModels) || billModels.Count == 0)
            {
                LogHelper.WriteLine($"待插入运单数据为空，直接跳过！", LogLevelEnum.Info);
            }

            Stopwatch sw = new Stopwatch();
            sw.Start();
            try
            {
                //运单修改操作
                List<string> updateList = GetUpdateSql(billModels);

                //运单详情修改,先清除,再修改
                string deleteDetailIds = StringHelper.Join<int>(billModels.Select(item => item.Id).Distinct(), "','");

                //运单详情修改操作
                List<KeyValuePair<string, SQLiteParameter[]>> insertList = new List<KeyValuePair<string, SQLiteParameter[]>>();
                // Detail statements are built before the connection is taken, so their UUIDs and
                // the session nickname are fixed at this point.
                foreach (var billModel in billModels)
                {
                    insertList.AddRange(GetDetailCommandText(billModel));
                }

                //批处理执行
                SQLiteDataContext.Context.GetWriterConnection("UpdateBillDetail", (conn) =>
                {
                    IDbTransaction transaction = conn.BeginTransaction();
                    try
                    {
                        //先对之前录入的进行删除
                        IDbCommand deleteCommand = conn.CreateCommand();
                        // Old detail rows of every listed bill are removed first, inside the same
                        // transaction, so a later rollback restores them.
                        deleteCommand.CommandText = $"DELETE FROM BillInfoDetail WHERE BillInfoId in ('{deleteDetailIds}');";
                        deleteCommand.ExecuteNonQuery();
                        deleteCommand.Dispose();

                        int excuteResult = 0;
                        IDbCommand cmd = conn.CreateCommand();

                        //进行修改
                        foreach (var updateSQL in updateList)
                        {
                            cmd.CommandText = updateSQL;
                            excuteResult += cmd.ExecuteNonQuery();
                        }
                        cmd.Dispose();
                        // At least one UPDATE must hit a row; with two bills it is enough that one
                        // exists. Otherwise the delete is undone and the callback returns without
                        // inserting.
                        if (excuteResult < 1)
                        {
                            LogHelper.WriteLine("修改报错："+JsonNetHelper.SerializeObject(billModels), LogLevelEnum.Info);
                            transaction.Rollback();
                            return;
                        }

                        //进行插入
                        int insertResult = 0;
                        IDbCommand cmdInsert = conn.CreateCommand();
                        foreach (var updateSQL in insertList)
                        {
                            insertResult += ExecuteStatement(cmdInsert, updateSQL);
                        }
                        cmdInsert.Dispose();
                        // Unlike the update check, every detail insert must report one row; any
                        // shortfall also undoes the delete and the updates.
                        if (insertResult != insertList.Count())
                        {
                            LogHelper.WriteLine("修改报错：" + JsonNetHelper.SerializeObject(billModels), LogLevelEnum.Info);
                            transaction.Rollback();
                        }
                        else
                        {
                            transaction.Commit();
                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine("修改报错：" + ex, LogLevelEnum.Info);
                        transaction.Rollback();
                    }
                    finally
                    {
                        transaction.Dispose();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
            }
            finally
            {
                sw.Stop();
                if (sw.ElapsedMilliseconds > 20)
                {
                    LogHelper.WriteLine($"BillWriter UpdateBillDetail Time:{sw.ElapsedMilliseconds}", LogLevelEnum.Info);
                }
            }
            return result;
        }

        /// <summary>
        /// 删除指定时间前的所有运单数据
        /// </summary>
        public bool DeleteByTime(DateTime time)
        {
            bool deletedResult = false;
            // One parameter object serves every statement, because the same command and its bound
            // parameters are reused for the generated deletes and the final BillInfo delete.
            SQLiteParameter parameter = new SQLiteParameter("@time", time);
            SQLiteDataContext.Context.GetWriterConnection("DeleteByTime", (conn) =>
            {
                IDbCommand command = conn.CreateCommand();
                IDbTransaction transaction = conn.BeginTransaction();
                try
                {
                    command.Parameters.Add(parameter);
                    // Generates one DELETE per table whose name matches BillInfoDetail% in
                    // sqlite_master, so every detail table sharing that prefix is cleaned. Each
                    // generated statement refers to @time, which stays bound to the command.
                    command.CommandText = "SELECT 'DELETE FROM ' || m.NAME ||' WHERE BillInfoId in (select DISTINCT id from BillInfo WHERE SaveTime < @time);' from sqlite_master m where type = 'table' and m.name like 'BillInfoDetail%';";
                    List<string> deleteList = new List<string>();
                    // The reader is fully drained and closed before the command is given new text
                    // and reused.
                    using (IDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            deleteList.Add(reader.GetString(0));
                        }
                    }
                    foreach (var deleteSql in deleteList)
                    {
                        command.CommandText = deleteSql;
                        command.ExecuteNonQuery();
                    }
                    // BillInfo rows are deleted last because each detail DELETE finds its bill ids
                    // through a subquery on BillInfo; deleting the bills first would leave their
                    // details behind.
                    command.CommandText = "DELETE FROM BillInfo WHERE SaveTime < @time";
                    command.ExecuteNonQuery();
                    transaction.Commit();
                    deletedResult = true;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
                }
                finally
                {
                    command.Dispose();
                    transaction.Dispose();
                }
            });
            return deletedResult;
        }

        /// <summary>
        /// 删除已处理完成的运单数据
        /// </summary>
        public bool DeleteOnReady()
        {
            bool deletedResult = false;
            // Only BillInfo rows with Status 1 are removed; detail rows are not touched here,
            // unlike DeleteByTime.
            string updateStr = "DELETE FROM BillInfo WHERE Status = 1;";
            SQLiteDataContext.Context.GetWriterConnection("DeleteOnReady", (conn) =>
            {
                IDbCommand command = conn.CreateCommand();
                IDbTransaction transaction = conn.BeginTransaction();
                try
                {
                    command.CommandText = updateStr;
                    command.ExecuteNonQuery();
                    transaction.Commit();
                    deletedResult = true;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
                }
                finally
                {
                    command.Dispose();
                    transaction.Dispose();
                }
            });
            return deletedResult;
        }

        /// <summary>
        /// 删除指定运单数据
        /// </summary>
        public bool DeleteById(int Id)
        {
            bool deletedResult = false;
            // Id is formatted into the SQL text; only the BillInfo row is deleted and its detail
            // rows remain.
            string updateStr = string.Format("DELETE FROM {0} WHERE Id={1};", "BillInfo", Id);
            SQLiteDataContext.Context.GetWriterConnection("DeleteById", (conn) =>
            {
                IDbCommand command = conn.CreateCommand();
                IDbTransaction transaction = conn.BeginTransaction();
                try
                {
                    command.CommandText = updateStr;
                    command.ExecuteNonQuery();
                    transaction.Commit();
                    deletedResult = true;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    LogHelper.WriteLine($"{ex}", LogLevelEnum.Info);
                }
                finally
                {
                    command.Dispose();
                    transaction.Dispose();
                }
            });
            return deletedResult;
        }


        #region 私有函数

        /// <summary>
        /// One UPDATE per model, setting Kind to its numeric value and SaveTime from the model's
        /// Time; duplicates are not filtered, so a repeated id is updated twice.
        /// </summary>
        private List<string> GetUpdateSql(List<BillModel> billModels)
        {
            List<string> updateList = new List<string>();
            foreach (var billModel in billModels)
            {
                //运单修改操作
                updateList.Add(
                    $"UPDATE BillInfo SET Kind='{(int)billModel.Kind}',SaveTime='{billModel.Time.ToString("yyyy-MM-dd HH:mm:ss")}' WHERE Id='{billModel.Id}';"
                    );
            }
            return updateList;
        }

        /// <summary>
        /// Each model's Time is set to the current system date, read once per model as it is built
        /// and formatted yyyy-MM-dd HH:mm:ss; no other column changes.
        /// </summary>
        private List<string> GetUpdateTimeSql(List<BillModel> billModels)
        {
            List<string> updateList = new List<string>();
            foreach (var billModel in billModels)
            {
                updateList.Add(
                    $"UPDATE BillInfo SET Time='{GlobalCfg.GetSystemCurrentDate().ToString("yyyy-MM-dd HH:mm:ss")}' WHERE Id='{billModel.Id}';"
                    );
            }
            return updateList;
        }


        #region 私有生成SQL辅助函数


        /// <summary>
        /// Clears the parameters before binding the statement's own, so one command can run many
        /// statements in turn; returns the affected-row count that BatchInsert and UpdateBillDetail
        /// sum.
        /// </summary>
        private static int ExecuteStatement(IDbCommand cmd, KeyValuePair<string, SQLiteParameter[]> statement)
        {
            cmd.CommandText = statement.Key;
            cmd.Parameters.Clear();
            foreach (var param in statement.Value)
            {
                cmd.Parameters.Add(param);
            }
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Bill-row statements for a list, in input order, skipping and logging models with Id
        /// below 1.
        /// </summary>
        private List<KeyValuePair<string, SQLiteParameter[]>> GetModelCommandText(IList<BillModel> billModels)
        {
            List<KeyValuePair<string, SQLiteParameter[]>> commandTextList = new List<KeyValuePair<string, SQLiteParameter[]>>();
            foreach (var item in billModels)
            {
                if (item.Id < 1)
                {
                    LogHelper.WriteLine($"出现错误数据", LogLevelEnum.Info);
                    continue;
                }
                commandTextList.Add(GetModelCommandText(item));
            }
            return commandTextList;
        }

        /// <summary>
        /// All values are passed as strings; Kind is cast to int first, while Status goes through
        /// ToString(). Time comes from the model, but SaveTime is the current system date,
        /// recording when the statement was built.
        /// </summary>
        private KeyValuePair<string, SQLiteParameter[]> GetModelCommandText(BillModel model)
        {
            return new KeyValuePair<string, SQLiteParameter[]>(
                "INSERT INTO BillInfo (Id, Code, Kind, Status,Remark,Time,SaveTime) VALUES (@Id,@Code,@Kind,@Status,@Remark,@Time,@SaveTime)",
                new[]
                {
                    new SQLiteParameter("@Id", model.Id.ToString()),
                    new SQLiteParameter("@Code", model.Code ?? string.Empty),
                    new SQLiteParameter("@Kind", ((int)model.Kind).ToString()),
                    new SQLiteParameter("@Status", model.Status.ToString()),
                    new SQLiteParameter("@Remark", model.Remark ?? string.Empty),
                    new SQLiteParameter("@Time", model.Time.ToString("yyyy-MM-dd HH:mm:ss")),
                    new SQLiteParameter("@SaveTime", GlobalCfg.GetSystemCurrentDate().ToString("yyyy-MM-dd HH:mm:ss"))
                });
        }

        /// <summary>
        /// One name/value row of a bill: a fresh UUID as its own Id, the bill's Id as the link, the
        /// property name in COLUMN and its text in VALUE. SaveTime here is the bill's Time, not the
        /// current date used in the BillInfo insert, and a null value becomes an empty string.
        /// </summary>
        private static KeyValuePair<string, SQLiteParameter[]> GetDetailInsert(BillModel billModel, string column, string value)
        {
            return new KeyValuePair<string, SQLiteParameter[]>(
                "INSERT INTO BillInfoDetail (Id,BillInfoId,COLUMN,VALUE,SaveTime) VALUES (@Id,@BillInfoId,@Column,@Value,@SaveTime)",
                new[]
                {
                    new SQLiteParameter("@Id", CommonTools.GenerateUUID().ToString()),
                    new SQLiteParameter("@BillInfoId", billModel.Id.ToString()),
                    new SQLiteParameter("@Column", column),
                    new SQLiteParameter("@Value", value ?? string.Empty),
                    new SQLiteParameter("@SaveTime", billModel.Time.ToString("yyyy-MM-dd HH:mm:ss"))
                });
        }

        /// <summary>
        /// 获取指定运单里面详情内容
        /// </summary>
        private List<KeyValuePair<string, SQLiteParameter[]>> GetDetailCommandText(BillModel billModel)
        {
            List<KeyValuePair<string, SQLiteParameter[]>> result = new List<KeyValuePair<string, SQLiteParameter[]>>();
            // For each property DataTableConverter returns for BillModel, excluded names and null
            // values are skipped and value.ToString() is stored; a property P holding 3 becomes
            // COLUMN 'P', VALUE '3'.
            PropertyInfo[] properties = DataTableConverter.GetPropertyInfos<BillModel>();
            foreach (PropertyInfo property in properties)
            {
                if (excludeColumns.Contains(property.Name))
                {
                    continue;
                }
                object value = property.GetValue(billModel);
                if (Extensions.IsNull(value))
                {
                    continue;
                }
                result.Add(GetDetailInsert(billModel, property.Name, value.ToString()));
            }
            //附带记录扫描人
            if (Extensions.IsNotNull(GlobalCfg.UserSession))
            {
                result.Add(GetDetailInsert(billModel, OperatorNameColumn, GlobalCfg.UserSession.NickName));
            }
            return result;
        }



        #endregion

        #endregion

    }
}
