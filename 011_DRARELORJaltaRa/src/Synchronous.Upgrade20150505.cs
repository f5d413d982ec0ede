/*
 * Rebuilds the schema of the user-center SQLite database and records a new database version for
 * it. It first deletes the parameter rows whose codes start with "Synchronous" for the tables it
 * touches. It then adds the ENABLED column to BASEUSERLOGON when missing, and drops and recreates
 * BASEAREA, BASEORGANIZE, BASEUSER and the four DRARELOR_QUOTE tables, which leaves each of them
 * empty. The steps run in a fixed order on one helper. Only when every step succeeds is the
 * version parameter written and true returned. Any exception is logged, both helpers are closed,
 * and false is returned.
 */
using System;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;
using DotNet.Model;
using DRARELOR.Scan.Entity;
using DRARELOR.WayBill.Business;

namespace DRARELOR.JaltaRa
{
    public partial class Synchronous
    {
        /// <summary>
        /// 同步数据库结构
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150505()
        {
            // 更新用户中心的数据库
            string connection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // The placeholder is swapped for the folder the executable runs from, so with a
            // startup path of C:\App the source becomes C:\App/DataBase/DRARELOR.UserCenter.db.
            // Windows accepts the mixed slashes. Because FailIfMissing=false, a missing file is
            // created empty rather than raising an error. On such a file the BASEPARAMETER delete
            // below fails at once and the method returns false.
            connection = connection.Replace("{StartupPath}", Application.StartupPath);
            // Every statement in this method goes through this single helper, so all the changes
            // land in the user-center database file built above.
            IDbHelper userCenterDb = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connection);
            IDbHelper drarelorBillDbHelper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);

            // Nothing in this method wraps the steps in a transaction. If a step throws, the steps
            // before it stay applied and the ones after it never run. Control then goes to the
            // catch below.
            try
            {

                // The PARAMETERID values match the tables rebuilt below, plus BaseStaff, which is
                // not rebuilt here. SQLite's LIKE is case-insensitive for ASCII by default, so
                // codes such as 'SynchronousTime' and 'synchronousTime' both match, while
                // 'LastSynchronous' does not. The AND binds the CATEGORYCODE and PARAMETERCODE
                // tests to every listed id through the parentheses.
                string deleteBaseParameter = @"DELETE FROM [main].[BASEPARAMETER]
                                                 WHERE [CATEGORYCODE] = 'System'
                                                  AND ([PARAMETERID] = 'BaseUser' 
                                                    OR [PARAMETERID] = 'BaseOrganize' 
                                                    OR [PARAMETERID] = 'BaseStaff' 
                                                    OR [PARAMETERID] = 'BaseArea'
                                                    OR [PARAMETERID] = 'DRARELOR_QUOTE_PRICE'
                                                    OR [PARAMETERID] = 'DRARELOR_QUOTE_EXPRESSION'
                                                    OR [PARAMETERID] = 'DRARELOR_QUOTE_AREA'
                                                    OR [PARAMETERID] = 'DRARELOR_QUOTE_AREA_SUB')
                                              AND [PARAMETERCODE] LIKE 'Synchronous%';";
                // This runs before the tables are dropped. If it throws, for example because
                // BASEPARAMETER does not exist, no table has been touched yet.
                userCenterDb.ExecuteNonQuery(deleteBaseParameter);

                // SQLite has no ADD COLUMN IF NOT EXISTS. If ENABLED already exists on
                // BASEUSERLOGON, for example from an earlier run that failed later, the add is
                // skipped and the upgrade goes on. Existing logon rows take the default 1, so they stay enabled.
                if (!CheckColumnExist(userCenterDb, "BASEUSERLOGON", "ENABLED"))
                {
                    // On SQLite, ALTER TABLE ADD fills existing rows with the column default. That
                    // is why the default is given inline here rather than set by a later UPDATE.
                    userCenterDb.ExecuteNonQuery("ALTER TABLE BASEUSERLOGON ADD 'ENABLED' NUMBER(1) DEFAULT 1;");
                }

                // DROP TABLE without IF EXISTS throws when the table is absent, which ends the
                // upgrade in the catch. Dropping first is what lets the following CREATE TABLE,
                // which has no IF NOT EXISTS, succeed. It also removes the old table's indexes, so
                // the index names below do not collide. All existing area rows are discarded.
                userCenterDb.ExecuteNonQuery("DROP TABLE BASEAREA;");
                // The command text holds the table and four CREATE INDEX statements. The indexes
                // name the table as [BaseArea]; SQLite identifiers are case-insensitive, so they
                // attach to the BASEAREA table created here. PRIMARY KEY ... ON CONFLICT REPLACE
                // makes an insert with an Id already present delete the old row and store the new
                // one instead of failing. Whole, Send, Receive, AllowToPay and the other NOT NULL
                // DEFAULT columns receive their default when an insert omits them.
                userCenterDb.ExecuteNonQuery(@"CREATE TABLE [BASEAREA] (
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

                // The organization rows are discarded along with the table. If BASEORGANIZE is
                // absent the drop throws and the user and quote tables below are left unchanged.
                userCenterDb.ExecuteNonQuery("DROP TABLE BASEORGANIZE;");
                // SQLite accepts type names such as NUMBER(10) and VARCHAR2(50). VARCHAR2 gives
                // TEXT affinity and NUMBER and DATE give NUMERIC affinity, and the sizes are not
                // enforced, so a 60-character CODE is still stored. CODE and FULLNAME are NOT NULL
                // without defaults, so an insert that omits them fails. An omitted WEIGHTRATIO
                // becomes 6000, and an omitted ISINNERORGANIZE or CONTAINCHILDNODES becomes 0.
                userCenterDb.ExecuteNonQuery(@"CREATE TABLE [BASEORGANIZE] (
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

                // The user rows are discarded with the table; the BASEUSERLOGON table altered
                // above is kept.
                userCenterDb.ExecuteNonQuery("DROP TABLE BASEUSER;");
                // COMPANYID is NOT NULL with no default, so every inserted user must carry a
                // company id. A repeated ID replaces the earlier row through the primary key's ON
                // CONFLICT REPLACE. ISSTAFF, ISVISIBLE and ENABLED default to 1, while
                // DELETIONSTATECODE and ISADMINISTRATOR default to 0.
                userCenterDb.ExecuteNonQuery(@"CREATE TABLE [BASEUSER] (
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

                // From here on the quote tables are rebuilt: areas, area sub rows, expressions and
                // prices, in that order.
                userCenterDb.ExecuteNonQuery("DROP TABLE DRARELOR_QUOTE_AREA;");
                // ID is a text key of up to 38 characters and is not generated by the table, so
                // every insert must supply it. CREATEON is NOT NULL with no default here, unlike
                // the two quote tables that follow, so each insert must also supply a creation
                // date. AREA_TYPE, USE_SITE and the CREATE* audit columns are NOT NULL as well.
                userCenterDb.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_QUOTE_AREA] (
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

                // Dropping this table discards every sub row. That holds no matter whether the
                // area rows they referred to come back.
                userCenterDb.ExecuteNonQuery("DROP TABLE DRARELOR_QUOTE_AREA_SUB;");
                // The rows here point to DRARELOR_QUOTE_AREA through AREA_ID. No foreign key is
                // declared, so SQLite does not check that the area exists.
                userCenterDb.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_QUOTE_AREA_SUB] (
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

                // If this drop throws, the area tables have already been rebuilt and the price
                // table is left as it was.
                userCenterDb.ExecuteNonQuery("DROP TABLE DRARELOR_QUOTE_EXPRESSION;");
                // Rows here belong to a price row in DRARELOR_QUOTE_PRICE through QUOTE_ID.
                // START_WEIGHT and END_WEIGHT default to 0, so a row that leaves them out gets a
                // zero-width weight range.
                userCenterDb.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_QUOTE_EXPRESSION] (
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


                // The price table is the last one rebuilt, so reaching this line means every
                // earlier drop and create succeeded.
                userCenterDb.ExecuteNonQuery("DROP TABLE DRARELOR_QUOTE_PRICE;");
                // SITE_ID is NOT NULL with no default, so each price row needs a site. An omitted
                // PRICE_STATUS becomes 1, WEIGHT_TYPE and PRICE_TYPE become 1001, and SORT_NO
                // becomes 1. START_DATE and END_DATE may be NULL. SEND_AREA_ID and DISP_AREA_ID
                // have the same 38-character width as the area ids, but no foreign key links them.
                userCenterDb.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_QUOTE_PRICE] (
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

                // 更新数据库版本号
                BaseParameterManager baseParameterManager = new BaseParameterManager(userCenterDb, BaseSystemInfo.UserInfo);
                // This line is reached only after every schema step above has succeeded. A run
                // that throws earlier therefore does not record the version string 5.2015.05.05.
                // The manager is built on the same user-center helper, so the parameter goes into
                // the BASEPARAMETER table cleaned at the start.
                baseParameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.05.05");

                // The helpers are closed here on success; the catch block closes them on failure.
                userCenterDb.Close();
                // Both helpers are closed on this path before returning.
                drarelorBillDbHelper.Close();
                // True tells the caller that the deletes, the column check, all seven table
                // rebuilds and the version write have all completed.
                return true;
            }
            catch (Exception exception)
            {
                // The exception is logged and then swallowed. The caller learns of the failure
                // only through the false return value.
                LogUtil.WriteException(exception);
                // Whatever steps ran before the failure stay in effect. This includes any table
                // already dropped without being recreated.
                userCenterDb.Close();
                // The second helper is closed on this path as well, so each exit from the method
                // closes both helpers.
                drarelorBillDbHelper.Close();
                // False means the version parameter was not written in this run, because that
                // write is the last step inside the try.
                return false;
            }
        }
    }
}
