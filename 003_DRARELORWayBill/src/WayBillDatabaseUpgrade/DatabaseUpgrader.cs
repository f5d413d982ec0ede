/*
 * Brings the local SQLite stores up to the current schema and records the result as a stored
 * version parameter. UpgradeDatabase reads that parameter through GetDbVersion and picks a path:
 * with no version it probes each table directly, and with a version it runs every step newer than
 * it. Each step is a static method that opens its own SqLiteHelper on one of three connections
 * (main bill, backup, picture data). Each step wraps its statements in a transaction, logs any
 * exception and returns a bool. Schema checks run before each ALTER or CREATE, so a step already
 * applied returns true and repeated runs change nothing.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using DRARELOR.WayBill.Utilities;

namespace WayBillDatabaseUpgrade
{
    /// <summary>
    /// Stateless holder of the upgrade steps; every member is static and shares nothing but the
    /// connection strings from DrarelorDataBaseUtil.
    /// </summary>
    internal sealed class DatabaseUpgrader
    {
        /// <summary>
        /// Thresholds for the version-gated steps, compared as System.Version values
        /// (Major.Minor.Build.Revision), so "7.2017.05.17" becomes 7, 2017, 5, 17 and leading zeros
        /// carry no meaning.
        /// </summary>
        private const string InitialDbVersion = "6.2016.3.31";
        private const string DbVersion20170517 = "7.2017.05.17";
        private const string DbVersion20170519 = "7.2017.05.19";
        private const string DbVersion20170731 = "7.2017.07.31";
        private const string DbVersion20170823 = "7.2017.08.23";

        #region - 自动升级 -
        /// <summary>
        /// Reads the "DBVersion" entry under "System" from the parameter table of the main bill
        /// database. UpgradeDatabase treats a null or empty result as a store that has never been
        /// versioned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDbVersion()
        {
            return (new BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName)).GetParameter(BaseParameterEntity.TableName, "System", "DBVersion", "Synchronous");
        }

        /// <summary>
        /// Returns an empty string on success, or a non-empty message at the first failed step.
        /// Later steps are skipped after a failure and the version parameter is not written. An
        /// unparsable stored version makes new Version throw, and that exception is not caught
        /// here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string UpgradeDatabase()
        {
            string text = GetDbVersion();
            // With no stored version the schema state is unknown, so each object is probed and
            // created or altered only where it is missing.
            if (string.IsNullOrEmpty(text))
            {
                // TableExists is probed first, so CreateBillPictureTable only runs when the main
                // database has no DRARELOR_BILL_PICTURE table.
                if (!TableExists("DRARELOR_BILL_PICTURE") && !CreateBillPictureTable())
                {
                    return "自动升级失败，请卸载中天重新安装。";
                }
                // The columns are only added to DRARELOR_BILL when that table already exists.
                // Otherwise the ALTER statements would fail and the upgrade would report an error.
                if (TableExists("DRARELOR_BILL"))
                {
                    // ORDER_TYPE is added before the GUID columns, and a failure at either step
                    // returns before the backup database is touched.
                    if (!AddOrderTypeColumn())
                    {
                        return "自动升级失败，请卸载中天重新安装。";
                    }
                    if (!AddGuidColumns())
                    {
                        return "自动升级0824数据库版本失败，请卸载中天重新安装。";
                    }
                }
                // CopyTableSchemaToBackup only probes for DRARELOR_BILL in the backup database.
                // Nothing is copied, so the backup columns are added only when the table is
                // already there.
                if (CopyTableSchemaToBackup("DRARELOR_BILL"))
                {
                    if (!AddOrderTypeColumnToBackup())
                    {
                        return "自动升级失败，请卸载中天重新安装。";
                    }
                    if (!AddGuidColumnsToBackup())
                    {
                        return "自动升级0823数据库版本失败，请卸载中天重新安装。";
                    }
                }
                // CopyTableSchema only probes the picture data database. The table is created when
                // that probe fails, and a failure of either step stops the upgrade here.
                if (!CopyTableSchema("DRARELOR_BILL_PICTUREDATA") && !CreatePictureDataTable())
                {
                    return "自动升级失败，请卸载中天重新安装1。";
                }
            }
            else
            {
                // Example: a stored "7.2017.07.31" is below only DbVersion20170823, so only the
                // GUID block runs. A stored "6.2016.3.31" passes the first check and runs every
                // later step.
                Version currentVersion = new Version(text);
                // Each check is an independent "older than" test, so an old store runs every later
                // step in order. The && skips the step entirely when the version is already at or
                // past the threshold.
                if (currentVersion < new Version(InitialDbVersion) && !CreateBillPictureTable())
                {
                    return "自动升级失败，请卸载中天重新安装。";
                }
                if (currentVersion < new Version(DbVersion20170517) && !AddOrderTypeColumn())
                {
                    return "自动升级失败，请卸载中天重新安装。";
                }
                if (currentVersion < new Version(DbVersion20170519) && !AddOrderTypeColumnToBackup())
                {
                    return "自动升级失败，请卸载中天重新安装。";
                }
                if (currentVersion < new Version(DbVersion20170731) && !CreatePictureDataTable())
                {
                    return "自动升级失败，请卸载中天重新安装2。";
                }
                // The backup database gets its GUID columns before the main one, and each failure
                // returns its own message.
                if (currentVersion < new Version(DbVersion20170823))
                {
                    if (!AddGuidColumnsToBackup())
                    {
                        return "自动升级0823版本失败，请卸载中天重新安装。";
                    }
                    if (!AddGuidColumns())
                    {
                        return "自动升级0824版本失败，请卸载中天重新安装。";
                    }
                }
            }
            // Runs only after every selected step succeeded. It writes the DbVersion20170731
            // constant as the stored value, which is the value the next run compares against.
            new BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName).SetParameter(BaseParameterEntity.TableName, "System", "DBVersion", "Synchronous", DbVersion20170731);
            // An empty string is the success signal callers test for.
            return "";
        }

        /// <summary>
        /// Probes the main bill database. A missing table makes the statement throw, so the method
        /// returns false and also writes an exception to the log. The table name is formatted
        /// straight into the SQL text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool TableExists(object tableName)
        {
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            try
            {
                // The condition 1<>1 matches no rows, so the statement only succeeds if the table
                // can be resolved, and no data is read.
                string sqlString = string.Format(" SELECT * FROM {0} where 1<>1 ", tableName);
                sqLiteHelper.BeginTransaction();
                sqLiteHelper.ExecuteNonQuery(sqlString);
                sqLiteHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                // Rolls back the transaction opened before the failing statement, then logs; a
                // missing table is reported only through this false result.
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                bool result = false;
                return result;
            }
        }

        /// <summary>
        /// Despite its name, this runs the same zero-row probe as TableExists against the picture
        /// data database and copies nothing. The using block disposes the helper on both paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CopyTableSchema(object tableName)
        {
            using (SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection))
            {
                try
                {
                    string sqlString = string.Format(" SELECT * FROM {0} where 1<>1 ", tableName);
                    sqLiteHelper.BeginTransaction();
                    sqLiteHelper.ExecuteNonQuery(sqlString);
                    sqLiteHelper.CommitTransaction();
                    return true;
                }
                catch (Exception ex)
                {
                    // This catch logs without calling RollbackTransaction, unlike the other
                    // probes; disposal by the using block is the only cleanup here.
                    LogUtil.WriteException(ex);
                    bool result = false;
                    return result;
                }
            }
        }

        /// <summary>
        /// Same zero-row probe as TableExists, run against the backup connection, with a single
        /// return after the try/catch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CopyTableSchemaToBackup(object tableName)
        {
            bool result;
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            try
            {
                string sqlString = string.Format(" SELECT * FROM {0} where 1<>1 ", tableName);
                sqLiteHelper.BeginTransaction();
                sqLiteHelper.ExecuteNonQuery(sqlString);
                sqLiteHelper.CommitTransaction();
                result = true;
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Looks up the CREATE text of DRARELOR_BILL in sqlite_master. It returns true when no row
        /// matches, meaning the text lacks ORDER_TYPE, which is what AddOrderTypeColumn uses to
        /// decide to add it. It also returns true when the table itself is absent, since no row
        /// matches then either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasOrderTypeColumn()
        {
            bool result;
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // In SQLite, LIKE ignores ASCII case and "_" matches any single character, so this
            // tests the stored schema text rather than the real column list.
            string sqlString = "select * from sqlite_master where name='DRARELOR_BILL' and sql LIKE '%ORDER_TYPE%'";
            try
            {
                sqLiteHelper.BeginTransaction();
                // A null scalar means no matching schema row; both branches commit the read-only
                // transaction before setting the result.
                if (sqLiteHelper.ExecuteScalar(sqlString) == null)
                {
                    sqLiteHelper.CommitTransaction();
                    result = true;
                }
                else
                {
                    sqLiteHelper.CommitTransaction();
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // On any exception the result is false, so AddOrderTypeColumn treats the column as
                // present and returns true without altering.
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same check as HasOrderTypeColumn on the backup connection; true means DRARELOR_BILL's
        /// schema text there does not contain ORDER_TYPE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasOrderTypeColumnInBackup()
        {
            bool result;
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            string sqlString = "select * from sqlite_master where name='DRARELOR_BILL' and sql LIKE '%ORDER_TYPE%'";
            try
            {
                sqLiteHelper.BeginTransaction();
                if (sqLiteHelper.ExecuteScalar(sqlString) == null)
                {
                    sqLiteHelper.CommitTransaction();
                    result = true;
                }
                else
                {
                    sqLiteHelper.CommitTransaction();
                    result = false;
                }
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true unless the CREATE text of DRARELOR_BILL mentions both ReceiveGuid and
        /// SendGuid. If only one is present it still returns true, and AddGuidColumns' first ALTER
        /// may then fail on the duplicate column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasGuidColumns()
        {
            bool result;
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // Both LIKE terms must match in the same schema row for it to count as found.
            string sqlString = "select * from sqlite_master where name='DRARELOR_BILL' and sql LIKE '%ReceiveGuid%' and sql LIKE '%SendGuid%'";
            try
            {
                sqLiteHelper.BeginTransaction();
                if (sqLiteHelper.ExecuteScalar(sqlString) == null)
                {
                    sqLiteHelper.CommitTransaction();
                    result = true;
                }
                else
                {
                    sqLiteHelper.CommitTransaction();
                    result = false;
                }
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Backup-connection twin of HasGuidColumns with the same true-means-not-found result and
        /// false on exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool HasGuidColumnsInBackup()
        {
            bool result;
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            string sqlString = "select * from sqlite_master where name='DRARELOR_BILL' and sql LIKE '%ReceiveGuid%' and sql LIKE '%SendGuid%'";
            try
            {
                sqLiteHelper.BeginTransaction();
                if (sqLiteHelper.ExecuteScalar(sqlString) == null)
                {
                    sqLiteHelper.CommitTransaction();
                    result = true;
                }
                else
                {
                    sqLiteHelper.CommitTransaction();
                    result = false;
                }
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates the picture table in the main bill database and returns true at once if the
        /// probe already finds it. That makes it safe to call from both upgrade paths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CreateBillPictureTable()
        {
            // BILL_CODE carries UNIQUE ON CONFLICT REPLACE, so inserting a second row with the
            // same bill code deletes the earlier row instead of failing.
            string sqlString = "CREATE TABLE \"DRARELOR_BILL_PICTURE\" ([ID] VARCHAR2(38), [BILL_CODE] VARCHAR2(20 ) NOT NULL ON CONFLICT REPLACE CONSTRAINT [SingleData] UNIQUE ON CONFLICT REPLACE, [SCAN_DATE] DATE NOT NULL, [RECORD_MAN] VARCHAR2(30) NOT NULL, [RECORD_MAN_CODE] VARCHAR2(20) NOT NULL, [RECORD_SITE] VARCHAR2(30) NOT NULL, [RECORD_SITE_ID] NUMBER(10) NOT NULL, [RECORD_SITE_CODE] VARCHAR2(20) NOT NULL, [PICTURE_PATH] VARCHAR2(100), [DATA_STATE] VARCHAR2(30),  [DATA_STATE_CODE] NUMBER(2));";
            if (TableExists("DRARELOR_BILL_PICTURE"))
            {
                return true;
            }
            bool result;
            // Reached only when the probe failed, which has already written one logged exception.
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            try
            {
                sqLiteHelper.BeginTransaction();
                sqLiteHelper.ExecuteNonQuery(sqlString);
                sqLiteHelper.CommitTransaction();
                result = true;
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Adds ORDER_TYPE to DRARELOR_BILL in the main database only when HasOrderTypeColumn
        /// reports the schema text lacks it; otherwise it reports success without a change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddOrderTypeColumn()
        {
            if (!HasOrderTypeColumn())
            {
                return true;
            }
            // SQLite refuses to add a NOT NULL column without a non-null default, so DEFAULT 1 is
            // required here, and existing rows read back as 1.
            string sqlString = "ALTER TABLE DRARELOR_BILL ADD [ORDER_TYPE] NUMBER(2) NOT NULL DEFAULT 1";
            bool result;
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            try
            {
                sqLiteHelper.BeginTransaction();
                sqLiteHelper.ExecuteNonQuery(sqlString);
                sqLiteHelper.CommitTransaction();
                result = true;
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Backup-connection counterpart of AddOrderTypeColumn, gated on HasOrderTypeColumnInBackup
        /// with the same statement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddOrderTypeColumnToBackup()
        {
            if (!HasOrderTypeColumnInBackup())
            {
                return true;
            }
            string sqlString = "ALTER TABLE DRARELOR_BILL ADD [ORDER_TYPE] NUMBER(2) NOT NULL DEFAULT 1";
            bool result;
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            try
            {
                sqLiteHelper.BeginTransaction();
                sqLiteHelper.ExecuteNonQuery(sqlString);
                sqLiteHelper.CommitTransaction();
                result = true;
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates the picture data table in its separate database, skipping creation when
        /// CopyTableSchema's probe finds it already there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CreatePictureDataTable()
        {
            // The text holds a CREATE TABLE followed by a CREATE UNIQUE INDEX on BILL_CODE, both
            // sent through one ExecuteNonQuery call. ID and BILL_CODE both use ON CONFLICT
            // REPLACE, so a duplicate on either replaces the existing row.
            string sqlString = "CREATE TABLE [DRARELOR_BILL_PICTUREDATA] (\r\n                                                                        [ID] INTEGER(10) NOT NULL, \r\n                                                                        [BILL_CODE] VARCHAR2(20) NOT NULL ON CONFLICT REPLACE CONSTRAINT [BILL_CODE_C] UNIQUE ON CONFLICT REPLACE, \r\n                                                                        [RECORD_MAN] VARCHAR2(20) NOT NULL, \r\n                                                                        [RECORD_SITE_ID] NUMBER(10), \r\n                                                                        [RECORD_MAN_CODE] VARCHAR2(20), \r\n                                                                        [SCAN_DATE] DATE DEFAULT (datetime('now','localtime')), \r\n                                                                        [PICTURE_PATH] VARCHAR2(100) NOT NULL, \r\n                                                                        [SEND_SITE] VARCHAR2(30), \r\n                                                                        [SEND_MAN] VARCHAR2(30), \r\n                                                                        [SEND_PHONE] VARCHAR2(50), \r\n                                                                        [SEND_ADDRESS] VARCHAR2(200), \r\n                                                                        [SEND_PROVINCE] VARCHAR2(30), \r\n                                                                        [SEND_CITY] VARCHAR2(50), \r\n                                                                        [SEND_COUNTY] VARCHAR2(30), \r\n                                                                        [LOAD_DEPARTURE] VARCHAR2(100), \r\n                                                                        [SEND_REMARK] VARCHAR2(100), \r\n                                                                        [RECEIVE_MAN] VARCHAR2(30), \r\n                                                                        [RECEIVE_PHONE] VARCHAR2(50), \r\n                                                                        [RECEIVE_ADDRESS] VARCHAR2(200), \r\n                                                                        [RECEIVE_PROVINCE] VARCHAR2(20), \r\n                                                                        [RECEIVE_CITY] VARCHAR2(50), \r\n                                                                        [RECEIVE_COUNTY] VARCHAR2(30), \r\n                                                                        [LOAD_DESTINATION] VARCHAR2(100), \r\n                                                                        [RECEIVE_REMARK] VARCHAR2(100), \r\n                                                                        [MODIFY_SEND_SITE] VARCHAR2(30), \r\n                                                                        [MODIFY_SEND_MAN] VARCHAR2(30), \r\n                                                                        [MODIFY_SEND_PHONE] VARCHAR2(50), \r\n                                                                        [MODIFY_SEND_ADDRESS] VARCHAR2(200), \r\n                                                                        [MODIFY_SEND_PROVINCE] VARCHAR2(30), \r\n                                                                        [MODIFY_SEND_CITY] VARCHAR2(50), \r\n                                                                        [MODIFY_SEND_COUNTY] VARCHAR2(30), \r\n                                                                        [MODIFY_LOAD_DEPARTURE] VARCHAR2(100), \r\n                                                                        [MODIFY_SEND_REMARK] VARCHAR2(100), \r\n                                                                        [MODIFY_RECEIVE_MAN] VARCHAR2(30), \r\n                                                                        [MODIFY_RECEIVE_PHONE] VARCHAR2(50), \r\n                                                                        [MODIFY_RECEIVE_ADDRESS] VARCHAR2(200), \r\n                                                                        [MODIFY_RECEIVE_PROVINCE] VARCHAR2(20), \r\n                                                                        [MODIFY_RECEIVE_CITY] VARCHAR2(50), \r\n                                                                        [MODIFY_RECEIVE_COUNTY] VARCHAR2(30), \r\n                                                                        [MODIFY_LOAD_DESTINATION] VARCHAR2(100), \r\n                                                                        [MODIFY_RECEIVE_REMARK] VARCHAR2(100), \r\n                                                                        [CREATESITEID] NUMBER(10), \r\n                                                                        [CREATESITE] VARCHAR2(30), \r\n                                                                        [CREATEUSERNAMEID] NUMBER(10), \r\n                                                                        [CREATEUSERNAME] VARCHAR2(30), \r\n                                                                        [CREATEON] DATE DEFAULT (datetime('now','localtime')), \r\n                                                                        [MODIFIEDSITEID] NUMBER(10), \r\n                                                                        [MODIFIEDSITE] VARCHAR2(30), \r\n                                                                        [MODIFIEDUSERNAMEID] NUMBER(10), \r\n                                                                        [MODIFIEDUSERNAME] VARCHAR2(30), \r\n                                                                        [MODIFIEDON] DATE DEFAULT (datetime('now','localtime')), \r\n                                                                        [WRITEPRINT] NUMBER(1) NOT NULL DEFAULT 1, \r\n                                                                        [DATA_STATE] VARCHAR2(20), \r\n                                                                        [DATA_STATE_CODE] VARCHAR2(20), \r\n                                                                        CONSTRAINT [sqlite_autoindex_DRARELOR_BILL_PICTUREDATA_2] PRIMARY KEY ([ID]) ON CONFLICT REPLACE\r\n                                                                    );\r\n                                                                    CREATE UNIQUE INDEX [BILL_CODE] ON [DRARELOR_BILL_PICTUREDATA] ([BILL_CODE]);";
            if (CopyTableSchema("DRARELOR_BILL_PICTUREDATA"))
            {
                return true;
            }
            bool result;
            // Opened only after the probe failed; the new helper runs the DDL in its own
            // transaction.
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection);
            try
            {
                sqLiteHelper.BeginTransaction();
                sqLiteHelper.ExecuteNonQuery(sqlString);
                sqLiteHelper.CommitTransaction();
                result = true;
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Adds ReceiveGuid and SendGuid to the backup DRARELOR_BILL only when
        /// HasGuidColumnsInBackup reports they are not both in its schema text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddGuidColumnsToBackup()
        {
            if (!HasGuidColumnsInBackup())
            {
                return true;
            }
            string sqlString = "ALTER TABLE DRARELOR_BILL ADD ReceiveGuid VARCHAR2(50)";
            string sqlString2 = "ALTER TABLE DRARELOR_BILL ADD SendGuid VARCHAR2(50)";
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            try
            {
                // Both ALTERs share one transaction, and SQLite DDL is transactional. If the
                // second one fails, the rollback also removes the first column, so the table never
                // keeps just one of the pair.
                sqLiteHelper.BeginTransaction();
                sqLiteHelper.ExecuteNonQuery(sqlString);
                sqLiteHelper.ExecuteNonQuery(sqlString2);
                sqLiteHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// Main-database counterpart of AddGuidColumnsToBackup, gated on HasGuidColumns and adding
        /// both columns in one transaction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool AddGuidColumns()
        {
            if (!HasGuidColumns())
            {
                return true;
            }
            string sqlString = "ALTER TABLE DRARELOR_BILL ADD ReceiveGuid VARCHAR2(50)";
            string sqlString2 = "ALTER TABLE DRARELOR_BILL ADD SendGuid VARCHAR2(50)";
            SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            try
            {
                // As in the backup version, the rollback in the catch undoes both ALTERs together.
                sqLiteHelper.BeginTransaction();
                sqLiteHelper.ExecuteNonQuery(sqlString);
                sqLiteHelper.ExecuteNonQuery(sqlString2);
                sqLiteHelper.CommitTransaction();
                return true;
            }
            catch (Exception ex)
            {
                sqLiteHelper.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
        }


        #endregion
    }
}
