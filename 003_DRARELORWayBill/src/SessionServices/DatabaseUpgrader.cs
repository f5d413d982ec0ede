/*
 * Brings the waybill client's local SQLite databases up to the current schema and records the
 * version reached in the main database's parameter table. RunUpgrade reads the stored version
 * through GetDatabaseVersion. When no version is stored, it probes each database for its tables
 * and applies every step. Otherwise it applies only the steps whose version constant is newer than
 * the stored one. Each step opens its own helper on one of three connections (main bill, backup,
 * picture data), checks whether its change is already present, and runs its DDL in a transaction
 * that is rolled back and logged on error. The first failing step ends the run with a message and
 * leaves the stored version unchanged.
 */
using System;
using System.Linq;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;

using DRARELOR.WayBill.Utilities;


namespace SessionServices
{
    ///<summary>
    ///自动升级模块
    ///</summary>
    internal sealed class DatabaseUpgrader
    {
        /// <summary>
        /// Versions at which each schema step was introduced. RunUpgrade compares them with
        /// System.Version, so each dotted part compares as a number: "7.2017.05.17" parses to
        /// 7.2017.5.17, and "6.2016.3.31" is lower than every 7.x value because the first part
        /// decides.
        /// </summary>
        private const string Version20160331 = "6.2016.3.31";
        private const string Version20170517 = "7.2017.05.17";
        private const string Version20170519 = "7.2017.05.19";
        /// <summary>
        /// This is also the value RunUpgrade writes back as the stored version after a successful
        /// run.
        /// </summary>
        private const string Version20170731 = "7.2017.07.31";
        /// <summary>
        /// A stored version below this gets the SEND_GUID and RECEIVE_GUID columns in both the
        /// backup and the main DRARELOR_BILL tables.
        /// </summary>
        private const string Version20170823 = "7.2017.08.23";

        /// <summary>
        /// Reads the entry keyed by "System", "DBVersion" and "Synchronous" from the parameter
        /// table of the main bill database. RunUpgrade treats a null or empty result as a database
        /// that never had a version recorded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDatabaseVersion()
        {
            return new DotNet.Business.BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName).GetParameter(BaseParameterEntity.TableName, "System", "DBVersion", "Synchronous");
        }

        /// <summary>
        /// Returns an empty string when every needed step succeeded and the version was written, or
        /// the first failure message otherwise. On failure nothing is written, so the next start
        /// runs the same checks again. Each step checks for its own change before applying it, so
        /// running again over an upgraded database changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // 数据库升级
        public static string RunUpgrade()
        {
            string databasevsersion = GetDatabaseVersion();
            // Without a stored version there is no record of which steps already ran. Each table
            // is therefore probed directly and every column step is attempted; the column steps
            // skip themselves when their columns are already present.
            if (string.IsNullOrEmpty(databasevsersion))
            {
                //无版本号数据库
                #region 无版本号
                if (!TableExists("DRARELOR_BILL_PICTURE"))
                {
                    if (!CreatePictureTable())
                    {
                        return "自动升级失败，请卸载中天重新安装。";
                    }
                }
                // Column steps on the main database run only when its DRARELOR_BILL table can be
                // selected from, because an ALTER TABLE on an absent table would fail and stop the
                // upgrade.
                if (TableExists("DRARELOR_BILL"))
                {
                    if (!AddOrderTypeColumn())
                    {
                        return "自动升级失败，请卸载中天重新安装。";
                    }
                    if (!AddGuidColumns())
                    {
                        return "自动升级0824数据库版本失败，请卸载中天重新安装。";
                    }
                }
                // RebuildTable only probes the backup database here. A true result means the
                // backup copy of DRARELOR_BILL exists and gets the same two column steps.
                if (RebuildTable("DRARELOR_BILL"))
                {
                    if (!AddBackupOrderTypeColumn())
                    {
                        return "自动升级失败，请卸载中天重新安装。";
                    }
                    if (!AddBackupGuidColumns())
                    {
                        return "自动升级0823数据库版本失败，请卸载中天重新安装。";
                    }
                }
                // CopyTableSchema probes the picture-data database, and false means
                // DRARELOR_BILL_PICTUREDATA is absent there. CreatePictureDataTable repeats the same
                // probe before creating the table.
                if (!CopyTableSchema("DRARELOR_BILL_PICTUREDATA"))
                {
                    if (!CreatePictureDataTable())
                    {
                        return "自动升级失败，请卸载中天重新安装1。";
                    }
                }
                #endregion
            }
            else
            {
                //有版本号数据库
                #region 有版本号
                if (new System.Version(databasevsersion) < new System.Version(Version20160331))
                {
                    // Unlike the no-version branch, this runs without probing first.
                    // CreatePictureTable does its own existence check and returns true when the
                    // table is already there.
                    if (!CreatePictureTable())
                    {
                        return "自动升级失败，请卸载中天重新安装。";
                    }
                }
                // Each check compares the stored version with one constant, so a database several
                // versions behind runs every later step in order. Example: a stored "7.2017.05.19"
                // is not below 05.17 or 05.19, so both order-type steps are skipped. It is below
                // 07.31 and 08.23, so the picture-data table and both guid steps run. A stored
                // value that is not a dotted number of two to four parts makes the System.Version
                // constructor throw, and nothing in this method catches it.
                if (new System.Version(databasevsersion) < new System.Version(Version20170517))
                {
                    // This call does not check that DRARELOR_BILL exists in the main database. If
                    // the table is absent, the column check reports the column as missing, the
                    // ALTER fails, and the run stops with the message below.
                    if (!AddOrderTypeColumn())
                    {
                        return "自动升级失败，请卸载中天重新安装。";
                    }
                }
                if (new System.Version(databasevsersion) < new System.Version(Version20170519))
                {
                    if (!AddBackupOrderTypeColumn())
                    {
                        return "自动升级失败，请卸载中天重新安装。";
                    }
                }
                if (new System.Version(databasevsersion) < new System.Version(Version20170731))
                {
                    if (!CreatePictureDataTable())
                    {
                        return "自动升级失败，请卸载中天重新安装2。";
                    }
                }
                if (new System.Version(databasevsersion) < new System.Version(Version20170823))
                {
                    // Here the backup columns are added before the main ones, the reverse of the
                    // no-version branch. The two steps are independent, and the distinct messages
                    // tell which database failed.
                    if (!AddBackupGuidColumns())
                    {
                        return "自动升级0823版本失败，请卸载中天重新安装。";
                    }
                    if (!AddGuidColumns())
                    {
                        return "自动升级0824版本失败，请卸载中天重新安装。";
                    }
                }
                #endregion
            }
            // This line is reached only when no step returned early, and it writes Version20170731
            // under the same key that GetDatabaseVersion reads. On the next start, a stored
            // "7.2017.07.31" still compares below Version20170823, so both guid steps are entered
            // again and skip themselves once both columns exist.
            new BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName).SetParameter(BaseParameterEntity.TableName, "System", "DBVersion", "Synchronous", Version20170731);
            // An empty string is the success result; any non-empty result is a failure message.
            return string.Empty;
        }
        /// <summary>
        /// Probes the main bill database by selecting from the table with a condition no row can
        /// meet. The statement returns nothing when the table exists and throws when it does not.
        /// Any exception, including one from a locked or unreadable file, is therefore logged and
        /// reported as false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ///<summary>
        ///判断运单数据库中表是否存在
        ///</summary>
        ///<param name="tableName">表名</param>
        ///<returns>判断结果，false未存在 true存在</returns>
        public static bool TableExists(object tableName)
        {
            BaseDbHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            try
            {
                //表是否存在的检验sql
                string sql = @" SELECT * FROM [{0}] where 1<>1 ";
                // Doubling each ']' keeps a name such as "a]b" inside the quoting brackets as
                // [a]]b].
                sql = string.Format(sql, Convert.ToString(tableName).Replace("]", "]]"));//这里返回表名不能使用，通过@TableName传递，因为使用单引号，如TableName='表名'

                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
        ///<summary>
        ///判断图片数据库中表是否存在
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CopyTableSchema(object tableName)
        {
            // Runs the same probe as TableExists, on the picture-data connection. It changes
            // nothing and only reports whether the table can be selected from. It disposes its
            // helper in finally and does not roll back on error.
            BaseDbHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection);
            try
            {
                //表是否存在的检验sql
                string sql = @" SELECT * FROM [{0}] where 1<>1 ";
                sql = string.Format(sql, Convert.ToString(tableName).Replace("]", "]]"));//这里返回表名不能使用，通过@TableName传递，因为使用单引号，如TableName='表名'

                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return false;
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
        }
        ///<summary>
        ///判断备份数据库中表是否存在
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool RebuildTable(object TableName)
        {
            // Runs the same probe on the backup connection. It changes nothing and only reports
            // whether the backup database has the table.
            BaseDbHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            try
            {
                //表是否存在的检验sql
                string sql = @" SELECT * FROM [{0}] where 1<>1 ";
                sql = string.Format(sql, Convert.ToString(TableName).Replace("]", "]]"));//这里返回表名不能使用，通过@TableName传递，因为使用单引号，如TableName='表名'

                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
        ///<summary>
        ///检查中天运单数据库是否缺少ORDER_TYPE字段，缺少时返回true
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasOrderTypeColumn()
        {
            // Looks up the CREATE text SQLite keeps for DRARELOR_BILL in sqlite_master.
            // ExecuteScalar gives a value only when a matching row exists, so a non-null result
            // means the column is present and the method returns false. If DRARELOR_BILL itself is
            // absent, no row matches and true is returned. If the query throws, false is returned,
            // which AddOrderTypeColumn takes as nothing to add.
            BaseDbHelper dbHelper = null;
            string sql;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // LIKE is a substring match over the whole CREATE text and, in SQLite, ignores ASCII
            // case. Any column or constraint whose name contains ORDER_TYPE therefore counts as
            // present.
            sql = "select * from sqlite_master where name='DRARELOR_BILL' and sql LIKE '%ORDER_TYPE%'";
            try
            {
                dbHelper.BeginTransaction();
                if (dbHelper.ExecuteScalar(sql) != null)
                {
                    dbHelper.CommitTransaction();
                    return false;
                }
                else
                {
                    dbHelper.CommitTransaction();
                    return true;
                }
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
        ///<summary>
        ///检查中天运单备份数据库是否缺少ORDER_TYPE字段，缺少时返回true
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasBackupOrderTypeColumn()
        {
            // Runs the same check against the backup database's DRARELOR_BILL, with the same results
            // for an absent table or a failed query.
            BaseDbHelper dbHelper = null;
            string sql;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            sql = "select * from sqlite_master where name='DRARELOR_BILL' and sql LIKE '%ORDER_TYPE%'";
            try
            {
                dbHelper.BeginTransaction();
                if (dbHelper.ExecuteScalar(sql) != null)
                {
                    dbHelper.CommitTransaction();
                    return false;
                }
                else
                {
                    dbHelper.CommitTransaction();
                    return true;
                }
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
        ///<summary>
        ///检查中天运单数据库是否缺少SEND_GUID，RECEIVE_GUID字段，缺少时返回true
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasGuidColumns()
        {
            // Both LIKE terms must match the same CREATE text for a row to come back. A table that
            // holds only one of the two columns still returns true.
            BaseDbHelper dbHelper = null;
            string sql;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            sql = "select * from sqlite_master where name='DRARELOR_BILL' and sql LIKE '%RECEIVE_GUID%' and sql LIKE '%SEND_GUID%'";
            try
            {
                dbHelper.BeginTransaction();
                if (dbHelper.ExecuteScalar(sql) != null)
                {
                    dbHelper.CommitTransaction();
                    return false;
                }
                else
                {
                    dbHelper.CommitTransaction();
                    return true;
                }
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }

        ///<summary>
        ///检查中天运单备份数据库是否缺少SEND_GUID，RECEIVE_GUID字段，缺少时返回true
        ///</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasBackupGuidColumns()
        {
            // Runs the same two-term check against the backup database. Again, only a table
            // holding both names returns false.
            BaseDbHelper dbHelper = null;
            string sql;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            sql = "select * from sqlite_master where name='DRARELOR_BILL' and sql LIKE '%RECEIVE_GUID%' and sql LIKE '%SEND_GUID%'";
            try
            {
                dbHelper.BeginTransaction();
                if (dbHelper.ExecuteScalar(sql) != null)
                {
                    dbHelper.CommitTransaction();
                    return false;
                }
                else
                {
                    dbHelper.CommitTransaction();
                    return true;
                }
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns true without touching the database when TableExists already finds the table, so
        /// repeated calls are harmless. Otherwise it creates the table in the main bill database
        /// inside a transaction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// 创建图片表
        /// </summary>
        /// <returns></returns>
        public static bool CreatePictureTable()
        {
            if (TableExists("DRARELOR_BILL_PICTURE"))
            {
                return true;
            }

            BaseDbHelper dbHelper = null;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            string sql;
            // BILL_CODE is unique with ON CONFLICT REPLACE, so the table keeps one row per bill
            // code: inserting a second row for the same code deletes the earlier row instead of
            // failing.
            sql = @"CREATE TABLE ""DRARELOR_BILL_PICTURE"" ([ID] VARCHAR2(38), [BILL_CODE] VARCHAR2(20 ) NOT NULL ON CONFLICT REPLACE CONSTRAINT [SingleData] UNIQUE ON CONFLICT REPLACE, [SCAN_DATE] DATE NOT NULL, [RECORD_MAN] VARCHAR2(30) NOT NULL, [RECORD_MAN_CODE] VARCHAR2(20) NOT NULL, [RECORD_SITE] VARCHAR2(30) NOT NULL, [RECORD_SITE_ID] NUMBER(10) NOT NULL, [RECORD_SITE_CODE] VARCHAR2(20) NOT NULL, [PICTURE_PATH] VARCHAR2(100), [DATA_STATE] VARCHAR2(30),  [DATA_STATE_CODE] NUMBER(2));";
            try
            {
                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds the column only when HasOrderTypeColumn reports it missing. An existing column, or
        /// a check that threw, returns true with no change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // 添加中天运单数据库ORDER_TYPE字段
        public static bool AddOrderTypeColumn()
        {
            BaseDbHelper dbHelper = null;
            string sql;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            if (!HasOrderTypeColumn())
            {
                return true;
            }
            // SQLite accepts adding a NOT NULL column only with a non-null default, and every
            // existing row gets ORDER_TYPE 1.
            sql = "ALTER TABLE DRARELOR_BILL ADD [ORDER_TYPE] NUMBER(2) NOT NULL DEFAULT 1";
            try
            {
                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
        /// <summary>
        /// Works the same way as AddOrderTypeColumn, on the backup database and guarded by
        /// HasBackupOrderTypeColumn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // 添加中天运单备份数据库ORDER_TYPE字段
        public static bool AddBackupOrderTypeColumn()
        {
            BaseDbHelper dbHelper = null;
            string sql;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            if (!HasBackupOrderTypeColumn())
            {
                return true;
            }
            sql = "ALTER TABLE DRARELOR_BILL ADD [ORDER_TYPE] NUMBER(2) NOT NULL DEFAULT 1";
            try
            {
                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
        /// <summary>
        /// Creates the table in the picture-data database unless CopyTableSchema already finds it,
        /// so callers may invoke it whether or not they probed first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // 创建图片数据表
        public static bool CreatePictureDataTable()
        {
            if (CopyTableSchema("DRARELOR_BILL_PICTUREDATA"))
            {
                return true;
            }

            BaseDbHelper dbHelper = null;
            string sql;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection);
            // ID is the primary key and BILL_CODE is unique, both with ON CONFLICT REPLACE, so an
            // insert that repeats either an ID or a bill code replaces the existing row. SCAN_DATE
            // defaults to the local time of the insert. The text holds two statements, the table
            // and a unique index on BILL_CODE, passed in one ExecuteNonQuery call.
            sql = @"CREATE TABLE [DRARELOR_BILL_PICTUREDATA] (
                                                                        [ID] INTEGER(10) NOT NULL, 
                                                                        [BILL_CODE] VARCHAR2(20) NOT NULL ON CONFLICT REPLACE CONSTRAINT [BILL_CODE_C] UNIQUE ON CONFLICT REPLACE, 
                                                                        [RECORD_MAN] VARCHAR2(20) NOT NULL, 
                                                                        [RECORD_SITE_ID] NUMBER(10), 
                                                                        [RECORD_MAN_CODE] VARCHAR2(20), 
                                                                        [SCAN_DATE] DATE DEFAULT (datetime('now','localtime')), 
                                                                        [PICTURE_PATH] VARCHAR2(100) NOT NULL, 
                                                                        [SEND_SITE] VARCHAR2(30), 
                                                                        [SEND_MAN] VARCHAR2(30), 
                                                                        [SEND_PHONE] VARCHAR2(50), 
                                                                        [SEND_ADDRESS] VARCHAR2(200), 
                                                                        [SEND_PROVINCE] VARCHAR2(30), 
                                                                        [SEND_CITY] VARCHAR2(50), 
                                                                        [SEND_COUNTY] VARCHAR2(30), 
                                                                        [LOAD_DEPARTURE] VARCHAR2(100), 
                                                                        [SEND_REMARK] VARCHAR2(100), 
                                                                        [RECEIVE_MAN] VARCHAR2(30), 
                                                                        [RECEIVE_PHONE] VARCHAR2(50), 
                                                                        [RECEIVE_ADDRESS] VARCHAR2(200), 
                                                                        [RECEIVE_PROVINCE] VARCHAR2(20), 
                                                                        [RECEIVE_CITY] VARCHAR2(50), 
                                                                        [RECEIVE_COUNTY] VARCHAR2(30), 
                                                                        [LOAD_DESTINATION] VARCHAR2(100), 
                                                                        [RECEIVE_REMARK] VARCHAR2(100), 
                                                                        [MODIFY_SEND_SITE] VARCHAR2(30), 
                                                                        [MODIFY_SEND_MAN] VARCHAR2(30), 
                                                                        [MODIFY_SEND_PHONE] VARCHAR2(50), 
                                                                        [MODIFY_SEND_ADDRESS] VARCHAR2(200), 
                                                                        [MODIFY_SEND_PROVINCE] VARCHAR2(30), 
                                                                        [MODIFY_SEND_CITY] VARCHAR2(50), 
                                                                        [MODIFY_SEND_COUNTY] VARCHAR2(30), 
                                                                        [MODIFY_LOAD_DEPARTURE] VARCHAR2(100), 
                                                                        [MODIFY_SEND_REMARK] VARCHAR2(100), 
                                                                        [MODIFY_RECEIVE_MAN] VARCHAR2(30), 
                                                                        [MODIFY_RECEIVE_PHONE] VARCHAR2(50), 
                                                                        [MODIFY_RECEIVE_ADDRESS] VARCHAR2(200), 
                                                                        [MODIFY_RECEIVE_PROVINCE] VARCHAR2(20), 
                                                                        [MODIFY_RECEIVE_CITY] VARCHAR2(50), 
                                                                        [MODIFY_RECEIVE_COUNTY] VARCHAR2(30), 
                                                                        [MODIFY_LOAD_DESTINATION] VARCHAR2(100), 
                                                                        [MODIFY_RECEIVE_REMARK] VARCHAR2(100), 
                                                                        [CREATESITEID] NUMBER(10), 
                                                                        [CREATESITE] VARCHAR2(30), 
                                                                        [CREATEUSERNAMEID] NUMBER(10), 
                                                                        [CREATEUSERNAME] VARCHAR2(30), 
                                                                        [CREATEON] DATE DEFAULT (datetime('now','localtime')), 
                                                                        [MODIFIEDSITEID] NUMBER(10), 
                                                                        [MODIFIEDSITE] VARCHAR2(30), 
                                                                        [MODIFIEDUSERNAMEID] NUMBER(10), 
                                                                        [MODIFIEDUSERNAME] VARCHAR2(30), 
                                                                        [MODIFIEDON] DATE DEFAULT (datetime('now','localtime')), 
                                                                        [WRITEPRINT] NUMBER(1) NOT NULL DEFAULT 1, 
                                                                        [DATA_STATE] VARCHAR2(20), 
                                                                        [DATA_STATE_CODE] VARCHAR2(20), 
                                                                        CONSTRAINT [sqlite_autoindex_DRARELOR_BILL_PICTUREDATA_2] PRIMARY KEY ([ID]) ON CONFLICT REPLACE
                                                                    );
                                                                    CREATE UNIQUE INDEX [BILL_CODE] ON [DRARELOR_BILL_PICTUREDATA] ([BILL_CODE]);";


            try
            {
                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
        /// <summary>
        /// Adds RECEIVE_GUID and SEND_GUID to the main DRARELOR_BILL when HasGuidColumns reports
        /// either one missing. Both ALTERs share one transaction, so if the second fails, the
        /// rollback also undoes the first. Example: with only SEND_GUID present, the check reports
        /// missing and the RECEIVE_GUID add succeeds. The SEND_GUID add then fails as a duplicate
        /// column, the whole change is rolled back, and false is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // 添加中天运单数据库SEND_GUID，RECEIVE_GUID字段
        public static bool AddGuidColumns()
        {
            BaseDbHelper dbHelper = null;
            string sql;
            string sql2;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            if (!HasGuidColumns())
            {
                return true;
            }
            // No default is given, so existing rows hold NULL in both new columns.
            sql = "ALTER TABLE DRARELOR_BILL ADD RECEIVE_GUID VARCHAR2(50)";
            sql2 = "ALTER TABLE DRARELOR_BILL ADD SEND_GUID VARCHAR2(50)";
            try
            {
                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.ExecuteNonQuery(sql2);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
        /// <summary>
        /// Makes the same two-column change on the backup database, guarded by
        /// HasBackupGuidColumns. It gives the same all-or-nothing result when one of the columns
        /// already exists.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        // 添加中天运单备份数据库SEND_GUID，RECEIVE_GUID字段
        public static bool AddBackupGuidColumns()
        {
            BaseDbHelper dbHelper = null;
            string sql;
            string sql2;
            dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            if (!HasBackupGuidColumns())
            {
                return true;
            }
            sql = "ALTER TABLE DRARELOR_BILL ADD RECEIVE_GUID VARCHAR2(50)";
            sql2 = "ALTER TABLE DRARELOR_BILL ADD SEND_GUID VARCHAR2(50)";
            try
            {
                dbHelper.BeginTransaction();
                dbHelper.ExecuteNonQuery(sql);
                dbHelper.ExecuteNonQuery(sql2);
                dbHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                dbHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }
    }
}
