/*
 * Upgrades the SQLite user-center database in one static call that runs a fixed series of
 * statements in order through a single helper. It first deletes certain parameter rows, then adds
 * a column to BASEUSERLOGON, then drops and recreates seven tables, and finally writes a version
 * parameter through BaseParameterManager. Each table must be dropped before it is recreated,
 * because the CREATE statements carry no existence check. Apart from a duplicate ENABLED column, any exception from any step ends the run
 * in the catch block, so the method returns true only when every statement, the version write and
 * both close calls finish.
 */
namespace DRARELOR.TelmeRen
{
    using System;
    using System.Runtime.CompilerServices;
    using DotNet.Business;
    using DotNet.Utilities;

    /// <summary>
    /// 定时更新数据
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 升级
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Upgrade20150505()
        {
            // The {StartupPath} token in this template is filled in by the next line, so the
            // database file sits in a DataBase folder beneath that path; the remaining connection
            // settings are passed on as written.
            var dbPath = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=<password>";
            // String.Replace swaps every occurrence of the token, and there is one here; a startup
            // path of C:\App gives Data Source=C:\App/DataBase/DRARELOR.UserCenter.db.
            dbPath = dbPath.Replace("{StartupPath}", GetStartupPath());
            // Every statement below and the version write go through this helper, so all schema
            // changes land in the user-center file and not in the bill database.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, dbPath);
            // A second SQLite helper for the bill database, built from GetBillSqliteConnection and
            // released together with the first helper at the end of the try block.
            IDbHelper billDbHelper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, GetBillSqliteConnection());
            // Starts as false and becomes true only after the last step in the try block, so any
            // early exception leaves the failure result in place.
            bool returnValue = false;
            // The statements run one by one with no transaction opened here, so a failure partway
            // leaves the earlier delete, the added column and any tables already rebuilt in place,
            // and a rerun then meets that partly upgraded schema.
            try
            {

                // Removes only rows whose category is System, whose parameter id is one of the
                // eight listed names and whose code starts with Synchronous. SQLite's LIKE ignores
                // ASCII case by default, so a code beginning SYNCHRONOUS also matches. Seven of
                // the names match tables rebuilt below; BaseStaff has no table rebuilt here.
                // Deleting zero rows is not an error, so this step also succeeds on a database
                // that holds none of these rows.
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
                // SQLite accepts the single-quoted name as a column identifier here, gives
                // NUMBER(1) numeric affinity, and existing logon rows read the default 1. If
                // ENABLED already exists, SQLite rejects the statement with a duplicate column
                // error, which is passed over so the tables below are still rebuilt; any other
                // error goes on to the catch block.
                try
                {
                    dbHelper.ExecuteNonQuery(@"ALTER TABLE BASEUSERLOGON ADD 'ENABLED' NUMBER(1) DEFAULT 1;");
                }
                catch (Exception alterError)
                {
                    if (alterError.Message.IndexOf("duplicate column", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        throw;
                    }
                }
                #region 基础数据表
                // DROP TABLE without IF EXISTS throws when the table is absent, which ends the
                // upgrade in the catch block. Dropping a table in SQLite also drops its indexes,
                // freeing the four index names reused by the CREATE that follows. No rows are
                // copied across, so this table and each one rebuilt after it are empty once the
                // method returns.
                dbHelper.ExecuteNonQuery(@"DROP TABLE BASEAREA;");

                // One call carries the table and its four indexes. ON CONFLICT REPLACE on the
                // primary key means that inserting a row whose Id is already present deletes the
                // old row and stores the new one instead of failing. On the NOT NULL Id, REPLACE
                // would fall back to the column default, but Id has none, so a NULL Id is still
                // rejected. The composite index covers ParentId followed by FullName, and the
                // other three indexes cover Layer, ParentId and FullName on their own.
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
                // Drops the organisation table so the definition below can be created under the
                // same name; like the other drops, this fails if the table is missing.
                dbHelper.ExecuteNonQuery(@"DROP TABLE BASEORGANIZE;");

                // SQLite takes the NUMBER, VARCHAR2 and DATE type names as written and assigns
                // affinity by its naming rules: VARCHAR2 contains CHAR and gets text affinity,
                // NUMBER and DATE get numeric affinity, and a length such as VARCHAR2(50) is not
                // enforced. As in the area table, a second row with the same ID replaces the
                // first. CODE and FULLNAME are NOT NULL with no conflict clause, so an insert that
                // omits either fails.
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
                // Runs after BASEUSERLOGON has gained its column, so a failure from here on leaves
                // that column in place.
                dbHelper.ExecuteNonQuery(@"DROP TABLE BASEUSER;");

                // Here the NOT NULL on ID has no ON CONFLICT clause, but the primary key still
                // replaces a row with a duplicate ID. COMPANYID is NOT NULL with no default, so
                // every inserted user row must carry it. ENABLED, ISSTAFF and ISVISIBLE default to
                // 1, and DELETIONSTATECODE and ISADMINISTRATOR default to 0, when an insert leaves
                // them out.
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
                #endregion
                #region 修改报价表
                // The pricing tables follow the same drop-then-create order, and each DROP fails
                // if its table does not exist.
                dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_QUOTE_AREA;");

                // ID is text of up to 38 characters rather than a number, and the primary key
                // replaces an existing row with the same ID. Besides USE_SITE and AREA_TYPE, the
                // creator columns and CREATEON are NOT NULL with no default, so every insert must
                // supply them.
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
                // Drops the fifth of the seven tables rebuilt in this method.
                dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_QUOTE_AREA_SUB;");

                // AREA_ID has the same 38-character text type as DRARELOR_QUOTE_AREA.ID, but no
                // foreign key is declared, so SQLite checks no link between the two tables. Rows
                // are keyed by their own ID, and a duplicate ID replaces the earlier row.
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
                // Drops the expression table; its rows go with it.
                dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_QUOTE_EXPRESSION;");

                // QUOTE_ID has the same 38-character text type as DRARELOR_QUOTE_PRICE.ID, again
                // without a declared foreign key. START_WEIGHT, END_WEIGHT, MUTILY_VALUE and
                // ADD_VALUE are NOT NULL with default 0, so an insert that omits them stores 0,
                // while an explicit NULL is rejected under the default abort handling.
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
                // The price table is the last one rebuilt; after it only the version write and the
                // close calls remain.
                dbHelper.ExecuteNonQuery(@"DROP TABLE DRARELOR_QUOTE_PRICE;");

                // SITE_ID is NOT NULL with no default, unlike the optional SITE_ID columns in the
                // area tables, so every price row must supply it. WEIGHT_TYPE and PRICE_TYPE
                // default to 1001, PRICE_STATUS to 1 and SORT_NO to 1 when an insert leaves them
                // out.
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
                // Runs only after every table is rebuilt, so the version value 5.2015.05.05 is
                // stored only when all the schema changes above have succeeded. The manager is
                // built on the same user-center helper and on the result of GetUserInfo, and
                // SetParameterValue receives the keys User, DBVersion and Synchronous with that
                // value.
                SetParameterValue(new BaseParameterManager(dbHelper, GetUserInfo()), "User", "DBVersion", "Synchronous", "5.2015.05.05");
                // The user-center helper is closed only after the version write, which still uses
                // it.
                CloseDbHelper(dbHelper);
                // Both closes sit inside the try block, so an exception from either is caught and
                // reported as a failure.
                CloseDbHelper(billDbHelper);
                // Reached only when every statement, the version write and both closes returned
                // without throwing.
                returnValue = true;
            }
            catch (Exception error)
            {
                // Any exception from a SQL step, the version write or a close lands here. It is
                // passed to LogException and not rethrown, so callers learn of the failure only
                // through the false result.
                LogException(error);
                CloseDbHelper(dbHelper);
                CloseDbHelper(billDbHelper);
                // Set again explicitly so the failure result does not depend on the initial value.
                returnValue = false;
            }
            // True means the whole sequence finished; false means some step threw, with the steps
            // before it left applied.
            return returnValue;
        }
    }
}
