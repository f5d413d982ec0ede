/*
 * Upgrades the local SQLite user-center database to schema version 5.2015.05.05 in one static call
 * that returns true on success and false on failure. It builds the connection string from the
 * application's startup folder and gets a helper for that file, plus a second helper for the bill
 * database. It then runs a fixed sequence of statements: it clears selected System parameter rows,
 * adds an ENABLED column to BASEUSERLOGON, and drops and recreates BASEAREA, BASEORGANIZE,
 * BASEUSER and the four DRARELOR_QUOTE tables, so every one of those tables comes back empty. Only
 * after all of that does it record the new version through BaseParameterManager. The statements
 * run one after another with no transaction around them, so a failure part-way leaves the earlier
 * changes in place while the method logs the exception and returns false.
 */
using System;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.GatewayAgent.Data;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill;
using Newtonsoft.Json;


namespace DRARELOR.CaltaLin
{
    public partial class Synchronous
    {
        /// <summary>
        /// 升级数据库=2015.5.5
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150505()
        {

            // In System.Data.SQLite connection strings, FailIfMissing=false creates an empty
            // database file when none exists at the path, and Pooling=true lets closed connections
            // be reused. On a freshly created empty file the first DELETE below has no
            // BASEPARAMETER table to act on, so the run ends in the catch.
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // The placeholder is swapped for the folder holding the executable, and the forward
            // slash still works as a separator on Windows. For example, a StartupPath of D:\Tool
            // gives D:\Tool/DataBase/DRARELOR.UserCenter.db.
            connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            // Every statement in the try block, and the version write at its end, goes through
            // this helper, so all schema changes land in the user-center file.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);

            // This second helper opens the separate bill database through the shared connection
            // string. It is closed together with the main helper, on success and on failure.
            IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // The try covers every statement up to the version write, so an exception at any step
            // skips the remaining steps, including the version record.
            try
            {
                // Clears the System-category parameter rows whose PARAMETERID is one of the listed
                // names and whose PARAMETERCODE starts with Synchronous. All of those names except
                // BaseStaff correspond to tables that are dropped and rebuilt below. SQLite's LIKE
                // ignores ASCII case by default, so 'synchronousX' also matches.
                dbHelper.ExecuteNonQuery(@"DELETE FROM [main].[BASEPARAMETER]
                                                 WHERE [CATEGORYCODE] = 'System'
                                                  AND ([PARAMETERID] = 'BaseUser' 
                                                    OR [PARAMETERID] = 'BaseOrganize' 
                                                    OR [PARAMETERID] = 'BaseStaff' 
                                                    OR [PARAMETERID] = 'BaseArea'
                                                    OR [PARAMETERID] = 'DRARELOR_QUOTE_PRICE'
                                                    OR [PARAMETERID] = 'DRARELOR_QUOTE_EXPRESSION'
                                                    OR [PARAMETERID] = 'DRARELOR_QUOTE_AREA'
                                                    OR [PARAMETERID] = 'DRARELOR_QUOTE_AREA_SUB')
                                              AND [PARAMETERCODE] LIKE 'Synchronous%';");

                #region 修改字段
                // Existing BASEUSERLOGON rows read the new column as 1. SQLite rejects adding a
                // column that already exists, so on a file that already has ENABLED this step
                // errors. If that error surfaces as an exception, control reaches the catch after
                // the DELETE has run but before any table is dropped.
                dbHelper.ExecuteNonQuery(@"ALTER TABLE BASEUSERLOGON ADD 'ENABLED' NUMBER(1) DEFAULT 1;");
                // The DROP has no IF EXISTS, so a database without BASEAREA errors here. When the
                // DROP succeeds, every stored area row is lost, because the table is rebuilt empty
                // on the next call.
                dbHelper.ExecuteNonQuery(@"DROP TABLE BASEAREA;");
                // One call carries the table definition and its four CREATE INDEX statements,
                // separated by semicolons. The PRIMARY KEY ... ON CONFLICT REPLACE clause means
                // that inserting an Id that already exists deletes the old row and keeps the new
                // one. For example, two inserts with Id 7 leave only the second row. The last
                // index covers ParentId followed by FullName. SQLite compares identifiers without
                // regard to case, so the indexes' [BaseArea] resolves to this [BASEAREA] table.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [BASEAREA] (
                                        [Id] int NOT NULL ON CONFLICT REPLACE, 
                                        [ParentId] int, 
                                        [Code] nvarchar(50), 
                                        [FullName] nvarchar(50) NOT NULL, 
                                        [ShortName] nvarchar(50), 
                                        [Layer] int, 
                                        [Whole] smallint NOT NULL DEFAULT 0, 
                                        [Send] smallint NOT NULL DEFAULT 0, 
                                        [Receive] smallint NOT NULL DEFAULT 0, 
                                        [Postalcode] nvarchar(10), 
                                        [Province] nvarchar(50), 
                                        [City] nvarchar(50), 
                                        [District] nvarchar(50), 
                                        [QuickQuery] nvarchar(100), 
                                        [SimpleSpelling] nvarchar(50), 
                                        [Longitude] nvarchar(16), 
                                        [Latitude] nvarchar(16), 
                                        [NetworkOrders] smallint, 
                                        [AllowToPay] smallint NOT NULL DEFAULT 0, 
                                        [MaxToPayment] int NOT NULL DEFAULT 0, 
                                        [AllowGoodsPay] smallint NOT NULL DEFAULT 0, 
                                        [MaxGoodsPayment] int NOT NULL DEFAULT 0, 
                                        [ManageCompanyId] nvarchar(50), 
                                        [ManageCompanyCode] nvarchar(50), 
                                        [ManageCompany] nvarchar(50), 
                                        [Mark] nvarchar(10), 
                                        [OutOfRange] smallint, 
                                        [DelayDay] INT NOT NULL DEFAULT 0, 
                                        [Opening] INT DEFAULT 0, 
                                        [Enabled] smallint NOT NULL DEFAULT 1, 
                                        [AllowEdit] smallint, 
                                        [AllowDelete] smallint, 
                                        [IsPublic] smallint NOT NULL DEFAULT 1, 
                                        [DeletionStateCode] smallint NOT NULL DEFAULT 0, 
                                        [SortCode] int, 
                                        [Description] nvarchar(200), 
                                        [CreateOn] smalldatetime, 
                                        [CreateUserId] nvarchar(20), 
                                        [CreateBy] nvarchar(20), 
                                        [ModifiedOn] smalldatetime, 
                                        [ModifiedUserId] nvarchar(20), 
                                        [ModifiedBy] nvarchar(20), 
                                        [PrintMark] NVARCHAR(50), 
                                        CONSTRAINT [] PRIMARY KEY ([Id]) ON CONFLICT REPLACE);
                                        CREATE INDEX [BaseArea_Layer] ON [BaseArea] ([Layer]);
                                        CREATE INDEX [BaseArea_ParentId] ON [BaseArea] ([ParentId]);
                                        CREATE INDEX [I_BaseArea_FULLNAME] ON [BaseArea] ([FullName]);
                                        CREATE INDEX [I_MaxToPayMent] ON [BaseArea] ([ParentId], [FullName]);");

                // As with BASEAREA, a missing table makes this DROP fail. A successful drop
                // discards all organization rows before the empty table is created.
                dbHelper.ExecuteNonQuery(@"DROP TABLE BASEORGANIZE;");
                // SQLite maps these declared types by affinity: NUMBER and DATE columns get
                // NUMERIC affinity and VARCHAR2 columns get TEXT affinity. The declared lengths
                // and precisions are not enforced, so a 60-character CODE still fits in
                // VARCHAR2(50). CODE and FULLNAME must be supplied on insert. ISINNERORGANIZE,
                // CONTAINCHILDNODES and WEIGHTRATIO fall back to their defaults when omitted.
                // Apart from the primary key, no indexes are created.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [BASEORGANIZE] (
                                        [ID] NUMBER(10) NOT NULL ON CONFLICT REPLACE, 
                                        [PARENTID] NUMBER(10), 
                                        [CODE] VARCHAR2(50) NOT NULL, 
                                        [SHORTNAME] VARCHAR2(50), 
                                        [FULLNAME] VARCHAR2(200) NOT NULL, 
                                        [CATEGORYCODE] VARCHAR2(50), 
                                        [LAYER] NUMBER(2) DEFAULT 0, 
                                        [OUTERPHONE] VARCHAR2(200), 
                                        [INNERPHONE] VARCHAR2(200), 
                                        [FAX] VARCHAR2(50), 
                                        [POSTALCODE] VARCHAR2(50), 
                                        [ADDRESS] VARCHAR2(200), 
                                        [WEB] VARCHAR2(200), 
                                        [ISINNERORGANIZE] NUMBER(1) NOT NULL DEFAULT 0, 
                                        [BANK] VARCHAR2(100), 
                                        [BANKACCOUNT] VARCHAR2(100), 
                                        [DELETIONSTATECODE] NUMBER(1) DEFAULT 0, 
                                        [ENABLED] NUMBER(1) DEFAULT 1, 
                                        [SORTCODE] NUMBER(10), 
                                        [DESCRIPTION] VARCHAR2(1000), 
                                        [CREATEON] DATE, 
                                        [CREATEUSERID] VARCHAR2(50), 
                                        [CREATEBY] VARCHAR2(50), 
                                        [MODIFIEDON] DATE, 
                                        [MODIFIEDUSERID] VARCHAR2(50), 
                                        [MODIFIEDBY] VARCHAR2(50), 
                                        [PARENTNAME] VARCHAR2(50), 
                                        [PROVINCE] VARCHAR2(50), 
                                        [CITY] VARCHAR2(50), 
                                        [DISTRICT] VARCHAR2(50), 
                                        [COMPANYNAME] VARCHAR2(50), 
                                        [AREA] VARCHAR2(50), 
                                        [COSTCENTER] VARCHAR2(50), 
                                        [JOININGMETHODS] VARCHAR2(50), 
                                        [CONTAINCHILDNODES] NUMBER(1) NOT NULL DEFAULT 0, 
                                        [QUICKQUERY] VARCHAR2(100), 
                                        [SIMPLESPELLING] VARCHAR2(50), 
                                        [STANDARDNAME] VARCHAR2(50), 
                                        [STANDARDCODE] VARCHAR2(50), 
                                        [COMPANYID] VARCHAR2(50), 
                                        [COMPANYCODE] VARCHAR2(50), 
                                        [FINANCIALCENTER] VARCHAR2(50), 
                                        [LONGITUDE] VARCHAR2(20), 
                                        [LATITUDE] VARCHAR2(20), 
                                        [PROVINCEID] NUMBER(10), 
                                        [CITYID] NUMBER(10), 
                                        [DISTRICTID] NUMBER(10), 
                                        [STREET] VARCHAR2(50), 
                                        [STREETID] NUMBER(10), 
                                        [SENDAIR] NUMBER(1) DEFAULT 0, 
                                        [CALCULATECOMEFEE] NUMBER(1) DEFAULT 0, 
                                        [CALCULATERECEIVEFEE] NUMBER(1) DEFAULT 0, 
                                        [STATISTICALNAME] VARCHAR2(30), 
                                        [BILLSUBSIDY] NUMBER(5,2) DEFAULT 0, 
                                        [SENDFEE] NUMBER(5,2), 
                                        [LEVELTWOTRANSFERFEE] NUMBER(5,2), 
                                        [BILLBALANCESITE] VARCHAR2(30), 
                                        [LEVELTWOTRANSFERCENTER] VARCHAR2(30), 
                                        [PROVINCESITE] VARCHAR2(30), 
                                        [BIGAREA] VARCHAR2(30), 
                                        [MASTER] VARCHAR2(50), 
                                        [MASTERMOBILE] VARCHAR2(50), 
                                        [MASTERQQ] VARCHAR2(50), 
                                        [EMERGENCYCALL] VARCHAR2(50), 
                                        [BUSINESSPHONE] VARCHAR2(50), 
                                        [MANAGER] VARCHAR2(50), 
                                        [MANAGERMOBILE] VARCHAR2(50), 
                                        [MANAGERQQ] VARCHAR2(50), 
                                        [WEIGHTRATIO] NUMBER(6) NOT NULL DEFAULT 6000, 
                                        [COSTCENTERID] NUMBER(10), 
                                        [FINANCIALCENTERID] NUMBER(10), 
                                        [MANAGEID] NUMBER(10), 
                                        [MANAGENAME] VARCHAR2(50), 
                                        CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");

                // This is the third table dropped and rebuilt. If an earlier step threw, it is
                // never reached, and BASEUSER keeps its old shape and rows.
                dbHelper.ExecuteNonQuery(@"DROP TABLE BASEUSER;");
                // COMPANYID is NOT NULL with no default, so every insert must provide it. ID
                // conflicts replace the existing row through the key clause. ENABLED, ISSTAFF and
                // ISVISIBLE default to 1 and ISADMINISTRATOR to 0. Because NUMBER(1,0) is not
                // enforced, SCORE and FANS can still hold values such as 25.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [BASEUSER] (
                                        [ID] NUMBER(10,0) NOT NULL, 
                                        [CODE] VARCHAR2(50), 
                                        [USERNAME] VARCHAR2(50), 
                                        [REALNAME] VARCHAR2(50), 
                                        [NICKNAME] VARCHAR2(50), 
                                        [QUICKQUERY] VARCHAR2(100), 
                                        [COMPANYID] VARCHAR2(50) NOT NULL, 
                                        [COMPANYNAME] VARCHAR2(50), 
                                        [SUBCOMPANYID] VARCHAR2(50), 
                                        [SUBCOMPANYNAME] VARCHAR2(50), 
                                        [DEPARTMENTID] VARCHAR2(50), 
                                        [DEPARTMENTNAME] VARCHAR2(50), 
                                        [WORKGROUPID] VARCHAR2(50), 
                                        [WORKGROUPNAME] VARCHAR2(50), 
                                        [WORKCATEGORY] VARCHAR2(50), 
                                        [SECURITYLEVEL] NUMBER(2,0), 
                                        [SIGNATURE] VARCHAR2(200), 
                                        [DUTY] VARCHAR2(50), 
                                        [TITLE] VARCHAR2(50), 
                                        [GENDER] VARCHAR2(6), 
                                        [BIRTHDAY] VARCHAR2(50), 
                                        [LANG] VARCHAR2(50), 
                                        [THEME] VARCHAR2(50), 
                                        [SCORE] NUMBER(1,0) DEFAULT 0, 
                                        [FANS] NUMBER(1,0) DEFAULT 0, 
                                        [HOMEADDRESS] VARCHAR2(200), 
                                        [ISSTAFF] NUMBER(1,0) DEFAULT 1, 
                                        [ISVISIBLE] NUMBER(1,0) DEFAULT 1, 
                                        [ENABLED] NUMBER(1,0) DEFAULT 1, 
                                        [AUDITSTATUS] VARCHAR2(50), 
                                        [DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0, 
                                        [SORTCODE] NUMBER(10,0), 
                                        [DESCRIPTION] VARCHAR2(800), 
                                        [CREATEON] DATE, 
                                        [CREATEUSERID] VARCHAR2(50), 
                                        [CREATEBY] VARCHAR2(50), 
                                        [MODIFIEDON] DATE, 
                                        [MODIFIEDUSERID] VARCHAR2(50), 
                                        [MODIFIEDBY] VARCHAR2(50), 
                                        [SUBDEPARTMENTID] VARCHAR2(50), 
                                        [SUBDEPARTMENTNAME] VARCHAR2(50), 
                                        [PROVINCE] VARCHAR2(50), 
                                        [CITY] VARCHAR2(50), 
                                        [DISTRICT] VARCHAR2(50), 
                                        [USERFROM] VARCHAR2(50), 
                                        [SIMPLESPELLING] VARCHAR2(50), 
                                        [IDCARD] VARCHAR2(50), 
                                        [MANAGERID] NUMBER(10,0), 
                                        [ISADMINISTRATOR] NUMBER(1,0) DEFAULT 0, 
                                        [DEPARTMENTCODE] VARCHAR2(50), 
                                        [MANAGERAUDITSTATUS] VARCHAR2(20), 
                                        [MANAGERAUDITDATE] DATE, 
                                        CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");

                // The quote tables key on a 38-character text ID rather than an integer.
                // SEND_AREA_ID and DISP_AREA_ID in DRARELOR_QUOTE_PRICE and AREA_ID in
                // DRARELOR_QUOTE_AREA_SUB hold values of that same width. No foreign keys are
                // declared, so nothing in the schema keeps those references consistent.
                dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_QUOTE_AREA;");
                // Inserts must supply USE_SITE, AREA_TYPE, CREATEUSERID, CREATEBY, CREATESITE and
                // CREATEON, since none of them has a default. CREATEON here, unlike in the SUB and
                // EXPRESSION tables, is not filled in by the database. SITE_ID may be left null.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_QUOTE_AREA] (
                                        [ID] VARCHAR2(38 ) NOT NULL, 
                                        [AREA_NAME] VARCHAR2(100 ), 
                                        [USE_SITE] VARCHAR2(30 ) NOT NULL, 
                                        [SITE_ID] NUMBER(10,0), 
                                        [AREA_TYPE] NUMBER(1,0) NOT NULL, 
                                        [SEQ_NUM] NUMBER(5,0), 
                                        [REMARK] VARCHAR2(50 ), 
                                        [CREATEUSERID] VARCHAR2(30 ) NOT NULL, 
                                        [CREATEBY] VARCHAR2(20 ) NOT NULL, 
                                        [CREATESITE] VARCHAR2(30 ) NOT NULL, 
                                        [CREATEON] DATE NOT NULL, 
                                        [MODIFIEDUSERID] VARCHAR2(30 ), 
                                        [MODIFIEDBY] VARCHAR2(20 ), 
                                        [MODIFIEDSITE] VARCHAR2(30 ), 
                                        [MODIFIEDON] DATE, 
                                        [DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0, 
                                        CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");

                // DRARELOR_QUOTE_AREA_SUB keys on its own ID. The same AREA_ID can therefore appear
                // on many rows, one per site.
                dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_QUOTE_AREA_SUB;");
                // Only SITE_NAME, AREA_ID and ID must be supplied. An omitted CREATEON is filled
                // with datetime('now','localtime'), which stores local time as text in the form
                // YYYY-MM-DD HH:MM:SS.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_QUOTE_AREA_SUB] (
                                        [AREA_ID] VARCHAR2(38 ) NOT NULL, 
                                        [SITE_NAME] VARCHAR2(1000 ) NOT NULL, 
                                        [SITE_ID] NUMBER(10,0), 
                                        [ID] VARCHAR2(38 ) NOT NULL, 
                                        [MODIFIEDON] DATE, 
                                        [DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0, 
                                        [MODIFIEDUSERID] VARCHAR2(30 ), 
                                        [MODIFIEDBY] VARCHAR2(30 ), 
                                        [CREATEON] DATE NOT NULL DEFAULT (datetime('now','localtime')), 
                                        [CREATEBY] VARCHAR2(30 ), 
                                        [CREATEUSERID] VARCHAR2(30 ), 
                                        CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");

                // DRARELOR_QUOTE_EXPRESSION rows belong to a price quote through QUOTE_ID.
                // START_WEIGHT, END_WEIGHT, MUTILY_VALUE and ADD_VALUE default to 0 when a row
                // omits them.
                dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_QUOTE_EXPRESSION;");
                // Each row needs QUOTE_ID and the three CREATE columns other than CREATEON, which
                // defaults to the current local time text. No index is created on QUOTE_ID, so
                // fetching the rows of one quote scans the whole table.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_QUOTE_EXPRESSION] (
                                        [ID] VARCHAR2(38 ) NOT NULL, 
                                        [QUOTE_ID] VARCHAR2(38 ) NOT NULL, 
                                        [START_WEIGHT] NUMBER(10,2) NOT NULL DEFAULT 0, 
                                        [END_WEIGHT] NUMBER(10,2) NOT NULL DEFAULT 0, 
                                        [BL_WEIGHT] NUMBER(1,0) DEFAULT 0, 
                                        [WEIGHT_PRICE] NUMBER(10,2) DEFAULT 0, 
                                        [PIECE_PRICE] NUMBER(10,2) DEFAULT 0, 
                                        [FIRST_PRICE] NUMBER(10,2) DEFAULT 0, 
                                        [CONTINUED_PRICE] NUMBER(10,2) DEFAULT 0, 
                                        [CALCULATE_EXPRESSION] VARCHAR2(50 ), 
                                        [CONDITION_EXPRESSION] VARCHAR2(30 ), 
                                        [REMARK] VARCHAR2(50 ), 
                                        [CREATEBY] VARCHAR2(30 ) NOT NULL, 
                                        [CREATEUSERID] VARCHAR2(30 ) NOT NULL, 
                                        [CREATESITE] VARCHAR2(30 ) NOT NULL, 
                                        [CREATEON] DATE NOT NULL DEFAULT (datetime('now','localtime')), 
                                        [MODIFIEDBY] VARCHAR2(30 ), 
                                        [MODIFIEDUSERID] VARCHAR2(30 ), 
                                        [MODIFIEDSITE] VARCHAR2(30 ), 
                                        [MODIFIEDON] DATE, 
                                        [MUTILY_VALUE] NUMBER(10,2) NOT NULL DEFAULT 0, 
                                        [ADD_VALUE] NUMBER(10,2) NOT NULL DEFAULT 0, 
                                        [DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0, 
                                        CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");

                // DRARELOR_QUOTE_PRICE is the last table recreated. SITE_ID is NOT NULL here, while
                // it is optional in the area tables. WEIGHT_TYPE and PRICE_TYPE default to 1001,
                // and PRICE_STATUS defaults to 1.
                dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_QUOTE_PRICE;");
                // CLASS has TEXT affinity, so its default of 2 is stored as the text '2' and
                // compares as text. CREATEON, SITE_ID and the CREATE user and site columns have no
                // default and must be given on insert. SORT_NO defaults to 1 and DELETIONSTATECODE
                // to 0.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_QUOTE_PRICE] (
                                        [QUOTE_NAME] VARCHAR2(50 ) NOT NULL, 
                                        [ID] VARCHAR2(38 ) NOT NULL, 
                                        [USE_SITE] VARCHAR2(30 ) NOT NULL, 
                                        [FEE_TYPE] VARCHAR2(20 ) NOT NULL, 
                                        [GOODS_TYPE] VARCHAR2(20 ), 
                                        [TIME_LIMITED] VARCHAR2(20 ), 
                                        [WEIGHT_TYPE] NUMBER(10,0) DEFAULT 1001, 
                                        [SOON_PIECE_TYPE] VARCHAR2(16 ), 
                                        [CARRIES_NUMBER] NUMBER(10,2) DEFAULT 0, 
                                        [DISCARDS_NUMBER] NUMBER(10,2) DEFAULT 0, 
                                        [CLASS] VARCHAR2(30 ) DEFAULT 2, 
                                        [LEAST_PRICE] NUMBER(10,2) DEFAULT 0, 
                                        [PRICE_TYPE] NUMBER(10,0) DEFAULT 1001, 
                                        [SEND_AREA_ID] VARCHAR2(38 ), 
                                        [SEND_AREA_NAME] VARCHAR2(50 ), 
                                        [DISP_AREA_ID] VARCHAR2(38 ), 
                                        [DISP_AREA_NAME] VARCHAR2(50 ), 
                                        [START_DATE] DATE, 
                                        [END_DATE] DATE, 
                                        [PRICE_STATUS] NUMBER(1,0) NOT NULL DEFAULT 1, 
                                        [REMARK] VARCHAR2(100 ), 
                                        [CREATEUSERID] VARCHAR2(30 ) NOT NULL, 
                                        [CREATEBY] VARCHAR2(20 ) NOT NULL, 
                                        [CREATESITE] VARCHAR2(30 ) NOT NULL, 
                                        [CREATEON] DATE NOT NULL, 
                                        [MODIFIEDUSERID] VARCHAR2(30 ), 
                                        [MODIFIEDBY] VARCHAR2(20 ), 
                                        [MODIFIEDSITE] VARCHAR2(30 ), 
                                        [MODIFIEDON] DATE, 
                                        [SITE_ID] NUMBER(10,0) NOT NULL, 
                                        [SORT_NO] NUMBER(10,0) DEFAULT 1, 
                                        [DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0, 
                                        CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");
                #endregion

                // The parameter manager works on the same user-center helper, so the version lands
                // in that file's parameter table, attributed to BaseSystemInfo.UserInfo.
                BaseParameterManager sysconfigruation = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // The version write is reached only when every schema statement above returned
                // without throwing. A stored value of 5.2015.05.05 therefore shows that the full
                // sequence completed, while a run that failed part-way leaves the version
                // unchanged.
                sysconfigruation.SetParameter("User", "DBVersion", "Synchronous", "5.2015.05.05");

                // The helpers are closed explicitly on this path and again in the catch, because
                // no finally block exists. Any new exit from the try must close both as well.
                dbHelper.Close();
                // The bill-database helper is closed last on the success path, matching the order
                // used in the catch.
                dbHelperUser.Close();
                // True is returned only after the version write and both closes have completed.
                return true;
            }
            catch (Exception ex)
            {
                // The exception is written to the log and then swallowed, so the caller sees only
                // the false return value, not which statement failed.
                LogUtil.WriteException(ex);
                // Closing in the catch mirrors the success path. Nothing is rolled back, so tables
                // dropped or created before the failure stay as they are.
                dbHelper.Close();
                // The second helper is closed here as well, so neither exit leaves it open.
                dbHelperUser.Close();
                // False means some step threw. Depending on where that happened, the database may
                // hold any prefix of the changes, from none to every table rebuilt without the
                // version record.
                return false;
            }
        }
    }
}
