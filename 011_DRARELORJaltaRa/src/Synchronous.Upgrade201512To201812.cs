/*
 * Upgrades several local SQLite databases in steps. Each public static method opens one or more
 * databases through DbHelperFactory, applies a fixed set of schema or data changes, and returns
 * true on success or false after an exception. Most steps can be rerun: a table is dropped first,
 * created with IF NOT EXISTS, or created only when a sqlite_master count is zero, and a column is
 * added only when CheckColumnExist reports it missing. The first four methods write a DBVersion
 * string through BaseParameterManager as their last step, so that value changes only when every
 * earlier step in the method succeeded; the later four change the schema only. The methods share
 * no state and none calls another; each builds its own helper and disposes it before returning.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.Windows.Forms;
using DRARELOR.WayBill.Utilities;
namespace DRARELOR.JaltaRa
{
    public partial class Synchronous
    {

        /// <summary>
        /// 升级 数据库20151228
        /// </summary>
        public static bool Upgrade20151228()
        {
            // {StartupPath} is replaced with the program folder, so the database is opened at
            // <program folder>/DataBase/DRARELOR.UserCenter.db.
            string connString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // FailIfMissing=false in the template lets the SQLite provider create an empty
            // database file when none is at that path, so the open succeeds even when the file is
            // absent.
            connString = connString.Replace("{StartupPath}", Application.StartupPath);
            // The using block disposes the helper on every exit, including the return false inside
            // the catch.
            using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connString))
            {
                // One try covers every step, so the first exception skips all later steps, the
                // version write included, and the method reports false.
                try
                {
                    // IF EXISTS lets this DROP pass when the table is absent, so the new table,
                    // the column and the version below are still written.
                    baseHelper.ExecuteNonQuery("DROP TABLE IF EXISTS [ItemsDrarelorCurrencyTransfer];");
                    // No IF NOT EXISTS is needed because the DROP just before has removed any
                    // older table. PRIMARY KEY with ON CONFLICT REPLACE makes an insert with an
                    // existing Id delete the old row and keep the new one instead of failing;
                    // inserting Id 5 twice leaves one row holding the second values.
                    baseHelper.ExecuteNonQuery(@"CREATE TABLE [ItemsDrarelorCurrencyTransfer] (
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
                    // Removes the SYSTEMPARAMETER rows whose PARAMETERID equals the table's name.
                    // When no row matches, nothing is deleted and no error is raised, so a rerun
                    // passes this step.
                    baseHelper.ExecuteNonQuery("DELETE FROM  [SYSTEMPARAMETER] WHERE [PARAMETERID] = 'ItemsDrarelorCurrencyTransfer';");
                    // SQLite has no "add column if missing", so the column is checked first and a
                    // rerun after this step succeeded skips the add.
                    if (!CheckColumnExist(baseHelper, "BASEUSER", "COMPANYCode"))
                    {
                        // SQLite accepts VARCHAR2 as a type name and gives the column TEXT
                        // affinity because the name contains "CHAR"; rows already in BASEUSER get
                        // NULL in the new column.
                        baseHelper.ExecuteNonQuery("alter table BASEUSER add COMPANYCode VARCHAR2(50)");
                    }
                    // The manager is built on the same helper, so the version goes into the
                    // user-center database on this connection. It comes last so that it is reached
                    // only when every statement above has completed.
                    BaseParameterManager baseParameterManager = new BaseParameterManager(baseHelper, BaseSystemInfo.UserInfo);
                    baseParameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.12.28");
                }
                catch (Exception ex)
                {
                    // The exception is logged and the caller gets false. Because SetParameter is
                    // the last step, the stored version keeps its old value after any failure.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
            // Reached only when the try block ran to its end without an exception.
            return true;
        }


        /// <summary>
        /// 升级 数据库20160118
        /// </summary>
        public static bool Upgrade20160118()
        {
            // Opens the same user-center database as the previous method, through a new helper of
            // its own.
            string connString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connString = connString.Replace("{StartupPath}", Application.StartupPath);
            // This helper stays open while the scan and backup helpers are opened inside its
            // block, so up to three connections are open at the same time.
            using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connString))
            {
                try
                {
                    // IF NOT EXISTS leaves a table that already exists as it is, so a rerun goes
                    // on to the next step.
                    baseHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_WANTED_BILL] (
                                              [ID] NVARCHAR2(38), 
                                              [BILL_CODE] NVARCHAR2(20) NOT NULL, 
                                              [CREATE_DATE] DATE NOT NULL DEFAULT (datetime('now','localtime')), 
                                              [SEND_CODE] VARCHAR2(20), 
                                              [SEND_NAME] VARCHAR2(64), 
                                              [SEND_ID] VARCHAR2(20), 
                                              [STATUS] NUMBER(2,0) NOT NULL DEFAULT 0, 
                                              CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");

                    // The second database, DRARELOR.Scan.db, sits in the same DataBase folder and
                    // uses the same connection options.
                    string connScanString = "Data Source={StartupPath}/DataBase/DRARELOR.Scan.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    connScanString = connScanString.Replace("{StartupPath}", Application.StartupPath);
                    // The helper is created outside the inner try. A failure while opening it
                    // therefore goes to the outer catch, which also logs and returns false.
                    using (IDbHelper baseHelper1 = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connScanString))
                    {
                        // This inner try covers only the scan-database statement. Its catch
                        // returns from the whole method, so the backup database is not touched and
                        // no version is written.
                        try
                        {
                            // BILL_CODE is the primary key with ON CONFLICT REPLACE, so storing a
                            // bill code that is already present replaces the earlier row. Two
                            // inserts for the same code leave one row with the later scan's
                            // values.
                            baseHelper1.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_SCAN_RETURN] (
                                                      [BILL_CODE] VARCHAR2(20) NOT NULL ON CONFLICT REPLACE, 
                                                      [SCAN_MAN_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE_ID] NUMBER(10,0) NOT NULL, 
                                                      [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                                      [SCAN_DATE] DATE NOT NULL, 
                                                      CONSTRAINT [sqlite_autoindex_DRARELOR_SCAN_RETURN_1] PRIMARY KEY ([BILL_CODE]) ON CONFLICT REPLACE);");
                        }
                        catch (Exception ex)
                        {
                            LogUtil.WriteException(ex);
                            // Returning here leaves DRARELOR_WANTED_BILL already created in the
                            // user-center database while the version stays unchanged. A rerun
                            // skips that table and tries this one again.
                            return false;
                        }
                    }

                    // The third database, DRARELOR.Backup.db, is opened only after the scan
                    // database step has succeeded.
                    string connBackupString = "Data Source={StartupPath}/DataBase/DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    connBackupString = connBackupString.Replace("{StartupPath}", Application.StartupPath);
                    using (IDbHelper baseHelper2 = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connBackupString))
                    {
                        try
                        {
                            // Uses the same columns as the scan database's table but has no
                            // primary key or conflict clause, so this copy can keep several rows
                            // with the same BILL_CODE. A column change made in one statement has
                            // to be made in the other for the two tables to stay matched.
                            baseHelper2.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_SCAN_RETURN] (
                                                      [BILL_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE_ID] NUMBER(10,0) NOT NULL, 
                                                      [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                                      [SCAN_DATE] DATE NOT NULL);");
                        }
                        catch (Exception ex)
                        {
                            // A failure here leaves the tables already created in the user-center
                            // and scan databases. On a rerun, IF NOT EXISTS skips those and this
                            // statement is tried again.
                            LogUtil.WriteException(ex);
                            return false;
                        }
                    }
                    // The version is written through the outer user-center helper. It runs only
                    // after all three databases have been handled without error.
                    BaseParameterManager baseParameterManager = new BaseParameterManager(baseHelper, BaseSystemInfo.UserInfo);
                    baseParameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2016.01.18");
                }
                catch (Exception ex)
                {
                    // Catches exceptions from the first CREATE, from opening either inner helper,
                    // and from writing the version.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 升级 数据库20160527
        /// </summary>
        public static bool Upgrade20160527()
        {
            // The connection string comes from DrarelorDataBaseUtil instead of being built from the
            // startup path as in the other methods.
            using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                // The try wraps both the table creation and the version write, so the version is
                // set only when the table was just created.
                try
                {
                    // There is no IF NOT EXISTS, so when the table is already present the
                    // statement throws, the catch returns false, and the version below is not
                    // written. The composite key has no conflict clause, so a repeated pair is
                    // rejected: ("B1",1) and ("B1",2) can both be stored, but a second ("B1",1)
                    // fails.
                    baseHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_ORDER_THIRD_BILL] 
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
                    // The manager uses this helper, so this DBVersion is stored in the database
                    // behind DrarelorBillSqliteConnection and not in the user-center database that
                    // the other methods write to.
                    BaseParameterManager baseParameterManager = new BaseParameterManager(baseHelper, BaseSystemInfo.UserInfo);
                    baseParameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2016.05.27");
                }
                catch (Exception ex)
                {
                    // Logs the exception and reports false; the version stays unchanged.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 升级 数据库20160901
        /// </summary>
        public static bool Upgrade20160901()
        {
            // Opens the user-center database again with the same template and replacement as the
            // first two methods.
            string connString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connString = connString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connString))
            {
                try
                {
                    // Deletes the basearea row with exactly this numeric id. When no row matches,
                    // nothing changes and no error is raised, so a rerun still goes on to write
                    // the version.
                    baseHelper.ExecuteNonQuery("delete from basearea  where id =9920220101");
                    BaseParameterManager baseParameterManager = new BaseParameterManager(baseHelper, BaseSystemInfo.UserInfo);
                    // Reached only when the DELETE did not throw.
                    baseParameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2016.09.01");
                }
                catch (Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 升级 数据库20171025
        /// </summary>
        public static bool Upgrade20171025()
        {
            // Works on a fourth database, DRARELOR.TruckWeight.db, in the same folder.
            string connString = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connString = connString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connString))
            {
                try
                {
                    // Each column is checked on its own. If a run stops after adding some of them,
                    // the next run adds only the ones still missing. ADD COLUMN appends at the end
                    // of the table, and rows already present get NULL.
                    if (!CheckColumnExist(baseHelper, "DRARELOR_TRUCK", "DRIVER"))
                    {
                        baseHelper.ExecuteNonQuery(@"ALTER TABLE DRARELOR_TRUCK ADD COLUMN DRIVER VARCHAR2(30);");
                    }
                    if (!CheckColumnExist(baseHelper, "DRARELOR_TRUCK", "PHONE"))
                    {
                        baseHelper.ExecuteNonQuery(@"ALTER TABLE DRARELOR_TRUCK ADD COLUMN PHONE VARCHAR2(30);");
                    }
                    if (!CheckColumnExist(baseHelper, "DRARELOR_TRUCK", "ADDRESS"))
                    {
                        baseHelper.ExecuteNonQuery(@"ALTER TABLE DRARELOR_TRUCK ADD COLUMN ADDRESS VARCHAR2(30);");
                    }
                    if (!CheckColumnExist(baseHelper, "DRARELOR_TRUCK", "IDENTITY_CARD"))
                    {
                        baseHelper.ExecuteNonQuery(@"ALTER TABLE DRARELOR_TRUCK ADD COLUMN IDENTITY_CARD VARCHAR2(30);");
                    }
                }
                catch (Exception ex)
                {
                    // Columns added before the failure stay in place. This method writes no
                    // DBVersion at all, whether it succeeds or fails.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 升级 数据库20180913
        /// </summary>
        public static bool Upgrade20180913()
        {
            // One try surrounds both databases. Any exception from either one ends the method with
            // false, and the exception object is not kept.
            try
            {
                String strSql = String.Empty;
                // The scan database connection string comes from DrarelorDataBaseUtil rather than
                // from a startup-path template.
                using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorScanSqliteConnection))
                {
                    #region CREATE DRARELOR_SCAN_HASEECOME
                    // Counts the sqlite_master entries of type 'table' with the given name.
                    // string.Format puts the fixed table name inside the quotes, and a count of
                    // zero means the table is absent. This gives the same result as CREATE TABLE
                    // IF NOT EXISTS.
                    strSql = @" SELECT count(1) FROM sqlite_master WHERE type='table' AND name='{0}'; ";
                    strSql = string.Format(strSql, "DRARELOR_SCAN_HASEECOME");
                    // SQLite returns the count as a 64-bit integer, and Convert.ToInt32 narrows
                    // it. Table names are unique, so the count is only 0 or 1.
                    if (Convert.ToInt32(baseHelper.ExecuteScalar(strSql)) == 0)
                    {
                        // Has no primary key, so several rows with the same BILL_CODE can be
                        // stored. REGISTER_DATE takes the local time when an insert leaves it out,
                        // while SCAN_DATE and the other NOT NULL columns without a default must be
                        // supplied.
                        strSql = @"CREATE TABLE [DRARELOR_SCAN_HASEECOME] (
                              [RFID] VARCHAR2(50), 
                              [IS_INSUREVALUEBILL] NUMBER NOT NULL DEFAULT 0, 
                              [ON_INTERNET] NUMBER NOT NULL DEFAULT 0, 
                              [FAST_TYPE_CODE] VARCHAR2(20) NOT NULL, 
                              [GOODS_TYPE_CODE] VARCHAR2(20) NOT NULL, 
                              [CLASS_CODE] VARCHAR2(20) NOT NULL, 
                              [DISPATCH_CODE] VARCHAR2(20) NOT NULL, 
                              [DISPATCH_OR_SEND_MAN_CODE] VARCHAR2(20) NOT NULL, 
                              [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                              [PRE_OR_NEX_STA_CODE] VARCHAR2(20) NOT NULL, 
                              [OTHER_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [PAIJIAN_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [SCAN_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [TRANSFER_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [NET_MANAGE_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [FACT_WEIGHT] DECIMAL(10, 2), 
                              [AGENT_SERIAL] VARCHAR2(30 ), 
                              [AGENT_NAME] VARCHAR2(30 ), 
                              [AGENT_NO] VARCHAR2(30 ), 
                              [TRANSFERE_BILL_CODE] VARCHAR2(30 ), 
                              [REMARK] VARCHAR2(100 ), 
                              [CAR_CODE] VARCHAR2(20 ), 
                              [DATA_FROM] VARCHAR2(3 ), 
                              [PDA_CODE] VARCHAR2(30 ), 
                              [BL_UNTREAD_PIECE_ID] NUMBER(1,0) DEFAULT 0, 
                              [BL_RETURN_BILL_ID] NUMBER(1,0) DEFAULT 0, 
                              [VOLUME_WEIGHT] DECIMAL(10, 2) DEFAULT 0, 
                              [LWH] VARCHAR2(20 ), 
                              [DISPATCH_SITE] VARCHAR2(30 ), 
                              [DISPATCH_ID] NUMBER(10,0) DEFAULT 0, 
                              [CLASS] VARCHAR2(30 ), 
                              [FAST_TYPE] VARCHAR2(30 ), 
                              [GOODS_TYPE] VARCHAR2(30 ), 
                              [WEIGHT] DECIMAL(10, 2) DEFAULT 0, 
                              [PIECE] NUMBER DEFAULT 1, 
                              [CUSTOMER_NAME] VARCHAR2(30 ), 
                              [DISPATCH_OR_SEND_MAN] VARCHAR2(30 ), 
                              [REGISTER_DATE] DATE NOT NULL DEFAULT (datetime('now','localtime')), 
                              [SCAN_DATE] DATE NOT NULL, 
                              [SCAN_PROVINCE_ID] NUMBER(10,0) NOT NULL, 
                              [SCAN_SITE_ID] NUMBER(10,0) NOT NULL, 
                              [SCAN_SITE] VARCHAR2(30 ) NOT NULL, 
                              [SCAN_MAN] VARCHAR2(30 ) NOT NULL, 
                              [SCAN_MAN_CODE] VARCHAR2(20 ) NOT NULL, 
                              [PREP_PROVINCE_ID] NUMBER(10,0), 
                              [PRE_OR_NEX_STA_ID] NUMBER(10,0), 
                              [PRE_OR_NEXT_STATION] VARCHAR2(30 ), 
                              [SCAN_TYPE] VARCHAR2(30 ) NOT NULL, 
                              [OWNER_BAG_NO] VARCHAR2(20 ), 
                              [BILL_CODE] VARCHAR2(20 ) NOT NULL);";
                        baseHelper.ExecuteNonQuery(strSql);
                    }
                    // strSql is reused for the second table's check. Each table is checked and
                    // created independently of the first.
                    strSql = @" SELECT count(1) FROM sqlite_master WHERE type='table' AND name='{0}'; ";
                    strSql = string.Format(strSql, "DRARELOR_SCAN_HASEEREC");
                    if (Convert.ToInt32(baseHelper.ExecuteScalar(strSql)) == 0)
                    {
                        // SQLite does not pad CHAR(20) or enforce declared lengths, so
                        // FAST_TYPE_CODE behaves like the VARCHAR2 columns. SCAN_COST_ID and the
                        // other NOT NULL columns without a default must be given on every insert.
                        strSql = @"CREATE TABLE [DRARELOR_SCAN_HASEEREC] (
                                      [RFID] VARCHAR2(50), 
                                      [REAL_NAME_STATUS] VARCHAR2(10), 
                                      [IS_INSUREVALUEBILL] NUMBER NOT NULL DEFAULT 0, 
                                      [ON_INTERNET] NUMBER NOT NULL DEFAULT 0, 
                                      [FAST_TYPE_CODE] CHAR(20) NOT NULL, 
                                      [GOODS_TYPE_CODE] VARCHAR2(20) NOT NULL, 
                                      [CLASS_CODE] VARCHAR2(20) NOT NULL, 
                                      [DISPATCH_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                      [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                      [PRE_STATION_CODE] VARCHAR2(20) NOT NULL, 
                                      [PRE_STATION_ID] NUMBER, 
                                      [REMARK] VARCHAR2(126 ), 
                                      [DATA_FROM] VARCHAR2(4 ), 
                                      [SCAN_EQUIPMENT_CODE] VARCHAR2(32 ), 
                                      [VOLUME_WEIGHT] VARCHAR2(16 ), 
                                      [GOODS_LWH] VARCHAR2(16 ), 
                                      [CUSTOMER_NAME] VARCHAR2(32 ), 
                                      [CUSTOMER_CODE] VARCHAR2(16), 
                                      [CUSTOMER_ID] NUMBER(10), 
                                      [PRE_PROVINCE_ID] NUMBER(10), 
                                      [PRE_STATION] VARCHAR2(32 ), 
                                      [RECVICE_MAN] VARCHAR2(32 ), 
                                      [RECVICE_MAN_CODE] VARCHAR2(16 ), 
                                      [RECVICE_MAN_ID] NUMBER(10), 
                                      [OTHER_FEE] DECIMAL(10, 2) NOT NULL DEFAULT 0, 
                                      [PAIJIAN_FEE] DECIMAL(10, 2) NOT NULL DEFAULT 0, 
                                      [TRANSFER_FEE] DECIMAL(10, 2) NOT NULL DEFAULT 0, 
                                      [SCAN_FEE] DECIMAL(10, 2) NOT NULL DEFAULT 0, 
                                      [DISP_PROVINCE_ID] NUMBER(10), 
                                      [DISPATCH_SITE_ID] NUMBER(10), 
                                      [DISPATCH_SITE] VARCHAR2(32 ), 
                                      [WEIGHT] DECIMAL(10, 2) NOT NULL, 
                                      [PIECE] NUMBER NOT NULL, 
                                      [FAST_TYPE] VARCHAR2(32 ) NOT NULL, 
                                      [GOODS_TYPE] VARCHAR2(32 ) NOT NULL, 
                                      [CLASS] VARCHAR2(32 ) NOT NULL, 
                                      [BILL_SUN_CODE] VARCHAR2(16 ), 
                                      [OWNER_BAG_NO] VARCHAR2(20), 
                                      [BILL_CODE] VARCHAR2(20) NOT NULL, 
                                      [SCAN_TYPE] VARCHAR2(32 ) NOT NULL, 
                                      [UPLOAD_DATE] DATE NOT NULL DEFAULT (datetime('now','localtime')), 
                                      [SCAN_DATE] DATE NOT NULL, 
                                      [SCAN_MAN] VARCHAR2(32 ) NOT NULL, 
                                      [SCAN_MAN_CODE] VARCHAR2(16 ) NOT NULL, 
                                      [SCAN_SITE_ID] NUMBER NOT NULL, 
                                      [SCAN_SITE] VARCHAR2(32 ) NOT NULL, 
                                      [SCAN_PROVINCE_ID] NUMBER NOT NULL, 
                                      [SCAN_COST_ID] NUMBER NOT NULL);";
                        // Runs only when the count for this table was zero.
                        baseHelper.ExecuteNonQuery(strSql);
                    }
                    #endregion
                }
                // Repeats the two tables in the scan-backup database with statements identical to
                // those used for the scan database, and runs only after the scan database part has
                // finished. Changing a column in one copy needs the same change in the other.
                using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection))
                {
                    #region CREATE DRARELOR_SCAN_HASEECOME
                    strSql = @" SELECT count(1) FROM sqlite_master WHERE type='table' AND name='{0}'; ";
                    strSql = string.Format(strSql, "DRARELOR_SCAN_HASEECOME");
                    // Same existence check as for the scan database, this time against the backup
                    // file's sqlite_master.
                    if (Convert.ToInt32(baseHelper.ExecuteScalar(strSql)) == 0)
                    {
                        // Column for column the same as the scan database's table, with the same
                        // defaults and NOT NULL rules.
                        strSql = @"CREATE TABLE [DRARELOR_SCAN_HASEECOME] (
                              [RFID] VARCHAR2(50), 
                              [IS_INSUREVALUEBILL] NUMBER NOT NULL DEFAULT 0, 
                              [ON_INTERNET] NUMBER NOT NULL DEFAULT 0, 
                              [FAST_TYPE_CODE] VARCHAR2(20) NOT NULL, 
                              [GOODS_TYPE_CODE] VARCHAR2(20) NOT NULL, 
                              [CLASS_CODE] VARCHAR2(20) NOT NULL, 
                              [DISPATCH_CODE] VARCHAR2(20) NOT NULL, 
                              [DISPATCH_OR_SEND_MAN_CODE] VARCHAR2(20) NOT NULL, 
                              [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                              [PRE_OR_NEX_STA_CODE] VARCHAR2(20) NOT NULL, 
                              [OTHER_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [PAIJIAN_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [SCAN_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [TRANSFER_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [NET_MANAGE_FEE] DECIMAL(10, 2) DEFAULT 0, 
                              [FACT_WEIGHT] DECIMAL(10, 2), 
                              [AGENT_SERIAL] VARCHAR2(30 ), 
                              [AGENT_NAME] VARCHAR2(30 ), 
                              [AGENT_NO] VARCHAR2(30 ), 
                              [TRANSFERE_BILL_CODE] VARCHAR2(30 ), 
                              [REMARK] VARCHAR2(100 ), 
                              [CAR_CODE] VARCHAR2(20 ), 
                              [DATA_FROM] VARCHAR2(3 ), 
                              [PDA_CODE] VARCHAR2(30 ), 
                              [BL_UNTREAD_PIECE_ID] NUMBER(1,0) DEFAULT 0, 
                              [BL_RETURN_BILL_ID] NUMBER(1,0) DEFAULT 0, 
                              [VOLUME_WEIGHT] DECIMAL(10, 2) DEFAULT 0, 
                              [LWH] VARCHAR2(20 ), 
                              [DISPATCH_SITE] VARCHAR2(30 ), 
                              [DISPATCH_ID] NUMBER(10,0) DEFAULT 0, 
                              [CLASS] VARCHAR2(30 ), 
                              [FAST_TYPE] VARCHAR2(30 ), 
                              [GOODS_TYPE] VARCHAR2(30 ), 
                              [WEIGHT] DECIMAL(10, 2) DEFAULT 0, 
                              [PIECE] NUMBER DEFAULT 1, 
                              [CUSTOMER_NAME] VARCHAR2(30 ), 
                              [DISPATCH_OR_SEND_MAN] VARCHAR2(30 ), 
                              [REGISTER_DATE] DATE NOT NULL DEFAULT (datetime('now','localtime')), 
                              [SCAN_DATE] DATE NOT NULL, 
                              [SCAN_PROVINCE_ID] NUMBER(10,0) NOT NULL, 
                              [SCAN_SITE_ID] NUMBER(10,0) NOT NULL, 
                              [SCAN_SITE] VARCHAR2(30 ) NOT NULL, 
                              [SCAN_MAN] VARCHAR2(30 ) NOT NULL, 
                              [SCAN_MAN_CODE] VARCHAR2(20 ) NOT NULL, 
                              [PREP_PROVINCE_ID] NUMBER(10,0), 
                              [PRE_OR_NEX_STA_ID] NUMBER(10,0), 
                              [PRE_OR_NEXT_STATION] VARCHAR2(30 ), 
                              [SCAN_TYPE] VARCHAR2(30 ) NOT NULL, 
                              [OWNER_BAG_NO] VARCHAR2(20 ), 
                              [BILL_CODE] VARCHAR2(20 ) NOT NULL);";
                        baseHelper.ExecuteNonQuery(strSql);
                    }
                    strSql = @" SELECT count(1) FROM sqlite_master WHERE type='table' AND name='{0}'; ";
                    strSql = string.Format(strSql, "DRARELOR_SCAN_HASEEREC");
                    if (Convert.ToInt32(baseHelper.ExecuteScalar(strSql)) == 0)
                    {
                        // Identical to the scan database's definition of this table.
                        strSql = @"CREATE TABLE [DRARELOR_SCAN_HASEEREC] (
                                      [RFID] VARCHAR2(50), 
                                      [REAL_NAME_STATUS] VARCHAR2(10), 
                                      [IS_INSUREVALUEBILL] NUMBER NOT NULL DEFAULT 0, 
                                      [ON_INTERNET] NUMBER NOT NULL DEFAULT 0, 
                                      [FAST_TYPE_CODE] CHAR(20) NOT NULL, 
                                      [GOODS_TYPE_CODE] VARCHAR2(20) NOT NULL, 
                                      [CLASS_CODE] VARCHAR2(20) NOT NULL, 
                                      [DISPATCH_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                      [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                      [PRE_STATION_CODE] VARCHAR2(20) NOT NULL, 
                                      [PRE_STATION_ID] NUMBER, 
                                      [REMARK] VARCHAR2(126 ), 
                                      [DATA_FROM] VARCHAR2(4 ), 
                                      [SCAN_EQUIPMENT_CODE] VARCHAR2(32 ), 
                                      [VOLUME_WEIGHT] VARCHAR2(16 ), 
                                      [GOODS_LWH] VARCHAR2(16 ), 
                                      [CUSTOMER_NAME] VARCHAR2(32 ), 
                                      [CUSTOMER_CODE] VARCHAR2(16), 
                                      [CUSTOMER_ID] NUMBER(10), 
                                      [PRE_PROVINCE_ID] NUMBER(10), 
                                      [PRE_STATION] VARCHAR2(32 ), 
                                      [RECVICE_MAN] VARCHAR2(32 ), 
                                      [RECVICE_MAN_CODE] VARCHAR2(16 ), 
                                      [RECVICE_MAN_ID] NUMBER(10), 
                                      [OTHER_FEE] DECIMAL(10, 2) NOT NULL DEFAULT 0, 
                                      [PAIJIAN_FEE] DECIMAL(10, 2) NOT NULL DEFAULT 0, 
                                      [TRANSFER_FEE] DECIMAL(10, 2) NOT NULL DEFAULT 0, 
                                      [SCAN_FEE] DECIMAL(10, 2) NOT NULL DEFAULT 0, 
                                      [DISP_PROVINCE_ID] NUMBER(10), 
                                      [DISPATCH_SITE_ID] NUMBER(10), 
                                      [DISPATCH_SITE] VARCHAR2(32 ), 
                                      [WEIGHT] DECIMAL(10, 2) NOT NULL, 
                                      [PIECE] NUMBER NOT NULL, 
                                      [FAST_TYPE] VARCHAR2(32 ) NOT NULL, 
                                      [GOODS_TYPE] VARCHAR2(32 ) NOT NULL, 
                                      [CLASS] VARCHAR2(32 ) NOT NULL, 
                                      [BILL_SUN_CODE] VARCHAR2(16 ), 
                                      [OWNER_BAG_NO] VARCHAR2(20), 
                                      [BILL_CODE] VARCHAR2(20) NOT NULL, 
                                      [SCAN_TYPE] VARCHAR2(32 ) NOT NULL, 
                                      [UPLOAD_DATE] DATE NOT NULL DEFAULT (datetime('now','localtime')), 
                                      [SCAN_DATE] DATE NOT NULL, 
                                      [SCAN_MAN] VARCHAR2(32 ) NOT NULL, 
                                      [SCAN_MAN_CODE] VARCHAR2(16 ) NOT NULL, 
                                      [SCAN_SITE_ID] NUMBER NOT NULL, 
                                      [SCAN_SITE] VARCHAR2(32 ) NOT NULL, 
                                      [SCAN_PROVINCE_ID] NUMBER NOT NULL, 
                                      [SCAN_COST_ID] NUMBER NOT NULL);";
                        baseHelper.ExecuteNonQuery(strSql);
                    }
                    #endregion
                }
                // Returned only after both databases have been checked and any missing tables
                // created.
                return true;
            }
            catch (Exception)
            {
                // Tables created before the exception stay in place. A rerun skips them through
                // the count checks and creates only what is still missing.
                return false;
            }
        }

        /// <summary>
        /// 升级 数据库20181015
        /// </summary>
        public static bool Upgrade20181015()
        {
            try
            {
                String strSql = String.Empty;
                // DrarelorDataBaseUtil is fully qualified from DRARELOR.Scan.Utilities because the
                // imported DRARELOR.WayBill.Utilities also defines a type with that name.
                using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DRARELOR.Scan.Utilities.DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection))
                {
                    #region CREATE DRARELOR_WARN_BILL
                    // Checks the user-center database for the warning table before creating it, so
                    // a rerun does nothing.
                    strSql = @" SELECT count(1) FROM sqlite_master WHERE type='table' AND name='{0}'; ";
                    strSql = string.Format(strSql, "DRARELOR_WARN_BILL");
                    if (Convert.ToInt32(baseHelper.ExecuteScalar(strSql)) == 0)
                    {
                        // ID is the primary key with no conflict clause, so inserting an ID that
                        // is already stored fails instead of replacing the row. SQLite does not
                        // apply declared lengths, so VARCHAR2(2000) does not cap the text stored
                        // in EXTEND.
                        strSql = @"CREATE TABLE [DRARELOR_WARN_BILL] 
                            (
                              [ID] VARCHAR2(32), 
                              [BILLCODE] VARCHAR2(32), 
                              [TYPE] NUMBER(3,0), 
                              [OFFSET] NUMBER(10,0), 
                              [EXTEND] VARCHAR2(2000), 
                              [EXPIREDATE] DATE,
                              PRIMARY KEY ([ID])
                            );";
                        // Runs only when the count for the table was zero.
                        baseHelper.ExecuteNonQuery(strSql);
                    }
                    #endregion
                }
                // True means the table existed already or has just been created.
                return true;
            }
            catch (Exception)
            {
                // Returns false with the exception dropped, whether the open, the check or the
                // CREATE failed.
                return false;
            }
        }

        /// <summary>
        /// 升级 数据库20181204
        /// </summary>
        public static bool Upgrade20181204()
        {
            try
            {
                String strSql = String.Empty;
                // Uses the same user-center connection from DRARELOR.Scan.Utilities as the
                // previous method.
                using (IDbHelper baseHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DRARELOR.Scan.Utilities.DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection))
                {
                    #region CREATE AdditionalService
                    strSql = @" SELECT count(1) FROM sqlite_master WHERE type='table' AND name='{0}'; ";
                    strSql = string.Format(strSql, "AdditionalService");
                    // Same sqlite_master count check, so a table that already exists is left as it
                    // is.
                    if (Convert.ToInt32(baseHelper.ExecuteScalar(strSql)) == 0)
                    {
                        // Has no primary key or NOT NULL constraints, so ID is an ordinary column.
                        // Duplicate IDs and NULL values in any column are accepted.
                        strSql = @"CREATE TABLE [AdditionalService]
                               (
                                [ID] INT,
                                [BILLCODE] VARCHAR2(50),
                                [TYPE] INT,
                                [GMTMODIFIED] DATE
                                )";
                        baseHelper.ExecuteNonQuery(strSql);
                    }
                    #endregion
                }
                // True when the table was already there or has just been created.
                return true;
            }
            catch (Exception)
            {
                // Any exception, from opening the database or from either statement, ends with
                // false.
                return false;
            }
        }
    }
}
