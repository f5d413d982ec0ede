/*
 * Applies a series of one-off schema upgrades to the program's local SQLite databases: the
 * user-center database, a separate bill database reached through
 * DrarelorDataBaseUtil.DrarelorBillSqliteConnection, and a backup database. Each UpgradeXXXX
 * method opens its connections, runs its DDL statements in order, then writes its own version
 * string as the DBVersion parameter in the user-center database through BaseParameterManager and
 * returns true. Any exception is logged through LogUtil.WriteException and turns into false.
 * Because the version write comes last, a failed step leaves the stored version unchanged. The
 * methods share no fields and never call one another, so whoever invokes them sets the order, and
 * some steps expect earlier ones to have run.
 */
using System;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Utilities;
using DotNet.Model;
namespace DRARELOR.CaltaLin
{
    public partial class Synchronous
    {

        /// <summary>
        /// Rebuilds the local customer table in the user-center database, and rebuilds the bill
        /// table in the bill database only when that table is empty, then records this step's
        /// version. It returns true from inside the try once every statement has succeeded. It
        /// returns false after logging if any statement throws, including the row count on a
        /// missing bill table.
        /// </summary>
        public static bool Upgrade20150601()
        {
            // Every method starts from this same template. The {StartupPath} token is replaced on
            // the next line, so the database file is resolved under the application's startup
            // folder rather than the current working directory.
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // Application.StartupPath is the folder of the running executable. For example, an
            // install in C:\App opens C:\App/DataBase/DRARELOR.UserCenter.db.
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            // The using block disposes this helper on every exit path, including the return inside
            // the try and the return false from the catch.
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                // The statements below run one by one. When one throws, the rest are skipped, but
                // the ones already executed stay applied.
                try
                {
                    //升级本地客户资料表
                    dbConnection.ExecuteNonQuery("DROP TABLE BASECUSTOMER;");
                    // The script holds two statements, the table and then its unique index, and
                    // the index needs the table first. Because the ID primary key is declared ON
                    // CONFLICT REPLACE, inserting a row whose ID already exists replaces the old
                    // row. The unique index on CUSTOMER_CODE plus SITE_ID rejects a second row
                    // with the same pair under SQLite's default conflict handling. MODIFIEDON
                    // defaults to the local time when the row is inserted.
                    dbConnection.ExecuteNonQuery(@"CREATE TABLE [BASECUSTOMER] (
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
                    //揽件运单表
                    IDbHelper sqliteHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
                    // This throws if DRARELOR_BILL does not exist yet, so the whole step fails and
                    // returns false.
                    object br = sqliteHelper.ExecuteScalar("SELECT COUNT(1) FROM DRARELOR_BILL");
                    // The rebuild runs only when the count is a non-null zero. For example, a
                    // count of 3 leaves the existing table and its rows untouched, so bill data is
                    // never dropped here, while a count of 0 lets the table be recreated with the
                    // new column set.
                    if (br != null && Convert.ToInt32(br) == 0) //有数据不删除
                    {
                        // DROP TABLE has no IF EXISTS here. That is safe at this point only
                        // because the count query above has already proved the table exists.
                        sqliteHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_BILL;");
                        // The new bill table declares no primary key or unique index, so the table
                        // itself does not stop two rows from sharing a BILL_CODE. Mandatory
                        // sender, receiver and creator columns are NOT NULL, so an insert missing
                        // any of them fails. The BL_ flag columns and the fee columns default to
                        // 0, and PAYMENT_TYPE defaults to the text literal given.
                        sqliteHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL] (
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

                    // The parameter manager writes through the user-center connection, so the
                    // version is always kept in the user-center database even though part of this
                    // step changed the bill database.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    // This is reached only after both databases were handled. The stored DBVersion
                    // therefore moves forward only when the customer table was rebuilt and the
                    // bill table was either kept or rebuilt without error.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.06.01");
                    // The bill helper is opened outside any using block, so it is released only by
                    // these explicit calls on this path.
                    sqliteHelper.Dispose();
                    sqliteHelper.Close();
                    dbConnection.Dispose();
                    dbConnection.Close();
                    // Unlike the later methods, this one returns true inside the try. The using
                    // block still disposes dbConnection as control leaves.
                    return true;
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed. Callers see only false and must look
                    // in the log for the cause.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Replaces the maximum goods-payment settings table in the bill database with a fresh,
        /// empty one, compacts that database, and then records two parameters in the user-center
        /// database. Unlike Upgrade20150601, it drops the table without checking for rows first, so
        /// any existing settings are always discarded.
        /// </summary>
        public static bool Upgrade20150604()
        {
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                try
                {
                    //升级最高货款设置表
                    IDbHelper sqliteHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
                    // Without IF EXISTS, this throws when the table is absent. The catch then
                    // returns false, and nothing below runs.
                    sqliteHelper.ExecuteNonQuery(@"DROP TABLE BASE_GOODSPAYMENT_SETTING;");
                    // The index leads with SEND_PRO_ID, so lookups that filter on the sending
                    // province can use it. The receive province, city and county IDs and
                    // DELETIONSTATECODE extend that prefix. Because ID is the INTEGER PRIMARY KEY
                    // declared ON CONFLICT REPLACE, inserting an existing ID overwrites that row.
                    sqliteHelper.ExecuteNonQuery(@"CREATE TABLE [BASE_GOODSPAYMENT_SETTING] (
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
                    // VACUUM rebuilds the SQLite file, which returns the pages freed by the
                    // dropped table to the file system. It comes after the DROP and CREATE so that
                    // the space they release is included.
                    sqliteHelper.ExecuteNonQuery("VACUUM");

                    // Both parameter writes below happen only after the table was rebuilt and the
                    // file compacted.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.06.04");
                    // A second parameter, stored under the System category with the table's name
                    // as its code, holds a fixed date. It is formatted with
                    // BaseSystemInfo.DateTimeFormat, so it uses the same text format as the
                    // program's other stored dates.
                    parameterManager.SetParameter("System", "BASE_GOODSPAYMENT_SETTING", "Synchronous", new DateTime(2015, 6, 1).ToString(BaseSystemInfo.DateTimeFormat));
                    sqliteHelper.Dispose();
                    sqliteHelper.Close();
                    dbConnection.Dispose();
                    dbConnection.Close();
                }
                catch (Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
            // Success is returned after the using block has disposed the user-center connection,
            // whereas the catch returns false from inside it.
            return true;
        }


        /// <summary>
        /// Adds a two-column index to the quote area sub-table in the user-center database and
        /// records this step's version. CREATE INDEX has no IF NOT EXISTS, so this throws and
        /// returns false when the index already exists or the table is missing.
        /// </summary>
        public static bool Upgrade20150606()
        {
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                // The index is ordered AREA_ID then SITE_ID, so queries that filter on AREA_ID
                // alone, or on both columns, can use it, while a filter on SITE_ID alone cannot
                // use it as a prefix.
                try
                {
                    //增加地区网点索引优化查询
                    dbConnection.ExecuteNonQuery("CREATE INDEX [quote_area_sub_index] ON [DRARELOR_QUOTE_AREA_SUB] ([AREA_ID], [SITE_ID]);");

                    // The version is written only after the index was created, so a failure leaves
                    // the previous version recorded.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.06.06");
                    dbConnection.Dispose();
                    dbConnection.Close();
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
        /// Adds the NeedModifyPassword column to BaseUserLogOn in the user-center database, then
        /// records this step's version. Adding a column that already exists throws, so this step
        /// succeeds only once per database.
        /// </summary>
        public static bool Upgrade20150706()
        {
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                try
                {
                    // With DEFAULT 0, every existing logon row reads 0 in the new column, and
                    // later inserts that omit it also get 0.
                    dbConnection.ExecuteNonQuery("ALTER TABLE BaseUserLogOn ADD 'NeedModifyPassword' INT DEFAULT 0;");
                    // This is reached only when the ALTER succeeded.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.07.06");
                    dbConnection.Dispose();
                    dbConnection.Close();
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
        /// Creates the SYSTEMPARAMETER table in the user-center database and records this step's
        /// version. With no IF NOT EXISTS, the CREATE throws and the method returns false if the
        /// table is already present.
        /// </summary>
        public static bool Upgrade20150728()
        {
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                try
                {
                    // ID is NOT NULL but is neither a primary key nor indexed, so the table itself
                    // does not enforce unique IDs. WORKED defaults to 0 and ENABLED to 1, both NOT
                    // NULL, so a new row that omits them counts as not worked but enabled.
                    // DELETIONSTATECODE defaults to 0.
                    string sqlString = @"CREATE TABLE SYSTEMPARAMETER (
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
                                              );";
                    // This creates the table only. No rows are seeded.
                    dbConnection.ExecuteNonQuery(sqlString);
                    // The parameter is written through the same connection that just created the
                    // table, after the CREATE has succeeded.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.07.28");
                    dbConnection.Dispose();
                    dbConnection.Close();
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
        /// Adds the ISCOD column to the bill table in the bill database and records this step's
        /// version in the user-center database. Existing bills read 0 in the new column because of
        /// its default.
        /// </summary>
        public static bool Upgrade20150820()
        {
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                try
                {
                    // A second helper is needed because the bill table lives in the bill database,
                    // not in the user-center file that dbConnection opens.
                    IDbHelper sqliteHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
                    // This has to follow Upgrade20150601, which creates DRARELOR_BILL without this
                    // column. It throws if the column is already there.
                    sqliteHelper.ExecuteNonQuery("ALTER TABLE DRARELOR_BILL ADD 'ISCOD' INT DEFAULT 0;");

                    // The version write uses the user-center connection and runs only after the
                    // bill-table ALTER succeeded.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.08.20");
                    sqliteHelper.Dispose();
                    sqliteHelper.Close();
                    dbConnection.Dispose();
                    dbConnection.Close();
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
        /// Adds an ISCHECKBALANCE flag to both the organization and user tables in the user-center
        /// database, then records this step's version.
        /// </summary>
        public static bool Upgrade20150918()
        {
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                try
                {
                    // The organization table is altered first. If the user-table ALTER then
                    // throws, this column stays added, and the version is not written.
                    dbConnection.ExecuteNonQuery("ALTER TABLE BASEORGANIZE ADD [ISCHECKBALANCE] NUMBER(1) DEFAULT 0;");
                    // Both flags default to 0, so every existing organization and user starts with
                    // the flag off.
                    dbConnection.ExecuteNonQuery("ALTER TABLE BASEUSER ADD [ISCHECKBALANCE] NUMBER(1) DEFAULT 0;");

                    // This is reached only after both columns were added.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.09.18");
                    dbConnection.Dispose();
                    dbConnection.Close();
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
        /// Creates the bill and bill-message tables in a separate backup database, then records
        /// this step's version in the user-center database. Two independent using blocks run in
        /// sequence. If the first one fails, the method returns false before the second block
        /// opens, so the version is not written.
        /// </summary>
        public static bool Upgrade20151108()
        {
            //升级揽件运单表
            string backupConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // The backup file sits next to the user-center database in the same DataBase folder
            // under the startup path.
            backupConnectionString = backupConnectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            // FailIfMissing=false lets the SQLite provider create the backup file when it does not
            // exist yet. On a fresh install this step therefore starts from an empty database.
            using (IDbHelper backupDbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, backupConnectionString))
            {
                try
                {
                    // The column names match the bill table built by Upgrade20150601, with ISCOD
                    // already included, so the backup needs no separate ALTER like
                    // Upgrade20150820. The text after -- is a SQL line comment and ends at the
                    // line break, so the columns after it are still part of the statement.
                    string sqlString = @"CREATE TABLE [DRARELOR_BILL] (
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
                                    ";
                    // This throws if the backup database already has DRARELOR_BILL. The method then
                    // returns false before the message table is created.
                    backupDbConnection.ExecuteNonQuery(sqlString);
                    // ID is an AUTOINCREMENT integer key, so SQLite assigns increasing IDs that
                    // are never reused. BILL_CODE ties a message to a bill by value only, with no
                    // foreign key declared. The three type columns default to the text '0'.
                    sqlString = @"CREATE TABLE [DRARELOR_BILL_MESSAGE] (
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
                                        ";
                    // The message table is created only when the bill table above succeeded,
                    // because a throw there jumps straight to the catch.
                    backupDbConnection.ExecuteNonQuery(sqlString);
                    backupDbConnection.Dispose();
                    backupDbConnection.Close();
                }
                catch (Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return false;
                }
            }

            // The user-center database is opened only for the version write, after the backup
            // connection has been released.
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            // This block has its own catch, so a failure to record the version also returns false,
            // even though both backup tables already exist.
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                try
                {
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    // The version is stored in the user-center database, not in the backup file
                    // whose schema this step changed.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.11.08");
                    dbConnection.Dispose();
                    dbConnection.Close();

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
        /// Creates the ItemsDrarelorCurrencyTransfer table and adds a Statistics column to
        /// BASEAREA, both in the user-center database, then records this step's version. The two
        /// DDL statements run in order, and neither checks whether its target already exists.
        /// </summary>
        public static bool Upgrade20151124()
        {
            string baseProviderSettings = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            baseProviderSettings = baseProviderSettings.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbConnection = DbHelperFactory.GetHelper(CurrentDbType.SQLite, baseProviderSettings))
            {
                try
                {
                    //增加直运专车基础资料表
                    dbConnection.ExecuteNonQuery(@"CREATE TABLE [ItemsDrarelorCurrencyTransfer] (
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
                    // DEFAULT 1 makes every existing area row read 1 in Statistics, the opposite
                    // default from the other flags added in this file. If this ALTER throws, the
                    // table created just above stays in place, and the version is not written.
                    dbConnection.ExecuteNonQuery("ALTER TABLE BASEAREA ADD 'Statistics' INT DEFAULT 1;");
                    BaseParameterManager parameterManager = new BaseParameterManager(dbConnection, BaseSystemInfo.UserInfo);
                    // This is reached only after both the table and the column were added.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.11.24");
                    dbConnection.Dispose();
                    dbConnection.Close();
                }
                catch (Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
            return true;
        }
    }
}
