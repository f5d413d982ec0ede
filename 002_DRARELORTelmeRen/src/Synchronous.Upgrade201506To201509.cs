/*
 * Each static method applies one schema upgrade to the local SQLite databases and records it by
 * writing a version string. The user-centre database is opened from a connection string whose
 * {StartupPath} placeholder is filled from BaseSystemInfo.StartupPath. Some steps also open the
 * waybill database through GetBillSqliteConnection. Every method runs its DDL first and then
 * writes the version through BaseParameterManager under the User / DBVersion / Synchronous key in
 * the user-centre database, so the version only changes when every earlier statement succeeded.
 * Any exception is passed to LogException and turned into a false result; none of the methods
 * reads the stored version before acting.
 */
using System;
using DotNet.Utilities;
using DotNet.Business;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 数据更新工具。
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 2015.06.01的数据更新方法
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150601()
        {
            /* 根据数据路径，更新用户中心的数据库连接字符串 */
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=CHANGE_ME";
            // Only the placeholder is replaced, so the database always sits in a DataBase folder
            // under the startup path; with StartupPath D:\Client the source becomes
            // D:\Client/DataBase/DRARELOR.UserCenter.db. FailIfMissing=false lets the SQLite
            // provider create an empty file instead of failing when it is absent.
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);

            // The helper is created before the try block, so an exception from GetHelper reaches
            // the caller instead of being logged and turned into false.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
            IDbHelper helper = null;
            // Every statement from here on shares one outcome: any exception skips the version
            // write and ends in the catch below.
            try
            {
                /* SQLite更新Index名称 */
                dbHelper.ExecuteNonQuery("DROP TABLE BASECUSTOMER;");
                // The old BASECUSTOMER table and all its rows are dropped before the new
                // definition is created; if the table does not exist, the DROP throws and the
                // method returns false without writing a version. Under SQLite type affinity,
                // VARCHAR2 columns get TEXT affinity and NUMBER or DATE columns get NUMERIC
                // affinity, and the declared lengths are not enforced. ON CONFLICT REPLACE on the
                // ID key means inserting an existing ID replaces the older row instead of failing.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [BASECUSTOMER] (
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
                // The second helper points at the waybill database, a separate file from the
                // user-centre database that dbHelper uses, so changes to the two files are not
                // atomic with each other.
                helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, GetBillSqliteConnection());
                /* 新建单据表 */
                object obj = helper.ExecuteScalar("SELECT COUNT(1) FROM DRARELOR_BILL");
                // The bill table is only rebuilt when it holds no rows; with 0 rows it is dropped
                // and recreated, and with 5 rows it keeps its old layout so existing waybills
                // survive. If the table is missing, the COUNT query throws and the method returns
                // false.
                if (obj != null && Convert.ToInt32(obj) == 0)
                {
                    // The DROP has to come first because CREATE TABLE without IF NOT EXISTS fails
                    // on an existing name.
                    helper.ExecuteNonQuery("DROP TABLE DRARELOR_BILL;");
                    // The many NOT NULL columns mean any insert into the rebuilt table must supply
                    // sender, receiver, region IDs and creator fields, or SQLite rejects the row.
                    helper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL] (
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

                // The parameter manager is bound to dbHelper, so the version is always stored in
                // the user-centre database, even when the schema change was made to the waybill
                // database.
                BaseParameterManager pm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // The version string is written last, after both databases were changed, so a
                // failure at any earlier step leaves the previous version in place.
                pm.SetValue("User", "DBVersion", "Synchronous", "5.2015.06.01");

                // The waybill helper is released here on success and again in the finally
                // block below.
                helper.Dispose();
                helper.Close();
                dbHelper.Dispose();
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers see only false and must not
                // assume which statement failed.
                LogException(ex);
                return false;
            }
            finally
            {
                // The finally block runs after both return paths, so dbHelper is released even
                // when a statement throws; on success it runs after the explicit Dispose and Close
                // above.
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
                if (helper != null)
                {
                    helper.Dispose();
                }
            }
        }

        /// <summary>
        /// 修正收货信份价格计算问题，2015.06.04的数据更新方法、
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150604()
        {
            /* 根据数据路径，更新用户中心的数据库连接字符串 */
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=CHANGE_ME";
            // The user-centre path is built the same way as in the other steps, because this
            // method writes its version there even though its DDL targets the waybill database.
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);

            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
            IDbHelper helper = null;
            try
            {

                // The waybill database is opened here because BASE_GOODSPAYMENT_SETTING lives
                // there, not in the user-centre file.
                helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, GetBillSqliteConnection());

                // Dropping first discards all existing rows of the setting table; if the table is
                // absent, SQLite raises an error and the method returns false.
                helper.ExecuteNonQuery("DROP TABLE BASE_GOODSPAYMENT_SETTING;");
                // ID is declared INTEGER PRIMARY KEY, which makes it an alias of the SQLite rowid,
                // and ON CONFLICT REPLACE makes a duplicate ID overwrite the stored row. The index
                // covers send province, receive province, city, county and deletion state in that
                // order, so lookups that filter on a leading prefix of these columns can use it.
                // The CREATE TABLE and CREATE INDEX statements are sent as one command text.
                helper.ExecuteNonQuery(@"CREATE TABLE [BASE_GOODSPAYMENT_SETTING] (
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
                // VACUUM rebuilds the waybill database file and returns pages freed by the dropped
                // table. SQLite refuses VACUUM inside an open transaction, so it has to run on its
                // own after the DDL.
                helper.ExecuteNonQuery("VACUUM");

                BaseParameterManager pm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // As in every step, the version is written only after the waybill changes have run
                // without an exception.
                pm.SetValue("User", "DBVersion", "Synchronous", "5.2015.06.04");
                // A fixed DateTime, formatted with BaseSystemInfo.DateTimeFormat, is stored under
                // the System category and keyed by the table name. The value depends on that
                // format setting, so a different format yields a different stored string.
                pm.SetValue("System", "BASE_GOODSPAYMENT_SETTING", "Synchronous", new DateTime(2015, 6, 1).ToString(BaseSystemInfo.DateTimeFormat));

                // As in the first step, the waybill helper is released here and again in the
                // finally block.
                helper.Dispose();
                helper.Close();
                dbHelper.Dispose();
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
            finally
            {
                // Both dbHelper and the waybill helper are covered here.
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
                if (helper != null)
                {
                    helper.Dispose();
                }
            }
        }

        /// <summary>
        /// Only the user-centre database is touched: an index on DRARELOR_QUOTE_AREA_SUB over AREA_ID
        /// then SITE_ID, and then the version write.
        /// </summary>
        public static bool Upgrade20150606()
        {
            /* 根据数据路径，更新用户中心的数据库连接字符串 */
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=CHANGE_ME";
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);

            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
            try
            {

                // CREATE INDEX has no IF NOT EXISTS, so running this step a second time throws
                // because the index already exists, and the method returns false without changing
                // the stored version. The table itself must already exist in the user-centre
                // database.
                dbHelper.ExecuteNonQuery("CREATE INDEX [quote_area_sub_index] ON [DRARELOR_QUOTE_AREA_SUB] ([AREA_ID], [SITE_ID]);");

                BaseParameterManager pm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // The version is written to the same connection that received the index, so both
                // live in the user-centre file.
                pm.SetValue("User", "DBVersion", "Synchronous", "5.2015.06.06");

                dbHelper.Dispose();
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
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

        /// <summary>
        /// 为用户登录信息增加强制修改密码属性
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150706()
        {
            /* 根据数据路径，更新用户中心的数据库连接字符串 */
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=CHANGE_ME";
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);

            // Only the user-centre database is opened, since BaseUserLogOn lives there.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
            try
            {

                // ADD with DEFAULT 0 gives every existing login row the value 0 without an UPDATE.
                // A second run fails because the column already exists.
                dbHelper.ExecuteNonQuery("ALTER TABLE BaseUserLogOn ADD 'NeedModifyPassword' INT DEFAULT 0;");

                BaseParameterManager pm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // This version marks the login table change; it is written only when the ALTER
                // succeeded.
                pm.SetValue("User", "DBVersion", "Synchronous", "5.2015.07.06");

                dbHelper.Dispose();
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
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

        /// <summary>
        /// A new SYSTEMPARAMETER table is created in the user-centre database, and then the version
        /// is recorded.
        /// </summary>
        public static bool Upgrade20150728()
        {
            /* 根据数据路径，更新用户中心的数据库连接字符串 */
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=CHANGE_ME";
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);

            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
            try
            {

                // The table has no primary key or unique constraint, so ID is only NOT NULL and
                // duplicate IDs are accepted. WORKED defaults to 0 and ENABLED to 1, so rows
                // inserted without these columns are stored as not worked and enabled. CREATE
                // TABLE without IF NOT EXISTS makes a repeat run throw.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE SYSTEMPARAMETER (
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

                BaseParameterManager pm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // Writing the version last means a failed CREATE leaves the earlier version in
                // place.
                pm.SetValue("User", "DBVersion", "Synchronous", "5.2015.07.28");

                dbHelper.Dispose();
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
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

        /// <summary>
        /// The column is added to the waybill database, while the version is still recorded in the
        /// user-centre database through dbHelper.
        /// </summary>
        public static bool Upgrade20150820()
        {
            /* 根据数据路径，更新用户中心的数据库连接字符串 */
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=CHANGE_ME";
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);

            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
            IDbHelper helper = null;
            try
            {

                // This opens the waybill file, not the user-centre file. Only the waybill file
                // holds DRARELOR_BILL.
                helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, GetBillSqliteConnection());
                // The new ISCOD column defaults to 0 for all existing waybills. If DRARELOR_BILL is
                // missing or already has the column, the ALTER throws and the method returns
                // false.
                helper.ExecuteNonQuery("ALTER TABLE DRARELOR_BILL ADD 'ISCOD' INT DEFAULT 0;");


                BaseParameterManager pm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // The version is recorded only after the waybill ALTER succeeded.
                pm.SetValue("User", "DBVersion", "Synchronous", "5.2015.08.20");

                helper.Dispose();
                helper.Close();
                dbHelper.Dispose();
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
                if (helper != null)
                {
                    helper.Dispose();
                }
            }
        }

        /// <summary>
        /// Two user-centre tables each get an ISCHECKBALANCE flag, and then the version is
        /// recorded.
        /// </summary>
        public static bool Upgrade20150918()
        {
            /* 根据数据路径，更新用户中心的数据库连接字符串 */
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=CHANGE_ME";
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);

            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
            try
            {
                // The organisation flag is added first; DEFAULT 0 fills it for every existing row.
                dbHelper.ExecuteNonQuery("ALTER TABLE BASEORGANIZE ADD [ISCHECKBALANCE] NUMBER(1) DEFAULT 0;");
                // This ALTER runs only after the first one succeeded. If it throws, BASEORGANIZE
                // already has its new column and the version is left unchanged, so running the
                // step again fails at the first ALTER.
                dbHelper.ExecuteNonQuery("ALTER TABLE BASEUSER ADD [ISCHECKBALANCE] NUMBER(1) DEFAULT 0;");


                BaseParameterManager pm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // The version is written only when both ALTER statements succeeded.
                pm.SetValue("User", "DBVersion", "Synchronous", "5.2015.09.18");

                dbHelper.Dispose();
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
            finally
            {
                if (dbHelper != null)
                {
                    // As in the other steps, this disposal also runs when an ALTER threw, so the
                    // user-centre connection is released on both paths.
                    dbHelper.Dispose();
                }
            }
        }
    }
}
