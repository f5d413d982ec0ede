/*
 * Brings two local SQLite databases up to the 20150416 schema: the user center database under the
 * application folder and the waybill database whose connection string comes from
 * DrarelorDataBaseUtil. Four quote tables, ITEMSZTOQUOTEFEETYPE and BASE_LOGINLOG go into the user
 * center database, and DRARELOR_BIG_GOODS goes into the waybill database. The old BASELOGINLOG
 * table is swapped for BASE_LOGINLOG, and then the version string is written through
 * BaseParameterManager. The result is true only when every statement and the version write finish,
 * and false after any exception has been logged.
 */
using System;
using System.Windows.Forms;

using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.CaltaLin
{
    /// <summary>
    /// Synchronous class
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 更新数据库结构到20150416
        /// </summary>
        /// <returns>更新成功</returns>
        public static bool Upgrade20150416()
        {
            // The {StartupPath} token is a placeholder that the next line fills in. With
            // FailIfMissing=false, System.Data.SQLite creates an empty database file when none
            // exists, so the CREATE statements below can build the user center database from
            // nothing.
            string userCenterConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // The token becomes the folder of the running executable. For example, a startup path
            // of C:\App gives Data Source=C:\App/DataBase/DRARELOR.UserCenter.db.
            userCenterConnection = userCenterConnection.Replace("{StartupPath}", Application.StartupPath);
            // This helper serves every user center statement below, as well as the version write
            // through BaseParameterManager.
            IDbHelper userCenterDbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userCenterConnection);
            // 运单运行数据库
            IDbHelper drarelorBill = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // Every step runs in order with no transaction, so a failure part-way leaves the
            // earlier tables created; a second run skips the tables that already exist.
            try
            {
                // 加盟商报价区域
                userCenterDbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_QUOTE_AREA(
										ID           VARCHAR2(38 ) NOT NULL ,
										AREA_NAME    VARCHAR2(100 ),
										USE_SITE     VARCHAR2(30 ) NOT NULL ,
										SITE_ID      NUMBER(10,0),
										AREA_TYPE    NUMBER(1,0) NOT NULL ,
										SEQ_NUM      NUMBER(5,0),
										REMARK       VARCHAR2(50 ),
										CREATEUSERID VARCHAR2(30 ) NOT NULL ,
										CREATEBY     VARCHAR2(20 ) NOT NULL ,
										CREATESITE   VARCHAR2(30 ) NOT NULL ,
										CREATEON DATE NOT NULL ,
										MODIFIEDUSERID VARCHAR2(30 ),
										MODIFIEDBY     VARCHAR2(20 ),
										MODIFIEDSITE   VARCHAR2(30 ),
										MODIFIEDON DATE,
										DELETIONSTATECODE NUMBER(1,0) DEFAULT 0
										);");
                // 加盟商报价细分区域
                userCenterDbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_QUOTE_AREA_SUB(
										AREA_ID   VARCHAR2(38 ) NOT NULL ,
										SITE_NAME VARCHAR2(1000 ) NOT NULL ,
										SITE_ID   NUMBER(10,0),
										ID        VARCHAR2(38 ) NOT NULL ,
										MODIFIEDON DATE,
										DELETIONSTATECODE NUMBER(1,0) DEFAULT 0,
										MODIFIEDUSERID    VARCHAR2(30 ),
										MODIFIEDBY        VARCHAR2(30 ),
										CREATEON DATE DEFAULT (datetime('now','localtime')) NOT NULL ,
										CREATEBY     VARCHAR2(30 ),
										CREATEUSERID VARCHAR2(30 )
										);");
                // SQLite accepts the Oracle-style type names in these scripts by type affinity, so
                // VARCHAR2 columns store text and NUMBER columns store numeric values. Unlike
                // DRARELOR_QUOTE_AREA, this table and DRARELOR_QUOTE_AREA_SUB fill CREATEON with
                // local time when an insert leaves it out. Rows here carry a weight range,
                // START_WEIGHT to END_WEIGHT, and both limits default to 0.
                userCenterDbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_QUOTE_EXPRESSION(
										ID                   VARCHAR2(38 ) NOT NULL ,
										QUOTE_ID             VARCHAR2(38 ) NOT NULL ,
										START_WEIGHT         NUMBER(10,2) DEFAULT 0 NOT NULL ,
										END_WEIGHT           NUMBER(10,2) DEFAULT 0 NOT NULL ,
										BL_WEIGHT            NUMBER(1,0) DEFAULT 0,
										WEIGHT_PRICE         NUMBER(10,2) DEFAULT 0,
										PIECE_PRICE          NUMBER(10,2) DEFAULT 0,
										FIRST_PRICE          NUMBER(10,2) DEFAULT 0,
										CONTINUED_PRICE      NUMBER(10,2) DEFAULT 0,
										CALCULATE_EXPRESSION VARCHAR2(50 ),
										CONDITION_EXPRESSION VARCHAR2(30 ),
										REMARK               VARCHAR2(50 ),
										CREATEBY             VARCHAR2(30 ) NOT NULL ,
										CREATEUSERID         VARCHAR2(30 ) NOT NULL ,
										CREATESITE           VARCHAR2(30 ) NOT NULL ,
										CREATEON DATE DEFAULT (datetime('now','localtime')) NOT NULL ,
										MODIFIEDBY     VARCHAR2(30 ),
										MODIFIEDUSERID VARCHAR2(30 ),
										MODIFIEDSITE   VARCHAR2(30 ),
										MODIFIEDON DATE,
										MUTILY_VALUE      NUMBER(10,2) DEFAULT 0 NOT NULL ,
										ADD_VALUE         NUMBER(10,2) DEFAULT 0 NOT NULL ,
										DELETIONSTATECODE NUMBER(1,0) DEFAULT 0
										);");
                // SEND_AREA_ID and DISP_AREA_ID have the same width as DRARELOR_QUOTE_AREA.ID, but
                // the schema declares no foreign key, so nothing in the database enforces that
                // link. SITE_ID is NOT NULL with no default, so every insert must supply it.
                userCenterDbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_QUOTE_PRICE(
										QUOTE_NAME      VARCHAR2(50 ) NOT NULL ,
										ID              VARCHAR2(38 ) NOT NULL ,
										USE_SITE        VARCHAR2(30 ) NOT NULL ,
										FEE_TYPE        VARCHAR2(20 ) NOT NULL ,
										GOODS_TYPE      VARCHAR2(20 ),
										TIME_LIMITED    VARCHAR2(20 ),
										WEIGHT_TYPE     NUMBER(10,0) DEFAULT 1001,
										SOON_PIECE_TYPE VARCHAR2(16 ),
										CARRIES_NUMBER  NUMBER(10,2) DEFAULT 0,
										DISCARDS_NUMBER NUMBER(10,2) DEFAULT 0,
										CLASS           VARCHAR2(30 ) DEFAULT 2,
										LEAST_PRICE     NUMBER(10,2) DEFAULT 0,
										PRICE_TYPE      NUMBER(10,0) DEFAULT 1001,
										SEND_AREA_ID    VARCHAR2(38 ),
										SEND_AREA_NAME  VARCHAR2(50 ),
										DISP_AREA_ID    VARCHAR2(38 ),
										DISP_AREA_NAME  VARCHAR2(50 ),
										START_DATE DATE,
										END_DATE DATE,
										PRICE_STATUS NUMBER(1,0) DEFAULT 1 NOT NULL ,
										REMARK       VARCHAR2(100 ),
										CREATEUSERID VARCHAR2(30 ) NOT NULL ,
										CREATEBY     VARCHAR2(20 ) NOT NULL ,
										CREATESITE   VARCHAR2(30 ) NOT NULL ,
										CREATEON DATE NOT NULL ,
										MODIFIEDUSERID VARCHAR2(30 ),
										MODIFIEDBY     VARCHAR2(20 ),
										MODIFIEDSITE   VARCHAR2(30 ),
										MODIFIEDON DATE,
										SITE_ID           NUMBER(10,0) NOT NULL ,
										SORT_NO           NUMBER(10,0) DEFAULT 1,
										DELETIONSTATECODE NUMBER(1,0) DEFAULT 0
										);");
                // This is the only statement in the method that targets the waybill database.
                // BILL_CODE is the primary key, so inserting a second row with the same bill code
                // fails with a constraint error.
                drarelorBill.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_BIG_GOODS (
										BILL_CODE TEXT(20) NOT NULL,
										SEND_DATE date NOT NULL,
										SEND_SITE TEXT(30) NOT NULL,
										SEND_ID INTEGER NOT NULL,
										WEIGHT float NULL,
										GOODS_NUM INTEGER NOT NULL,
										LENGTH INTEGER NULL,
										BREADTH INTEGER NULL,
										HEIGHT INTEGER NULL,
										WEIGHT_FEE float NOT NULL,
										DISP_FEE float NULL,
										CENTE_FEE float NULL,
										DISP_DATE date NULL,
										DISP_SITE TEXT(30) NULL,
										DISP_ID INTEGER NULL,
										DISP_PROV TEXT(30) NOT NULL,
										DISP_PROV_ID INTEGER NULL,
										DISP_CITY TEXT(30) NOT NULL,
										DISP_CITY_ID INTEGER NULL,
										DISP_COUN TEXT(30) NOT NULL,
										DISP_COUN_ID INTEGER NULL,
										LOAD_ADDR TEXT(200) NOT NULL,
										DISP_MAN TEXT(30) NULL,
										DISP_MAN_CODE TEXT(20) NULL,
										BL_SUM INTEGER NULL,
										SUM_DATE date NULL,
										BL_CALC INTEGER NULL,
										CALC_DATE date NULL,
										BL_BALAN INTEGER NULL,
										BALAN_DATE date NULL,
										CREATE_BY TEXT(30) NOT NULL,
										CREATE_USER_ID INTEGER NOT NULL,
										CREATE_ON date NOT NULL,
										MODIFIED_BY TEXT(30) NULL,
										MODIFIED_USER_ID INTEGER NULL,
										MODIFIED_SITE TEXT(30) NULL,
										MODIFIED_SITE_ID INTEGER NULL,
										MODIFIED_ON date NULL,
										MODIFYSOURCE TEXT(30) NULL,
										REMARK TEXT(100) NULL,
										DELTIONSTATE_CODE INTEGER NULL,
										PRIMARY KEY (BILL_CODE) 
										);");
                // This table and the login log are checked in sqlite_master first; the four
                // quote tables and the bulky goods table are created only if they do not exist yet.
                if (Convert.ToInt32(userCenterDbHelper.ExecuteScalar(@"SELECT COUNT(*) FROM sqlite_master WHERE type ='table' AND name='ITEMSZTOQUOTEFEETYPE'")) == 0)
                {
                    // This plain CREATE TABLE has no IF NOT EXISTS. It survives a second run only
                    // because of the sqlite_master count check above; without that check, a rerun
                    // would throw, jump to the catch and return false.
                    userCenterDbHelper.ExecuteNonQuery(@"CREATE TABLE [ITEMSZTOQUOTEFEETYPE] (
											[ID] NUMBER(0) NOT NULL, 
											[PARENTID] NUMBER(0), 
											[ITEMCODE] VARCHAR2(20), 
											[ITEMNAME] VARCHAR2(30) NOT NULL, 
											[ITEMVALUE] VARCHAR2(20), 
											[ALLOWEDIT] NUMBER(1,0) NOT NULL DEFAULT 1, 
											[ALLOWDELETE] NUMBER(1,0) NOT NULL DEFAULT 1, 
											[ISPUBLIC] NUMBER(1,0) NOT NULL DEFAULT 1, 
											[ENABLED] NUMBER(1,0) NOT NULL DEFAULT 1, 
											[DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0, 
											[SORTCODE] NUMBER(0), 
											[DESCRIPTION] VARCHAR2(800), 
											[CREATEON] DATE, 
											[CREATEUSERID] VARCHAR2(50), 
											[CREATEBY] VARCHAR2(50), 
											[MODIFIEDON] DATE, 
											[MODIFIEDUSERID] VARCHAR2(50), 
											[MODIFIEDBY] VARCHAR2(50)
											);");
                }
                // 切换登录记录表结构
                if (Convert.ToInt32(userCenterDbHelper.ExecuteScalar(@"SELECT COUNT(*) FROM sqlite_master WHERE type ='table' AND name='BASELOGINLOG'")) == 1)
                {
                    // Dropping BASELOGINLOG discards its rows, because nothing here copies them
                    // into BASE_LOGINLOG.
                    userCenterDbHelper.ExecuteNonQuery("DROP TABLE BASELOGINLOG;");
                    // This CREATE has no IF NOT EXISTS. If BASE_LOGINLOG already exists next to
                    // the old table, it throws after BASELOGINLOG has already been dropped, and
                    // the method returns false from the catch.
                    userCenterDbHelper.ExecuteNonQuery(@"CREATE TABLE [BASE_LOGINLOG] (
											[ID] VARCHAR2(40) NOT NULL, 
											[CREATEON] DATE, 
											[USERNAME] VARCHAR2(65), 
											[LOGINSTATUS] VARCHAR2(50), 
											[IPADDRESS] VARCHAR2(50), 
											[IPADDRESSNAME] VARCHAR2(50), 
											[MACADDRESS] VARCHAR2(200), 
											[SYSTEMCODE] VARCHAR2(50), 
											[USERID] VARCHAR2(50), 
											[REALNAME] VARCHAR2(50), 
											[COMPANYID] VARCHAR2(50), 
											[COMPANYCODE] VARCHAR2(50), 
											[COMPANYNAME] VARCHAR2(50), 
											[LOGLEVEL] NUMBER(1), 
											CONSTRAINT [] PRIMARY KEY ([ID]));");
                }
                else
                {
                    // Without an old table the same structure is created directly, so both
                    // branches end with one BASE_LOGINLOG; if BASE_LOGINLOG already exists, this
                    // CREATE leaves it as it is.
                    userCenterDbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [BASE_LOGINLOG] (
											[ID] VARCHAR2(40) NOT NULL, 
											[CREATEON] DATE, 
											[USERNAME] VARCHAR2(65), 
											[LOGINSTATUS] VARCHAR2(50), 
											[IPADDRESS] VARCHAR2(50), 
											[IPADDRESSNAME] VARCHAR2(50), 
											[MACADDRESS] VARCHAR2(200), 
											[SYSTEMCODE] VARCHAR2(50), 
											[USERID] VARCHAR2(50), 
											[REALNAME] VARCHAR2(50), 
											[COMPANYID] VARCHAR2(50), 
											[COMPANYCODE] VARCHAR2(50), 
											[COMPANYNAME] VARCHAR2(50), 
											[LOGLEVEL] NUMBER(1), 
											CONSTRAINT [] PRIMARY KEY ([ID]));");
                }
                // 记录数据库版本
                BaseParameterManager baseParameterManager = new BaseParameterManager(userCenterDbHelper, BaseSystemInfo.UserInfo);
                // An exception in any step above jumps straight to the catch. So this version
                // string is only stored once every CREATE and the login log switch have run
                // without error.
                baseParameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.04.16");
                // The connections are closed here on success; on an exception the catch closes
                // them before returning.
                userCenterDbHelper.Close();
                // Only the waybill connection stays open up to this point, since the bulky goods
                // table is its one statement.
                drarelorBill.Close();
                // True means every statement and the version write completed without an exception
                // being raised.
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a caller only sees false and must
                // read the log for the cause.
                LogUtil.WriteException(ex);
                // These Close calls run outside any try, so an exception thrown by Close here
                // would leave the method instead of returning false.
                userCenterDbHelper.Close();
                drarelorBill.Close();
                // False gives no indication of how far the upgrade got. Tables created before the
                // failing step stay in place, and the version parameter is not written.
                return false;
            }
        }
    }
}
