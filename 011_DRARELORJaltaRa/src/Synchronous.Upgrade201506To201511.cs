/*
 * Upgrades the local SQLite databases in place, one static method per schema step, each returning
 * true on success and false after logging any exception through LogUtil.WriteException. Every
 * method opens the user-center database at a path built from Application.StartupPath. Some steps
 * also open the bill database through DrarelorDataBaseUtil.DrarelorBillSqliteConnection, or a
 * backup database in the same folder. Each step runs its DDL first and only then records its own
 * version string under the User/DBVersion parameter in the user-center database, so a step that
 * throws leaves the previously recorded version in place. The steps build on one another: one adds
 * ISCOD to DRARELOR_BILL, and a later one creates the backup copy of that table with ISCOD already
 * in its column list.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;
using DotNet.Business;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 数据库同步
    /// </summary>
    public partial class Synchronous
    {

        /// <summary>
        /// 升级基础资料库20150601数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150601()
        {
            // Rebuilds BASECUSTOMER in the user-center database unconditionally and rebuilds
            // DRARELOR_BILL in the bill database only when it holds no rows, then records the
            // version. FailIfMissing=false lets SQLite create an empty database file if none
            // exists at the path.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // Application.StartupPath is the folder holding the executable, so the result points
            // at DataBase/DRARELOR.UserCenter.db under the program folder whatever the current
            // working directory is. Replace touches only the literal {StartupPath} token.
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            // The using block disposes userdbHelper when control leaves it by either return. That
            // covers the catch path, which does not release this helper itself.
            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                // Declared outside the try so the catch can tell whether the bill helper was ever
                // created. It stays null when the failure comes from the BASECUSTOMER statements
                // before GetHelper runs.
                IDbHelper dbHelper = null;
                try
                {
                    //用户库表
                    userdbHelper.ExecuteNonQuery("DROP TABLE BASECUSTOMER;");
                    // The DROP above has no IF EXISTS, so SQLite raises an error when BASECUSTOMER
                    // is absent, and control reaches the catch before anything is created. Once
                    // the DROP succeeds, all customer rows are gone. This text holds the table and
                    // a unique index on CUSTOMER_CODE plus SITE_ID, so one site cannot hold two
                    // customers with the same code. The ON CONFLICT REPLACE primary key makes an
                    // insert that reuses an ID replace the old row. SQLite gives VARCHAR2 and
                    // NUMBER TEXT and NUMERIC affinity and does not enforce their lengths.
                    userdbHelper.ExecuteNonQuery(@"CREATE TABLE [BASECUSTOMER] (
                [CUSTOMER_CODE] VARCHAR2(50) NOT NULL, 
                [CUSTOMER_NAME] VARCHAR2(50) NOT NULL, 
                [CUSTOMER_FULL_NAME] VARCHAR2(100), 
                [CUSTOMER_BALANCE_MODE] NUMBER(1), 
                [CUSTOMER_LINKMAN] VARCHAR2(30), 
                [CUSTOMER_MOBILE] VARCHAR2(30), 
                [CUSTOMER_PHONE] VARCHAR2(30), 
                [CUSTOMER_FAX] VARCHAR2(30), 
                [CUSTOMER_PROVINCE] VARCHAR2(30), 
                [CUSTOMER_PROVINCEID] NUMBER(10), 
                [CUSTOMER_CITY] VARCHAR2(30), 
                [CUSTOMER_CITYID] NUMBER(10), 
                [CUSTOMER_DISTRICT] VARCHAR2(30), 
                [CUSTOMER_DISTRICTID] NUMBER(10), 
                [CUSTOMER_STREET] VARCHAR2(30), 
                [CUSTOMER_STREETID] NUMBER(10), 
                [CUSTOMER_ADDRESS] VARCHAR2(300), 
                [SITE_ID] NUMBER(10), 
                [SITE_CODE] VARCHAR2(20), 
                [SITE_NAME] VARCHAR2(30), 
                [CUSTOMER_REBATE] NUMBER(10,2), 
                [CUSTOMER_PASSWORD] VARCHAR2(50), 
                [CUSTOMER_USERNAME] VARCHAR2(50), 
                [EMPLOYEE_ID] NUMBER(10), 
                [EMPLOYEE_CODE] VARCHAR2(20), 
                [EMPLOYEE_NAME] VARCHAR2(30), 
                [EMPLOYEE_PHONE] VARCHAR2(20), 
                [POST_CODE] VARCHAR2(10), 
                [CUSTOMER_ID] VARCHAR2(30), 
                [CUSTOMER_EMAIL] VARCHAR2(30), 
                [CUSTOMER_QQ] VARCHAR2(30), 
                [CUSTOMER_WANGWANG] VARCHAR2(30), 
                [CUSTOMER_FROM] NUMBER(1) DEFAULT 0, 
                [DESCRIPTION] VARCHAR2(1000), 
                [SOURCE_TYPE] VARCHAR2(30), 
                [CREATEUSERNAME] VARCHAR2(30), 
                [CREATEBY] VARCHAR2(20), 
                [CREATEUSERID] NUMBER(10), 
                [CREATEON] DATE, 
                [MODIFIEDUSERNAME] VARCHAR2(30), 
                [MODIFIEDBY] VARCHAR2(20), 
                [MODIFIEDUSERID] NUMBER(10), 
                [MODIFIEDON] DATE DEFAULT (datetime('now','localtime')), 
                [ID] NUMBER(12) NOT NULL, 
                CONSTRAINT [sqlite_autoindex_BASECUSTOMER_1] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);
                CREATE UNIQUE INDEX [baseCustomerIndex] ON [BASECUSTOMER] ([CUSTOMER_CODE], [SITE_ID]);");

                    // The bill database is reached through a connection string held by
                    // DrarelorDataBaseUtil rather than the StartupPath pattern used above. The two
                    // rebuilt tables therefore live in different SQLite files and are not changed
                    // as one unit.
                    dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);

                    // A missing DRARELOR_BILL table makes this query throw, which ends the upgrade
                    // with false before the version is recorded.
                    object obj = dbHelper.ExecuteScalar("SELECT COUNT(1) FROM DRARELOR_BILL");
                    // Only an empty bill table is rebuilt, so stored waybills are not dropped by
                    // this step. Example: if COUNT(1) returns 0, the table is dropped and
                    // recreated with the layout below. If it returns 12, the old structure stays
                    // and the version is still recorded further down. Convert.ToInt32 turns the
                    // 64-bit count SQLite returns into an int for the comparison.
                    if (obj != null && Convert.ToInt32(obj) == 0)
                    {
                        //单据的表结构如果有异动要对整个表进行重建操作
                        dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_BILL;");
                        // No primary key or unique index is declared, so the database does not
                        // stop two rows sharing a BILL_CODE. Every insert must supply the NOT NULL
                        // sender, receiver and creator columns, because none of them has a
                        // default. PAYMENT_TYPE defaults to a fixed text value, and the BL_ flag
                        // columns and INER_NUM default to 0.
                        dbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL] (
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
                                                  [TOPAYMENT] DECIMAL(10, 2), 
                                                  [GOODS_PAYMENT] DECIMAL(10, 2), 
                                                  [GOODS_NAME] VARCHAR2(30 ), 
                                                  [CLASS_TYPE] VARCHAR2(30 ), 
                                                  [FEE_WEIGHT] DECIMAL(10, 2) DEFAULT 0, 
                                                  [TRAN_FEE] DECIMAL(10,2) DEFAULT 0, 
                                                  [BL_STORE_PRICE] NUMBER(1,0) DEFAULT 0, 
                                                  [STORE_PRICE] DECIMAL(10,2) DEFAULT 0, 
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
                                                  [UPLOADSTATE] VARCHAR2(100 ), 
                                                  [UPLOADDATE] DATE);");
                    }

                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    // parameterManager is bound to userdbHelper, so the version goes into the
                    // user-center database even though one of the tables changed here sits in the
                    // bill database. This line runs only after every statement above has
                    // succeeded.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.06.01");

                    dbHelper.Dispose();
                    dbHelper.Close();

                    // userdbHelper is released here on the success path and again by the enclosing
                    // using when the return below leaves the block.
                    userdbHelper.Dispose();
                    userdbHelper.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // Only the bill helper needs an explicit release here; the enclosing using
                    // releases the user-center helper. Because SetParameter is the last database
                    // call in the try, a false return leaves the previously recorded DBVersion
                    // unchanged.
                    if (dbHelper != null) dbHelper.Dispose();
                    LogUtil.WriteException(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// 升级系统库20150604数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150604()
        {
            #region dd
            // Recreates BASE_GOODSPAYMENT_SETTING in the bill database whatever it holds, compacts
            // that database, and records both the schema version and a fixed timestamp parameter
            // for the table. Unlike the first step there is no row check, so every goods-payment
            // setting row is discarded by the DROP.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                IDbHelper dbHelper = null;
                try
                {
                    // This helper is created inside the try and is released on the success
                    // path below or in the catch.
                    dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);

                    //表结构如果有异动要对整个表进行重建操作
                    dbHelper.ExecuteNonQuery(@"DROP TABLE BASE_GOODSPAYMENT_SETTING;");
                    // The DROP has no IF EXISTS, so a bill database without this table fails at
                    // that statement and the method returns false. ID is an INTEGER PRIMARY KEY
                    // and so aliases the rowid; with ON CONFLICT REPLACE, an insert that reuses an
                    // ID overwrites the old row. The composite index serves queries that filter on
                    // a leading prefix of its five columns, starting with SEND_PRO_ID.
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE [BASE_GOODSPAYMENT_SETTING] (
                        [ID] INTEGER PRIMARY KEY ON CONFLICT REPLACE, 
                        [SEND_PROVINCE] CHAR(9), 
                        [SEND_PRO_ID] INTEGER, 
                        [SEND_CITY] CHAR(50), 
                        [SEND_CITY_ID] CHAR(2), 
                        [RECEIVE_PROVINCE] CHAR(9), 
                        [RECEIVE_PRO_ID] CHAR(6), 
                        [RECEIVE_CITY] CHAR(15), 
                        [RECEIVE_CITY_ID] CHAR(7), 
                        [RECEIVE_COUNTY] CHAR(15), 
                        [RECEIVE_COUN_ID] INTEGER, 
                        [GOODSPAYMENT] INTEGER, 
                        [GOODS_CATEGORY] CHAR(10), 
                        [CREATEON] CHAR(10), 
                        [CREATEBY] CHAR(5), 
                        [CREATEUSERID] CHAR(10), 
                        [MODIFIEDON] CHAR(11), 
                        [MODIFIEDUSERID] CHAR(50), 
                        [MODIFIEDBY] INTEGER, 
                        [DELETIONSTATECODE] INTEGER);
                        CREATE INDEX [I_MaxGoodsPayMent] ON [BASE_GOODSPAYMENT_SETTING] ([SEND_PRO_ID], [RECEIVE_PRO_ID], [RECEIVE_CITY_ID], [RECEIVE_COUN_ID], [DELETIONSTATECODE]);
                    ");
                    // VACUUM rewrites the whole bill database file and gives the pages freed by
                    // the DROP back to the filesystem. SQLite refuses VACUUM inside an open
                    // transaction, so it runs as its own statement after the DDL.
                    dbHelper.ExecuteNonQuery("VACUUM");

                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.06.04");
                    // A second parameter, in the System category and keyed by the table name, is
                    // set to a date fixed in code and formatted with
                    // BaseSystemInfo.DateTimeFormat. The stored value is therefore the same on
                    // every machine that runs this step, whatever its clock shows.
                    parameterManager.SetParameter("System", "BASE_GOODSPAYMENT_SETTING", "Synchronous", new DateTime(2015, 6, 1).ToString(BaseSystemInfo.DateTimeFormat));

                    dbHelper.Dispose();
                    dbHelper.Close();

                    userdbHelper.Dispose();
                    userdbHelper.Close();
                }
                catch (Exception e)
                {
                    if (dbHelper != null) dbHelper.Dispose();
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            // Reached only when the try completes, because the catch returns false first. By this
            // point the using has already disposed userdbHelper.
            return true;
            #endregion
        }

        /// <summary>
        /// 升级基础资料库20150606数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150606()
        {
            #region dd
            // Adds a two-column index on DRARELOR_QUOTE_AREA_SUB in the user-center database and
            // records the version. CREATE INDEX has no IF NOT EXISTS. A database that already has
            // quote_area_sub_index, or lacks the table, therefore throws here, logs, and returns
            // false without rewriting DBVersion.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                try
                {
                    //业务库表
                    userdbHelper.ExecuteNonQuery("CREATE INDEX [quote_area_sub_index] ON [DRARELOR_QUOTE_AREA_SUB] ([AREA_ID], [SITE_ID]);");

                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    // The version is written through the same helper, into the same database as
                    // the index.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.06.06");

                    userdbHelper.Dispose();
                    userdbHelper.Close();
                    return true;
                }
                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 升级基础资料库20150706数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150706()
        {
            #region dd
            // Adds a NeedModifyPassword column, default 0, to BaseUserLogOn in the user-center
            // database and records the version. SQLite accepts the single-quoted name as the
            // column identifier. ADD COLUMN with a constant default changes only the schema, so
            // existing rows read 0 without being rewritten.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                try
                {
                    //用户库表
                    userdbHelper.ExecuteNonQuery("ALTER TABLE BaseUserLogOn ADD 'NeedModifyPassword' INT DEFAULT 0;");

                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    // When the column already exists, SQLite rejects the ALTER with a
                    // duplicate-column error. This line is then never reached and the method
                    // returns false.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.07.06");

                    userdbHelper.Dispose();
                    userdbHelper.Close();
                    return true;
                }
                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 升级基础资料库20150728数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150728()
        {
            #region dd
            // Creates SYSTEMPARAMETER in the user-center database and records the version. The
            // table declares no primary key or unique constraint, so ID is only required to be
            // non-null and duplicates are accepted. WORKED and ENABLED are NOT NULL with defaults,
            // so an insert that omits them gets 0 and 1. With no IF NOT EXISTS, the CREATE fails
            // when the table is already present, returning false.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                try
                {
                    //用户库表
                    userdbHelper.ExecuteNonQuery(@"CREATE TABLE SYSTEMPARAMETER (
                                              ID                VARCHAR2(50) not null,
                                              CATEGORYCODE      VARCHAR2(50),
                                              PARAMETERID       VARCHAR2(50),
                                              PARAMETERCODE     VARCHAR2(50),
                                              PARAMETERCONTENT  VARCHAR2(800),
                                              WORKED            NUMBER(1) default 0 not null,
                                              ENABLED           NUMBER(1) default 1 not null,
                                              DELETIONSTATECODE NUMBER(1) default 0,
                                              SORTCODE          NUMBER(10),
                                              DESCRIPTION       VARCHAR2(200),
                                              CREATEUSERID      VARCHAR2(50),
                                              CREATEBY          VARCHAR2(50),
                                              CREATEON          DATE,
                                              MODIFIEDON        DATE,
                                              MODIFIEDUSERID    VARCHAR2(50),
                                              MODIFIEDBY        VARCHAR2(50)
                                              );");

                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.07.28");

                    userdbHelper.Dispose();
                    userdbHelper.Close();
                    return true;
                }
                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 升级单据库20150820数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150820()
        {
            #region dd
            // Adds the ISCOD column, default 0, to DRARELOR_BILL in the bill database, then
            // records the version in the user-center database. The schema change and the version
            // write go to different files and are not one atomic change. A bill table that already
            // has ISCOD makes the ALTER throw, and the method returns false without touching
            // DBVersion.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                IDbHelper dbHelper = null;
                try
                {
                    // This helper is created inside the try and is released on the success
                    // path below or in the catch.
                    dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);

                    //单据表添加代收货款标记
                    dbHelper.ExecuteNonQuery("ALTER TABLE DRARELOR_BILL ADD 'ISCOD' INT DEFAULT 0;");

                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.08.20");

                    dbHelper.Dispose();
                    dbHelper.Close();

                    userdbHelper.Dispose();
                    userdbHelper.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // Same release pattern as the first step: the bill helper is disposed here,
                    // and the user-center helper through the using.
                    if (dbHelper != null) dbHelper.Dispose();
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 升级基础资料库20150918数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150918()
        {
            #region dd
            // Adds ISCHECKBALANCE, default 0, to BASEORGANIZE and to BASEUSER in the user-center
            // database and records the version. Existing organization and user rows read 0 for the
            // new column.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                try
                {
                    //用户库表
                    userdbHelper.ExecuteNonQuery("ALTER TABLE BASEORGANIZE ADD [ISCHECKBALANCE] NUMBER(1) DEFAULT 0;");
                    // Runs only if the BASEORGANIZE ALTER succeeded. If this one throws, DBVersion
                    // is not updated, and a later run starts again from the BASEORGANIZE ALTER.
                    userdbHelper.ExecuteNonQuery("ALTER TABLE BASEUSER ADD [ISCHECKBALANCE] NUMBER(1) DEFAULT 0;");

                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.09.18");

                    userdbHelper.Dispose();
                    userdbHelper.Close();
                    return true;
                }
                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 升级备份库20151108数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20151108()
        {
            #region dd
            // Runs in two phases. First it creates DRARELOR_BILL and DRARELOR_BILL_MESSAGE in the
            // backup database, a separate file beside the user-center one. Then, in a second using
            // block, it records the version in the user-center database. If the first phase fails,
            // the method returns false before the user-center database is ever opened.
            string backconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            backconnectionString = backconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper backdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, backconnectionString))
            {
                try
                {
                    // The column list follows the bill table's layout with ISCOD appended at the
                    // end, but uses NUMBER(10,2) where the bill table uses DECIMAL(10,2); SQLite
                    // gives both NUMERIC affinity. The -- text is an SQL line comment that ends at
                    // the newline. Joining the next line onto it would hide UPLOADDATE and ISCOD
                    // from the parser and leave the column list unclosed.
                    backdbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL] (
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
                    // AUTOINCREMENT makes SQLite track the highest ID in sqlite_sequence and never
                    // reuse the ID of a deleted row. The three type columns default to the text
                    // '0', not the number 0. With no IF NOT EXISTS, a backup database that already
                    // holds either table fails this phase.
                    backdbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL_MESSAGE] (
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

                    // The backup helper is released here. Leaving this using without a return
                    // carries control on to the second phase below.
                    backdbHelper.Dispose();
                    backdbHelper.Close();
                }
                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            #endregion

            #region dd
            // Opened only after the backup phase has succeeded. A failure from here on leaves the
            // backup tables in place but DBVersion unchanged, so running this method again stops
            // at the first CREATE TABLE and returns false.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                try
                {
                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.11.08");

                    userdbHelper.Dispose();
                    userdbHelper.Close();
                }
                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            // Reached only when both phases have succeeded; each catch returns false before
            // control gets here.
            return true;
            #endregion
        }

        /// <summary>
        /// 升级基础资料库20151124数据库表
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20151124()
        {
            #region 创建货币转换数据表、给地区表添加Statistics属性
            // Creates the ItemsDrarelorCurrencyTransfer table and adds a Statistics column,
            // default 1, to BASEAREA, both in the user-center database, then records the version.
            // Every area row already present reads Statistics = 1 after the ALTER.
            string userconnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userconnectionString = userconnectionString.Replace("{StartupPath}", Application.StartupPath);

            using (IDbHelper userdbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userconnectionString))
            {
                try
                {
                    // Id is the declared primary key but is typed decimal(22,0), not INTEGER, so
                    // it is not a rowid alias. SQLite keeps a separate unique index for it, and
                    // each insert must supply a value because the column is NOT NULL with no
                    // default. TEXT(20) and the other declared lengths are not enforced.
                    userdbHelper.ExecuteNonQuery(@"CREATE TABLE [ItemsDrarelorCurrencyTransfer] (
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

                    // Runs only after the CREATE above succeeds. If the currency table already
                    // exists, the CREATE throws first, this ALTER never runs, and the method
                    // returns false.
                    userdbHelper.ExecuteNonQuery("ALTER TABLE BASEAREA ADD 'Statistics' INT DEFAULT 1;");

                    //更新本地数据库版本号
                    BaseParameterManager parameterManager = new BaseParameterManager(userdbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.11.24");


                    // The helper is released before the return; the enclosing using then releases
                    // it again on the way out.
                    userdbHelper.Dispose();
                    userdbHelper.Close();
                    return true;
                }
                catch (Exception e)
                {
                    LogUtil.WriteException(e);
                    return false;
                }
            }
            #endregion
        }
    }
}
