using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using DRARELOR.Scan.ClientData.Common;

namespace DRARELOR.Scan.ClientData.Dao
{
    /// <summary>
    /// 数据工厂 SQLitDb数据操作类
    /// </summary>
    public sealed class SQLiteDataContext : IDisposable
    {
        /// <summary>
        /// Only Dispose(bool) reads or sets this flag.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Static, so one lock spans every instance of the context, not just the shared Context
        /// singleton.
        /// </summary>
        private static readonly Object createLocks = new object();
        /// <summary>
        /// The logger is obtained with the BillModel type rather than this class's type, and one
        /// logger is shared by every instance.
        /// </summary>
        private static CommonLogHelper LogHelper = CommonLogHelper.GetLogger(typeof(DRARELOR.Scan.Models.BillModel));
        /// <summary>
        /// Static map from a key to its lock and shared connection; in this code the only key ever
        /// added or read is "default", so all instances and callers share one entry.
        /// </summary>
        private static Dictionary<string, ContextLockInfo> locker = new Dictionary<string, ContextLockInfo>();
        //读写锁定时等待的超时时间
        int lockedExpireTime = 1500;
        /// <summary>
        /// Milliseconds passed to AcquireWriterLock in GetWriterConnection; when the writer lock is
        /// not granted within the default 1500 ms, ReaderWriterLock throws an ApplicationException
        /// that reaches the caller. It is per instance, unlike the static lock table.
        /// </summary>
        public int LockedExpireTime
        {
            get { return lockedExpireTime; }
            set { lockedExpireTime = value; }
        }
        /// <summary>
        /// Pairs the lock that serializes writers with the connection they share, so both are
        /// looked up together by one key.
        /// </summary>
        private class ContextLockInfo
        {
            /// <summary>
            /// Only the writer side of this lock is used in this class.
            /// </summary>
            private System.Threading.ReaderWriterLock locks;

            public System.Threading.ReaderWriterLock Locks
            {
                get { return locks; }
                set { locks = value; }
            }
            /// <summary>
            /// Long-lived connection shared by every writer; GetWriterConnection opens it when it
            /// is Closed, and nothing in this class closes it.
            /// </summary>
            private SQLiteConnection conn;

            public SQLiteConnection Conn
            {
                get { return conn; }
                set { conn = value; }
            }
        }

        #region Ctor
        /// <summary>
        /// 
        /// </summary>
        public SQLiteDataContext()
        {

        }

        /// <summary>
        /// Process-wide instance built during type initialization; the constructor is public, so
        /// other instances can exist, but they all share the static locker, createLocks and logger.
        /// </summary>
        private static readonly SQLiteDataContext context = new SQLiteDataContext();
        public static SQLiteDataContext Context
        {
            get { return context; }
        }

        /// <summary>
        /// Registers the "default" entry once: a later call sees the key and returns, so the writer
        /// connection is created only the first time. It must run before GetWriterConnection,
        /// GetReaderConnection or GetSimpleConnection, which throw when the entry is missing.
        /// </summary>
        public void CreateLockContext()
        {
            if (locker.ContainsKey("default"))
                return;
            locker.Add("default", new ContextLockInfo()
            {
                Locks = new System.Threading.ReaderWriterLock(),
                Conn = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008")
            });
        }


        /// <summary> 
        /// 验证数据库是否存在，并返回数据库操作类型
        /// </summary>
        public ClientData.Common.Enums.DatabaseOpertionEnum ValidationDB()
        {
            //同步对象，防止多线程操作时创建两次数据库文件 
            lock (createLocks)
            {

                // Starts as Failure and keeps that value on every path except the one that reaches
                // CheckDBScripts, so a bad file, a failed connection, a failed integrity check or
                // an exception all return Failure.
                ClientData.Common.Enums.DatabaseOpertionEnum opertion = ClientData.Common.Enums.DatabaseOpertionEnum.Failure; 

                try
                { 
                    //校验数据库文件是否完整（是否有损坏）
                    if (!ClientData.Common.SqlHelper.SQLiteHelper.CheckSqliteFile("default", "2008"))
                    {
                        // On a failed file check the method only logs and falls through to return
                        // Failure; no file is created here.
                        LogHelper.WriteLine("数据库文件校验失败，开始准备创建 数据库",Common.Enums.LogLevelEnum.Info);
                    }
                    else
                    {

                        //检查数据库连接
                        if (!this.CheckConnnection())//如果连接失败，则说明数据异常，则后面的校验过程没必要继续（主要是预防文件异常，却能连接上的情况）
                        {
                            return opertion;
                        }
                        //检查数据库结构完整性
                        if (!this.CheckTableIntegrity())//如果结构异常，则后面的校验过程没必要继续（主要是预防文件异常，却能连接上的情况）
                        {
                            return opertion;
                        }

                        //校验数据库脚本 可能要更新表结构
                        opertion = this.CheckDBScripts();

                    }
                }
                catch (Exception ex)
                {
                     // An exception from any check is logged at Info level and swallowed, leaving
                     // Failure as the result.
                     LogHelper.WriteLine(string.Format( "数据库校验过程异常：{0}",ex),Common.Enums.LogLevelEnum.Info);

                }
                return opertion;

            }
        }


        /// <summary>
        /// 检查数据库连接
        /// <returns>true成功  false失败</returns>
        /// </summary>
        public bool CheckConnnection()
        {
            bool blnExec = false;
            System.Data.IDbConnection dbConnection = null;
            try
            {
                dbConnection = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");

                // A separate connection from SQLiteHelper is used, not the shared writer
                // connection, so this test does not wait for the writer lock.
                IDbCommand dbCmd = dbConnection.CreateCommand();
                dbCmd.CommandText = " select name from sqlite_master where type ='table' limit 1;"; //只取数据库中的一个表，不必取出所有表的信息（优化性能）
                dbCmd.ExecuteNonQuery();
                dbCmd.Dispose();
                // Reached only when the query ran without throwing; any exception leaves false and
                // is logged.
                blnExec = true;
                LogHelper.WriteLine("数据库连接检验通过", Common.Enums.LogLevelEnum.Info);
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLine(string.Format("数据库连接异常：{0}", ex),Common.Enums.LogLevelEnum.Info);
            }

            finally
            {
                // dbConnection stays null when GetSimpleConnection itself threw, so the guard
                // skips closing; errors from Close or Dispose are swallowed so they cannot replace
                // the return value.
                if (dbConnection.IsNotNull())
                {
                    try
                    {
                        dbConnection.Close();
                        dbConnection.Dispose();
                        dbConnection = null; //清空引用
                    }
                    catch
                    {
                    }

                }
            }
            return blnExec;
        }

        /// <summary>
        /// 检查数据库表结构的完整性
        /// </summary>
        /// <returns></returns>
        public bool CheckTableIntegrity()
        {
            bool blnExec = false;
            System.Data.IDbConnection dbConnection = null;
            try
            {
                dbConnection = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");

                IDbCommand dbCmd = dbConnection.CreateCommand();
                dbCmd.CommandText = "pragma integrity_check"; //检查数据库完整性，若数据库正常，则会返回ok, 否则会列出所发现的若干个问题（最多100条）
                IDataReader dr = dbCmd.ExecuteReader();
                string intStr = string.Empty;
                // Only the first row is read: a healthy database yields a single "ok" row, so any
                // other first row means problems were reported.
                if (dr.Read())
                {
                    intStr = dr.GetString(0);
                }
                dr.Close();
                dr.Dispose();
                dbCmd.Dispose();

                // The third argument makes the comparison case-insensitive, so "OK" also passes.
                if (string.Compare(intStr, "ok", true) == 0)
                {
                    blnExec = true;
                    LogHelper.WriteLine("数据库完整性检验通过", Common.Enums.LogLevelEnum.Info);
                }
                LogHelper.WriteLine("数据库语法检验通过", Common.Enums.LogLevelEnum.Info);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine(string.Format("数据库结构完整性检查异常：{0}", ex), Common.Enums.LogLevelEnum.Info);
            }
            finally
            {
                if (dbConnection.IsNotNull())
                {
                    try
                    {
                        dbConnection.Close();
                        dbConnection.Dispose();
                        dbConnection = null; //清空引用
                    }
                    catch
                    {
                    }

                }
            }
            return blnExec;
        }


        /// <summary>
        /// 校验数据库脚本
        /// </summary>
        /// <returns></returns>
        public ClientData.Common.Enums.DatabaseOpertionEnum CheckDBScripts()
        {
            ClientData.Common.Enums.DatabaseOpertionEnum opertion = ClientData.Common.Enums.DatabaseOpertionEnum.Failure;
            System.Data.IDbConnection dbConnection = null;
            try
            {
                dbConnection = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");

                // SQLiteHelper.CheckTable receives these three names; false gives CreateDBScript,
                // true gives None, and an exception leaves Failure.
                List<string> tols_indexnames = new List<string>();
                tols_indexnames.Add("TOLS");
                tols_indexnames.Add("TOLS_BATCH_IDX");
                tols_indexnames.Add("TOLS_BATCH_INFO_IDX");
                if (!ClientData.Common.SqlHelper.SQLiteHelper.CheckTable(dbConnection, tols_indexnames, "2008"))
                {
                    opertion = ClientData.Common.Enums.DatabaseOpertionEnum.CreateDBScript;
                    LogHelper.WriteLine("数据脚本存在更新需求:CreateOrReplaceDBScript", Common.Enums.LogLevelEnum.Info);
                    return opertion;
                }
                opertion = ClientData.Common.Enums.DatabaseOpertionEnum.None;
                LogHelper.WriteLine("数据脚本未检测到异常", Common.Enums.LogLevelEnum.Info);
                return opertion;

            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLine(string.Format("ClientData数据库脚本校验异常：{0}", ex),Common.Enums.LogLevelEnum.Info);
            }
            finally
            {
                // The connection is closed only when its State reports Open.
                if (dbConnection.IsNotNull() && dbConnection.State == ConnectionState.Open)
                {
                    try
                    {
                        dbConnection.Close();
                        dbConnection.Dispose();
                        dbConnection = null; //清空引用
                    }
                    catch
                    {
                    }
                }
            }
            return opertion;
        }


        /// <summary>
        /// Creates the indexes only when CheckIndexScripts reports CreateDBScript; None and Failure
        /// both return true without creating anything. CreateIndex throws on any failure, and that
        /// exception is logged through LogError and turned into false.
        /// </summary>
        public bool CheckIndex()
        {
            var flag = false;
            try
            {
                var opertion= this.CheckIndexScripts();
                if (opertion == Common.Enums.DatabaseOpertionEnum.CreateDBScript)
                {
                    flag=  this.CreateIndex();
                }
                else
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("批量运单数据库创建索引失败：" + ex.ToString());
            }
            return flag;
        }


        /// <summary>
        /// 校验数据库脚本
        /// </summary>
        /// <returns></returns>
        public ClientData.Common.Enums.DatabaseOpertionEnum CheckIndexScripts()
        {
            ClientData.Common.Enums.DatabaseOpertionEnum opertion = ClientData.Common.Enums.DatabaseOpertionEnum.Failure;
            System.Data.IDbConnection dbConnection = null;
            try
            {
                dbConnection = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");

                // These names match the three indexes CreateIndex builds, so a false from
                // SQLiteHelper.CheckIndex leads CheckIndex to create them.
                List<string> tols_indexnames = new List<string>();
                tols_indexnames.Add("Index_CLEARDATA");
                tols_indexnames.Add("Index_CLEARDATA_ZTONO");
                tols_indexnames.Add("Index_LMS_LOG");
                if (!ClientData.Common.SqlHelper.SQLiteHelper.CheckIndex(dbConnection, tols_indexnames, "2008"))
                {
                    opertion = ClientData.Common.Enums.DatabaseOpertionEnum.CreateDBScript;
                    LogHelper.WriteLine("数据库索引存在更新需求:CreateOrReplaceDBScript", Common.Enums.LogLevelEnum.Info);
                    return opertion;
                }
                opertion = ClientData.Common.Enums.DatabaseOpertionEnum.None;
                LogHelper.WriteLine("数据脚本未检测到索引异常", Common.Enums.LogLevelEnum.Info);
                return opertion;

            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLine(string.Format("批量运单数据库脚本校验异常：{0}", ex), Common.Enums.LogLevelEnum.Info);
            }
            finally
            {
                if (dbConnection.IsNotNull())
                {
                    try
                    {
                        dbConnection.Close();
                        dbConnection.Dispose();
                        dbConnection = null; //清空引用
                    }
                    catch
                    {
                    }
                }
            }
            return opertion;
        }


        /// <summary>
        /// 重新创建数据库文件
        /// </summary>
        /// <returns></returns>
        public bool CreateDatabase()
        {
            bool blnExec = false;
            try
            {

                // Runs outside createLocks; any exception is logged and turned into false instead
                // of being thrown.
                ClientData.Common.SqlHelper.SQLiteHelper.CreateDatabase("default", "AnyClient.db3", "2008");
                blnExec = true;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine(string.Format("批量运单数据库重新创建异常：{0}", ex), Common.Enums.LogLevelEnum.Info);
            }

            return blnExec;
        }

        /// <summary>
        /// 以WAL方式打开数据库写 update insert delete 都会被阻塞
        /// </summary>
        public void OpenWal()
        {
            lock (createLocks)
            {
                System.Data.IDbConnection dbConnection = null;
                try
                {
                    dbConnection = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");

                    IDbCommand dbCmd = dbConnection.CreateCommand();
                    // SQLite stores journal_mode=wal in the database file, so it stays in effect
                    // for later connections, including the shared writer connection; in WAL mode
                    // readers can proceed while a writer is active.
                    dbCmd.CommandText = "PRAGMA journal_mode=wal;";
                    dbCmd.ExecuteNonQuery();
                    dbCmd.Dispose();
                    LogHelper.WriteLine("WAL方式打开数据库", Common.Enums.LogLevelEnum.Info);
                }
                catch (System.Exception ex)
                {
                    // The method returns nothing, so a failure here shows up only in the log.
                    LogHelper.WriteLine(string.Format("WAL方式打开数据库异常：{0}", ex), Common.Enums.LogLevelEnum.Info);
                }
                finally
                {
                    if (dbConnection.IsNotNull())
                    {
                        try
                        {
                            dbConnection.Close();
                            dbConnection.Dispose();
                            dbConnection = null; //清空引用
                        }
                        catch
                        {
                        }

                    }
                }
            }

        }

        /// <summary>
        /// 压缩批量运单数据库（当其文件超过200m时,则触发自动压缩）
        /// </summary>
        public void CompressDB()
        {

            lock (createLocks)
            {
                long lenFile = ClientData.Common.SqlHelper.SQLiteHelper.GetFileLength("default", "2008");
                // The threshold is 200 * 1024 * 1024 = 209,715,200 bytes; a 150 MB file returns
                // here without opening a connection.
                if (lenFile < 200 * 1024 * 1024) //小于200M就不自动压缩了
                {
                    return;
                }
                // Integer division reports whole megabytes: 314,572,800 bytes logs as 300.
                LogHelper.WriteLine(string.Format("开始压缩ClientData数据库，文件大小：{0}MB", lenFile / (1024 * 1024)), Common.Enums.LogLevelEnum.Info);
                //超过200m则压缩
                System.Data.IDbConnection dbConnection = null;
                try
                {
                    dbConnection = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");
                    IDbCommand dbCmd = dbConnection.CreateCommand();
                    // VACUUM rebuilds the database file without its free pages; holding
                    // createLocks keeps table or index creation through this class from
                    // overlapping it.
                    dbCmd.CommandText = "vacuum"; 
                    dbCmd.ExecuteNonQuery();
                    dbCmd.Dispose();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine(string.Format("ClientData数据库压缩异常：{0}", ex), Common.Enums.LogLevelEnum.Info);
                }
                finally
                {
                    if (dbConnection.IsNotNull())
                    {
                        try
                        {
                            dbConnection.Close();
                            dbConnection.Dispose();
                            dbConnection = null; //清空引用
                        }
                        catch
                        {
                        }

                    }
                }
            }

        }

        /// <summary>
        /// 创建索引
        /// </summary>
        /// <returns></returns>
        public bool CreateIndex()
        {
            // Held for the whole creation, so a concurrent CreateTable, OpenWal, CompressDB or
            // second CreateIndex waits.
            lock (createLocks)
            {
                bool blnExec = false;
                System.Data.IDbConnection dbConnection = null;
                try
                {
                    dbConnection = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");

                    IDbTransaction tran = dbConnection.BeginTransaction(); //优化性能（一次批量创建）
                    try
                    {
                        // These statements have no IF NOT EXISTS, so an index that already exists
                        // makes its statement throw and the whole transaction roll back.
                        IDbCommand dbCmd1 = dbConnection.CreateCommand();
                        dbCmd1.CommandText = "Create Index Index_CLEARDATA ON CLEARDATA(LMSNO)";
                        dbCmd1.ExecuteNonQuery();
                        dbCmd1.Dispose();

                        IDbCommand dbCmd2 = dbConnection.CreateCommand();
                        dbCmd2.CommandText = "Create Index Index_CLEARDATA_ZTONO ON CLEARDATA(ZTONO)";
                        dbCmd2.ExecuteNonQuery();
                        dbCmd2.Dispose();

                        IDbCommand dbCmd3 = dbConnection.CreateCommand();
                        dbCmd3.CommandText = "Create Index Index_LMS_LOG ON LMS_LOG(SENDERROR asc)";
                        dbCmd3.ExecuteNonQuery();
                        dbCmd3.Dispose();

                        tran.Commit();
                        blnExec = true;
                        LogHelper.WriteLine("ClientData数据库索引创建成功", Common.Enums.LogLevelEnum.Info);
                    }
                    catch (Exception ex)
                    {
                        // A failing statement undoes all three, then the error is rethrown; the
                        // outer catch wraps it again, so the final message nests both texts.
                        tran.Rollback();
                        throw new Exception(string.Format("批量运单数据库索引创建失败：{0}", ex));
                    }
                    tran.Dispose();
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("批量运单数据库索引创建异常：{0}", ex));
                }
                finally
                {
                    if (dbConnection.IsNotNull())
                    {
                        try
                        {
                            dbConnection.Close();
                            dbConnection.Dispose();
                            dbConnection = null; //清空引用
                        }
                        catch
                        {
                        }

                    }
                }
                return blnExec;
            }

        }

        /// <summary>
        /// 创建数据库表
        /// </summary>
        /// <returns></returns>
        public bool CreateTable()
        {
            lock (createLocks)
            {
                bool blnExec = false;
                System.Data.IDbConnection dbConnection = null;
                try
                {
                    dbConnection = ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");

                    IDbTransaction tran = dbConnection.BeginTransaction(); //优化性能（一次批量创建）
                    try
                    {
                        IDbCommand dbCmd1 = dbConnection.CreateCommand();
                        // IF NOT EXISTS makes each statement a no-op for a table that already
                        // exists, so an existing table keeps its old columns even if these
                        // definitions change.
                        dbCmd1.CommandText = "create table if not EXISTS TOLS(ID INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,LMSNO varchar(50),ZTONO varchar(50),SCANNO varchar(50),TENANTCODE varchar(50),DELIVERYCENTER varchar(50),ZONECODE varchar(50),NEXTBRANCH varchar(50),HANDOVERTYPE int)";
                        dbCmd1.ExecuteNonQuery();

                        // One command object is reused by replacing CommandText between
                        // executions; all three tables commit together or roll back together.
                        dbCmd1.CommandText = "CREATE TABLE  if not exists 'TOLS_BATCH' ('ID' INTEGER NOT NULL PRIMARY KEY   AUTOINCREMENT,'ZTONO' varchar(50),   'LMSNO' varchar(50) ,   'DELIVYBATCHNO' INTEGER,   'SCANNO' varchar(50),   'CUSTOMERBATCH' varchar(50),   'CUSTOMERCODE' varchar(50),   'BILLTYPE' INTEGER,     'BSENDINFOSTATUS' BOOLEAN,      'BSENDSTATUS' BOOLEAN)";

                        dbCmd1.ExecuteNonQuery();
                        dbCmd1.CommandText = "CREATE TABLE IF NOT EXISTS TOLS_INFO( Id varchar(50) NOT NULL , Value varchar(50) NULL , PRIMARY KEY(Id))";

                        dbCmd1.ExecuteNonQuery();

                        tran.Commit();
                        blnExec = true;
                        LogHelper.WriteLine("ClientData数据库表创建成功", Common.Enums.LogLevelEnum.Info);
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        // Unlike CreateDatabase, a failure here is thrown to the caller, wrapped
                        // once more by the outer catch.
                        throw new Exception(string.Format("ClientData数据库表创建失败：{0}", ex));
                    }
                    tran.Dispose();
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("ClientData数据库表创建异常：{0}", ex));
                }
                finally
                {
                    if (dbConnection.IsNotNull())
                    {
                        try
                        {
                            dbConnection.Close();
                            dbConnection.Dispose();
                            dbConnection = null; //清空引用
                        }
                        catch
                        {
                        }

                    }
                }
                return blnExec;
            }
             
        }
        #endregion

        /// <summary>
        /// 创建SQLiteConnection对象
        /// </summary>
        /// <param name="name"></param>
        /// <returns>SQLiteConnection</returns>
        public void GetWriterConnection(string name, Action<IDbConnection> dbAction)
        {
            // All writers use the one "default" database (name only says who is writing): they are
            // serialized through its ReaderWriterLock and share its long-lived connection. dbAction
            // runs while the lock is held, and the connection is left open afterwards for the next writer.
            ContextLockInfo current = locker["default"];
            if (current == null)
            {
                throw new Exception("未标识数据库连接");
            }

            try
            {
                // Blocks for up to lockedExpireTime ms; on a timeout ReaderWriterLock throws, and
                // the finally sees no held lock, so nothing is released.
                current.Locks.AcquireWriterLock(lockedExpireTime);

                if (current.Conn.State == ConnectionState.Closed)//不用在using中打开(在using中出现异常无法关闭)，官方推荐
                {
                    current.Conn.Open();
                }
                // An exception from dbAction reaches the caller after the finally releases the
                // lock; the connection stays open either way.
                dbAction(current.Conn);

            }
            finally
            {
                if (current.Locks.IsWriterLockHeld)
                {
                    current.Locks.ReleaseWriterLock();
                }
            }
        }

        /// <summary>
        /// 创建SQLiteConnection对象
        /// </summary>
        /// <param name="name"></param>
        /// <returns>SQLiteConnection</returns>
        public System.Data.IDbConnection GetReaderConnection(string name)
        {
            // Requires the "default" entry but takes no lock and ignores name; the connection
            // SQLiteHelper returns is not closed by this class, so the caller must close and
            // dispose it.
            if (!locker.ContainsKey("default"))
            {
                throw new Exception("未标识数据库连接");
            }

           return ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008");


        }
        /// <summary>
        /// 获得连接
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public System.Data.IDbConnection GetSimpleConnection(string name)
        {
            if (!locker.ContainsKey("default"))
            {
                throw new Exception("未标识数据库连接");
            }

            // Unlike GetReaderConnection, name is passed through as the helper's first argument
            // instead of "default", while the check above still looks only for "default".
            return ClientData.Common.SqlHelper.SQLiteHelper.GetSimpleConnection(name, "AnyClient.db3", "2008");

        }
        #region Dtor
        /// <summary>
        /// Destructor
        /// </summary>
        ~SQLiteDataContext()
        {
            // Finalizer path; Dispose(false) only sets the flag.
            Dispose(false);
        }

        /// <summary>
        /// 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime to skip the finalizer once Dispose has run.
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        public void Dispose(bool disposing)
        {
            // Flips disposed on the first call only; disposing is not read, and neither the shared
            // connection nor its lock in locker is closed here.
            if (!disposed)
            {
                disposed = true;
            }
        }
        #endregion
    }
}
