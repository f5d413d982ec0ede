/*
 * Upgrades the branch client's local SQLite databases one schema step at a time, each public
 * static method being one step that returns true on success and false after logging an exception.
 * Every step builds a connection string by putting Application.StartupPath in place of the
 * {StartupPath} token, gets an IDbHelper from DbHelperFactory, and runs its DDL or DML statements
 * in order. It then stores the step's version string through BaseParameterManager. That last write
 * happens only after every earlier statement in the step has succeeded. A failing step therefore
 * returns false and leaves the stored version unchanged. The helpers are released in finally
 * blocks on both paths.
 */
using System;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 用户网点中心的数据库更新
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 20151108更新程序
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20151108()
        {
            // Two separate strings are kept because this step touches two database files: the
            // backup database for the new tables and the user-center database for the version
            // record.
            string strConnection = string.Empty;
            string strConnBackUp = string.Empty;

            // FailIfMissing=false lets the SQLite provider create the database file when it does
            // not exist yet, so the CREATE TABLE statements below can run against a fresh install.
            strConnection = "Data Source={StartupPath}/DataBase/DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
            //更改链接字符串
            if (strConnection.Contains("{StartupPath}"))
            {
                // Resolves the token to the folder holding the running executable, so the database
                // is found under its DataBase subfolder wherever the client is installed.
                strConnection = strConnection.Replace("{StartupPath}", Application.StartupPath);
            }

            // All statements in the region below run through this one helper, so they go to the
            // backup database only.
            IDbHelper dbHelperBackUp = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnection);

            #region drarelor_bill
            try
            {
                // SQLite maps the declared types by affinity: VARCHAR2 columns get TEXT affinity,
                // while NUMBER and DATE get NUMERIC. Declared lengths such as (20) are not
                // enforced. The table has no primary key, so duplicate BILL_CODE rows are allowed.
                // The text after -- on the UPLOADSTATE line is an SQL line comment, and SQLite
                // reads the single-quoted 'ISCOD' as the name of the last column. If the table
                // already exists, SQLite rejects the statement and the catch below returns false.
                dbHelperBackUp.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL] (
                                        [BILL_CODE] VARCHAR2(20 ) NOT NULL, 
                                        [LOAD_DEPARTURE] VARCHAR2(100 ), 
                                        [SEND_DATE] DATE NOT NULL, 
                                        [SEND_SITE] VARCHAR2(30 ) NOT NULL, 
                                        [SEND_SITE_ID] NUMBER(10,0 ) NOT NULL, 
                                        [SEND_PROVINCE] VARCHAR2(30 ) NOT NULL, 
                                        [SEND_PROVI_ID] NUMBER(10,0 ) NOT NULL,
                                        [SEND_CITY] VARCHAR2(50 ) NOT NULL, 
                                        [SEND_CITY_ID] NUMBER(10,0 ) NOT NULL,
                                        [SEND_COUNTY] VARCHAR2(30 ) NOT NULL, 
                                        [SEND_COU_ID] NUMBER(10,0 ) NOT NULL,
                                        [SEND_MAN] VARCHAR2(30 ) NOT NULL, 
                                        [SEND_PHONE] VARCHAR2(20 ) NOT NULL, 
                                        [SEND_ADDRESS] VARCHAR2(200 ) NOT NULL, 
                                        [LOAD_DESTINATION] VARCHAR2(100 ) NOT NULL, 
                                        [DISPATCH_DATE] DATE, 
                                        [DISPATCH_SITE] VARCHAR2(30 ), 
                                        [DISPATCH_SITE_ID] NUMBER(10,0), 
                                        [RECEIVE_PROVINCE] VARCHAR2(30 ) NOT NULL, 
                                        [RECEIVE_PROVI_ID] NUMBER(10,0 ) NOT NULL,
                                        [RECEIVE_CITY] VARCHAR2(50 ) NOT NULL, 
                                        [RECEIVE_CITY_ID] NUMBER(10,0 ) NOT NULL,
                                        [RECEIVE_COUNTY] VARCHAR2(30 ) NOT NULL, 
                                        [RECEIVE_COU_ID] NUMBER(10,0 ) NOT NULL,
                                        [RECEIVE_MAN] VARCHAR2(30 ) NOT NULL, 
                                        [RECEIVE_PHONE] VARCHAR2(20 ) NOT NULL, 
                                        [RECEIVE_ADDRESS] VARCHAR2(200 ) NOT NULL, 
                                        [TOPAYMENT] NUMBER(10,2), 
                                        [GOODS_PAYMENT] NUMBER(10,2), 
                                        [GOODS_NAME] VARCHAR2(30 ), 
                                        [CLASS_TYPE] VARCHAR2(30 ), 
                                        [FEE_WEIGHT] NUMBER(10,2) DEFAULT 0, 
                                        [TRAN_FEE] NUMBER(10,2) DEFAULT 0, 
                                        [BL_STORE_PRICE] NUMBER(1,0) DEFAULT 0, 
                                        [STORE_PRICE] NUMBER(10,2) DEFAULT 0, 
                                        [PAYMENT_TYPE] VARCHAR2(30 ) DEFAULT ('现金'), 
                                        [BL_RETURN_BILL] NUMBER(1,0) DEFAULT 0, 
                                        [RETURN_BILL_CODE] VARCHAR2(20 ), 
                                        [BL_RETU_BILL_SIGN] NUMBER(1,0) DEFAULT 0, 
                                        [SIGN_DATE] DATE, 
                                        [BL_SIGN] NUMBER(1,0) DEFAULT 0, 
                                        [TAKE_MAN_CODE] VARCHAR2(20 ), 
                                        [TAKE_MAN] VARCHAR2(30 ), 
                                        [DISP_MAN] VARCHAR2(30 ), 
                                        [DISP_MAN_CODE] VARCHAR2(20 ), 
                                        [BL_MESSAGE] NUMBER(1,0) DEFAULT 0, 
                                        [BL_MECHAT] NUMBER(1,0) DEFAULT 0, 
                                        [BL_EMAIL] NUMBER(1,0) DEFAULT 0, 
                                        [BL_QQ] NUMBER(1,0) DEFAULT 0, 
                                        [BL_BACK] NUMBER(1,0) DEFAULT 0, 
                                        [INER_NUM] NUMBER(8,0) DEFAULT 0,
                                        [CUSTOMER] VARCHAR2(30 ), 
                                        [REMARK] VARCHAR2(100 ), 
                                        [CREATEUSERNAME] VARCHAR2(30 ) NOT NULL, 
                                        [CREATEUSERNAMEID] NUMBER(10,0 ) NOT NULL,
                                        [CREATESITE] VARCHAR2(30 ) NOT NULL, 
                                        [CREATESITEID] NUMBER(10,0 ) NOT NULL,
                                        [CREATEON] DATE NOT NULL, 
                                        [MODIFIEDUSERNAME] VARCHAR2(30), 
                                        [MODIFIEDUSERNAMEID] NUMBER(10,0),
                                        [MODIFIEDSITE] VARCHAR2(30 ), 
                                        [MODIFIEDSITEID] NUMBER(10,0),
                                        [MODIFIEDON] DATE, 
                                        [MODIFYSOURCE] VARCHAR2(30 ),
                                        [UPLOADSTATE]  VARCHAR2(100 ),--上传状态返回值
                                        [UPLOADDATE] DATE, 'ISCOD' INT DEFAULT 0);
                                    ");

                // Runs only if the waybill table was created. Its ID column is an autoincrementing
                // integer key, so rows are told apart by ID and several rows may share one
                // BILL_CODE. The three type columns default to the text '0' when an insert leaves
                // them out.
                dbHelperBackUp.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL_MESSAGE] (
                                            [ID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, 
                                            [BILL_CODE] VARCHAR2(20 ), 
                                            [SEND_SIGN_TYPE] VARCHAR2(20 ) DEFAULT ('0'), 
                                            [DISP_RECEIVE_TYPE] VARCHAR2(20 ) DEFAULT ('0'), 
                                            [DISP_DISPA_TYPE] VARCHAR2(20 ) DEFAULT ('0'), 
                                            [CREATEUSERNAME] VARCHAR2(30 ) NOT NULL, 
                                            [CREATESITE] VARCHAR2(30 ) NOT NULL, 
                                            [CREATEON] DATE NOT NULL, 
                                            [MODIFIEDUSERNAME] VARCHAR2(30 ), 
                                            [MODIFIEDSITE] VARCHAR2(30 ), 
                                            [MODIFIEDON] DATE);
                                        ");

                // The backup helper is finished with here, before the second database is opened,
                // so the two files are never held by this method at the same time.
                dbHelperBackUp.Dispose();
                dbHelperBackUp.Close();
            }
            catch (Exception ex)
            {
                // An exception from either CREATE TABLE lands here. The method then returns before
                // the version is written, so the stored version stays at its previous value.
                Log.WriteLog(typeof(Synchronous), ex);
                return false;
            }
            finally
            {
                // Runs on both the success and the failure path, so the backup helper is disposed
                // even when a statement throws.
                if (dbHelperBackUp != null)
                {
                    dbHelperBackUp.Dispose();
                }
            }
            #endregion drarelor_bill

            // The version record lives in the user-center database, not in the backup database
            // that received the tables.
            strConnBackUp = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";

            //更改链接字符串
            if (strConnBackUp.Contains("{StartupPath}"))
            {
                strConnBackUp = strConnBackUp.Replace("{StartupPath}", Application.StartupPath);
            }

            // A second, independent helper. Its only job in this step is to write the version
            // parameter.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnBackUp);

            try
            {
                // The manager is built on the same helper, so the parameter it writes goes into
                // the user-center database. The current user comes from BaseSystemInfo.UserInfo.
                BaseParameterManager bpm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // Stores this step's version string under the User / DBVersion / Synchronous keys.
                // This runs only after both backup tables were created without an exception.
                bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2015.11.08");

                dbHelper.Dispose();
                dbHelper.Close();
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(Synchronous), ex);
                return false;
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }

            // Reached only when both the table creation and the version write completed without
            // throwing.
            return true;
        }

        /// <summary>
        /// 20151124更新程序
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20151124()
        {
            #region user center 更新版本
            //更改连接字符串
            string strConnUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
            // The literal always contains the token, so the path is always rewritten to the
            // startup folder.
            if (strConnUserCenter.Contains("{StartupPath}"))
            {
                strConnUserCenter = strConnUserCenter.Replace("{StartupPath}", Application.StartupPath);
            }

            // Every statement in this step, including the version write, goes to the user-center
            // database through this one helper.
            IDbHelper dbUserCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnUserCenter);
            try
            {
                // The table has a single-column key on Id. If the table already exists, SQLite
                // rejects the CREATE, the exception is logged, and the step returns false before
                // the BASEAREA change and before the version write.
                dbUserCenter.ExecuteNonQuery(@"CREATE TABLE [ItemsDrarelorCurrencyTransfer] (
                                                [Id] decimal(22,0) NOT NULL,
                                                [ItemCode] TEXT(20) NULL,
                                                [ItemName] TEXT(30) NOT NULL,
                                                [ItemValue] TEXT(20) NULL,
                                                [Enabled] INTEGER NOT NULL,
                                                [DeletionStateCode] INTEGER NULL,
                                                [SortCode] decimal(22,0) NULL,
                                                [Description] TEXT(800) NULL,
                                                [ModifiedOn] date NULL,
                                                PRIMARY KEY ([Id]) )");
                // In SQLite, adding a column with a DEFAULT gives existing rows that default, so
                // every BASEAREA row already present reads 1 in Statistics afterwards. The
                // single-quoted name is taken as the column name.
                dbUserCenter.ExecuteNonQuery("ALTER TABLE BASEAREA ADD 'Statistics' INT DEFAULT 1;");

                // Reached only after both schema statements succeed, so the version is never
                // recorded for a half-applied step.
                BaseParameterManager bpm = new BaseParameterManager(dbUserCenter, BaseSystemInfo.UserInfo);
                bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2015.11.24");

                dbUserCenter.Dispose();
                dbUserCenter.Close();

            }
            catch (Exception ex)
            {
                // Logs through the shared Log class and reports failure to the caller. The finally
                // block below still disposes the helper.
                Log.WriteLog(typeof(Synchronous), ex);
                return false;
            }
            finally
            {
                if (dbUserCenter != null)
                {
                    dbUserCenter.Dispose();
                }
            }
            #endregion user center 更新版本

            // True means the currency table, the BASEAREA column and the version write all
            // succeeded.
            return true;
        }

        //20151228
        public static bool Upgrade20151228()
        {
            //更改链接字符串
            string strConnection = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
            // Same startup-path substitution as the other steps. The target is again the
            // user-center database.
            if (strConnection.Contains("{StartupPath}"))
            {
                strConnection = strConnection.Replace("{StartupPath}", Application.StartupPath);
            }

            // All four statements and the version write share this helper and therefore this
            // database.
            IDbHelper dbUserCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnection);
            try
            {
                // Dropping discards every row in the table, so the table is empty after the
                // rebuild. If the table is missing, IF EXISTS lets the drop pass and the later
                // statements still run.
                dbUserCenter.ExecuteNonQuery("DROP TABLE IF EXISTS [ItemsDrarelorCurrencyTransfer];");
                // Recreated with the same columns, but the key now carries ON CONFLICT REPLACE. In
                // SQLite this means an insert whose Id already exists deletes the old row and
                // stores the new one, instead of failing.
                dbUserCenter.ExecuteNonQuery(@"CREATE TABLE [ItemsDrarelorCurrencyTransfer] (
                                               [Id] decimal(22,0) NOT NULL, 
                                               [ItemCode] TEXT(20), 
                                               [ItemName] TEXT(30) NOT NULL, 
                                               [ItemValue] TEXT(20), 
                                               [Enabled] INTEGER NOT NULL, 
                                               [DeletionStateCode] INTEGER, 
                                               [SortCode] decimal(22,0), 
                                               [Description] TEXT(800), 
                                               [ModifiedOn] date, 
                                               CONSTRAINT [] PRIMARY KEY ([Id]) ON CONFLICT REPLACE);");
                // Removes the stored SYSTEMPARAMETER row whose PARAMETERID equals the table name.
                // If no such row exists, the delete affects zero rows and does not throw.
                dbUserCenter.ExecuteNonQuery("DELETE FROM  [SYSTEMPARAMETER] WHERE [PARAMETERID] = 'ItemsDrarelorCurrencyTransfer';");
                // Existing BASEUSER rows get NULL in the new COMPANYCode column, because no
                // default is given. If COMPANYCode already exists, SQLite rejects the statement
                // with a duplicate column error, which is passed over; any other error goes on to
                // the catch block.
                try
                {
                    dbUserCenter.ExecuteNonQuery("alter table BASEUSER add COMPANYCode VARCHAR2(50)");
                }
                catch (Exception alterError)
                {
                    if (alterError.Message.IndexOf("duplicate column", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        throw;
                    }
                }

                BaseParameterManager bpm = new BaseParameterManager(dbUserCenter, BaseSystemInfo.UserInfo);
                // The version is written last, after the drop, rebuild, delete and column addition
                // have all succeeded.
                bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2015.12.28");

                dbUserCenter.Dispose();
                dbUserCenter.Close();

            }
            catch (Exception ex)
            {
                // Any of the four statements failing lands here. Statements that ran before the
                // failure are not rolled back, because no transaction wraps them.
                Log.WriteLog(typeof(Synchronous), ex);
                return false;
            }
            finally
            {
                if (dbUserCenter != null)
                {
                    dbUserCenter.Dispose();
                }
            }

            return true;
        }

        //20160118升级版本
        public static bool Upgrade20160118()
        {
            //更改链接字符串
            string strConnection = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
            if (strConnection.Contains("{StartupPath}"))
            {
                strConnection = strConnection.Replace("{StartupPath}", Application.StartupPath);
            }

            // The outer helper stays open while the two nested blocks below open helpers on the
            // scan and backup databases. The version write at the end uses this outer helper.
            IDbHelper dbUserCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnection);
            try
            {
                // The string key ID carries ON CONFLICT REPLACE, so writing a row whose ID already
                // exists replaces that row. STATUS defaults to 0 when an insert leaves it out.
                // This table goes into the user-center database.
                dbUserCenter.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_WANTED_BILL] (
                                              [ID] NVARCHAR2(38), 
                                              [BILL_CODE] NVARCHAR2(20) NOT NULL, 
                                              [CREATE_DATE] DATE NOT NULL DEFAULT (datetime('now','localtime')), 
                                              [SEND_CODE] VARCHAR2(20), 
                                              [SEND_NAME] VARCHAR2(64), 
                                              [SEND_ID] VARCHAR2(20), 
                                              [STATUS] NUMBER(2,0) NOT NULL DEFAULT 0, 
                                              CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");

                #region 升级ScanCenter的SqliteDb
                {
                    // The braces give this block its own connectionString and helper variables, so
                    // the backup block below can reuse the same names.
                    string connectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.Scan.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                    //更改链接字符串
                    if (connectionString.Contains("{StartupPath}"))
                    {
                        connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
                    }

                    // This helper targets the scan database and is independent of the outer
                    // user-center helper.
                    IDbHelper dbHelperScanCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
                    try
                    {
                        // BILL_CODE is the primary key with ON CONFLICT REPLACE, so the scan
                        // database keeps one row per bill. A later insert for the same bill code
                        // replaces the earlier row.
                        dbHelperScanCenter.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_SCAN_RETURN] (
                                                      [BILL_CODE] VARCHAR2(20) NOT NULL ON CONFLICT REPLACE, 
                                                      [SCAN_MAN_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE_ID] NUMBER(10,0) NOT NULL, 
                                                      [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                                      [SCAN_DATE] DATE NOT NULL, 
                                                      CONSTRAINT [sqlite_autoindex_DRARELOR_SCAN_RETURN_1] PRIMARY KEY ([BILL_CODE]) ON CONFLICT REPLACE);");

                        dbHelperScanCenter.Dispose();
                        dbHelperScanCenter.Close();
                    }
                    catch (Exception ex)
                    {
                        // Returning from inside the outer try still runs this finally block and
                        // then the outer finally block. Both helpers are disposed, and the version
                        // write below never runs.
                        Log.WriteLog(typeof(Synchronous), ex);
                        return false;
                    }
                    finally
                    {
                        if (dbHelperScanCenter != null)
                        {
                            dbHelperScanCenter.Dispose();
                        }
                    }
                }
                #endregion

                #region 升级Backup的SqliteDb
                {
                    // Second nested block, with its own variables. It points at the backup
                    // database.
                    string connectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                    //更改链接字符串
                    if (connectionString.Contains("{StartupPath}"))
                    {
                        connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
                    }

                    IDbHelper dbHelperBackup = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
                    try
                    {
                        // Same columns as the scan-database table, but with no key or conflict
                        // clause. The backup copy therefore accepts several rows for one bill
                        // code.
                        dbHelperBackup.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_SCAN_RETURN] (
                                                      [BILL_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE_ID] NUMBER(10,0) NOT NULL, 
                                                      [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                                      [SCAN_DATE] DATE NOT NULL);");

                        dbHelperBackup.Dispose();
                        dbHelperBackup.Close();
                    }
                    catch (Exception ex)
                    {
                        Log.WriteLog(typeof(Synchronous), ex);
                        return false;
                    }
                    finally
                    {
                        if (dbHelperBackup != null)
                        {
                            dbHelperBackup.Dispose();
                        }
                    }
                }
                #endregion
                // Reached only after the user-center, scan and backup tables all exist. A failure
                // in any of them returns false before this point.
                BaseParameterManager bpm = new BaseParameterManager(dbUserCenter, BaseSystemInfo.UserInfo);
                bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2016.01.18");

                dbUserCenter.Dispose();
                dbUserCenter.Close();

            }
            catch (Exception ex)
            {
                // Catches failures from the user-center CREATE or from the version write. Failures
                // in the nested blocks were already logged and returned by their own catch blocks.
                Log.WriteLog(typeof(Synchronous), ex);
                return false;
            }
            finally
            {
                if (dbUserCenter != null)
                {
                    dbUserCenter.Dispose();
                }
            }
            // True only when all three databases have their new table and the version was
            // stored.
            return true;
        }

        /// <summary>
        /// Unlike the other steps, the connection string comes directly from
        /// ScanHelper.ScanSqlitePath instead of a literal with a {StartupPath} token. The version
        /// parameter is therefore written to that database as well.
        /// </summary>
        public static bool Upgrade20160527()
        {
            // The new table and the version record both go through this one helper.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ScanHelper.ScanSqlitePath);
            try
            {
                // The composite key on BILL_CODE and PIC_TYPE allows one row per bill for each
                // picture type. A second insert with the same pair fails, because no conflict
                // clause is given. BL_STATUS and PIC_TYPE are required integers, while the
                // sending-site and province columns may be NULL.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_ORDER_THIRD_BILL] 
                                            (
                                                [BILL_CODE] TEXT(40) NOT NULL,
                                                [PIC_TYPE] INTEGER NOT NULL,
                                                [BL_STATUS] INTEGER NOT NULL,
                                                [UPLOAD_ON] date NULL,
                                                [BILL_TYPE] INTEGER NULL,
                                                [SPEED_LEVEL] INTEGER NULL,
                                                [SEND_SITE] TEXT(40) NULL,
                                                [SEND_SITE_ID] INTEGER NULL,
                                                [SEND_PROVINCE] TEXT(40) NULL,
                                                [SEND_PROVINCE_ID] INTEGER NULL,
                                                [CREATE_ON] date NOT NULL,
                                                [CREATE_USER_ID] TEXT(40) NULL,
                                                [CREATE_BY] TEXT(40) NULL,
                                                [MODIFY_ON] date NULL,
                                                [MODIFY_USER_ID] TEXT(40) NULL,
                                                [MODIFY_BY] TEXT(40) NULL,
                                                PRIMARY KEY ([BILL_CODE],[PIC_TYPE]) 
                                            )");

                // Written only if the CREATE succeeded. If the table already exists, the CREATE
                // throws and the stored version is left as it was.
                BaseParameterManager bpm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2016.05.27");

                dbHelper.Dispose();
                dbHelper.Close();
            }
            catch (Exception ex)
            {
                // Logs and reports failure. The finally block below disposes the helper on this
                // path as well.
                Log.WriteLog(typeof(Synchronous), ex);
                return false;
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }

            return true;
        }

        public static bool Upgrade20160901()
        {

            //更改链接字符串
            string strConnection = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
            if (strConnection.Contains("{StartupPath}"))
            {
                strConnection = strConnection.Replace("{StartupPath}", Application.StartupPath);
            }

            // Both the row deletion and the version write run against the user-center database
            // through this helper.
            IDbHelper dbUserCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnection);
            try
            {             

                // Deletes at most the BASEAREA row with this exact id. When no row matches, the
                // statement affects nothing and does not throw, so the step still succeeds and
                // records its version.
                dbUserCenter.ExecuteNonQuery("delete from basearea  where id =9920220101");
              
                BaseParameterManager bpm = new BaseParameterManager(dbUserCenter, BaseSystemInfo.UserInfo);
                // Because the delete cannot fail for a missing row, this version write is reached
                // whenever the database opens and the statement runs.
                bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2016.09.01");

                dbUserCenter.Dispose();
                dbUserCenter.Close();

            }
            catch (Exception ex)
            {
                // Reached only when the delete or the version write throws. The version is then
                // not updated.
                Log.WriteLog(typeof(Synchronous), ex);
                return false;
            }
            finally
            {
                if (dbUserCenter != null)
                {
                    dbUserCenter.Dispose();
                }
            }

            // True means the deletion ran and the new version string was stored in the user-center
            // database.
            return true;
        }
    }
}
