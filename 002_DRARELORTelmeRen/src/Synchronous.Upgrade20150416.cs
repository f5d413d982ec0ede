/*
 * Upgrades two local SQLite databases by creating price-quote, quote-area, quote-fee-type,
 * login-log and large-goods tables, then recording a new schema version. One helper opens the
 * user-centre database beside the executable and a second opens the bill database. Every statement
 * runs inside a single try block, so the version is written only after all table changes succeed.
 * Any exception is logged and turned into a false return.
 */
using System;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
namespace DRARELOR.TelmeRen
{
    public partial class Synchronous
    {
        /// <summary>
        /// 2015-4-16 数据库版本升级
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Upgrade20150416()
        {
            // Set on both paths and returned at the end, so the caller only sees true or false and
            // never the exception.
            bool result;
            string connStringLocal = string.Empty;
            connStringLocal = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=CHANGE_ME";
            // The placeholder becomes the folder the executable was started from, which puts the
            // file under its DataBase subfolder. FailIfMissing=false lets SQLite create an empty
            // database file there if none exists yet.
            connStringLocal = connStringLocal.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            IDbHelper userCenterDbHelper = (IDbHelper)GetDbHelper(CurrentDbType.SQLite, connStringLocal);
            // Only the large-goods table goes through this helper; every other statement runs
            // against the user-centre database.
            IDbHelper currentDbHelper = (IDbHelper)GetDbHelper(CurrentDbType.SQLite, GetBillSqliteConnection());
            try
            {
                // The Oracle-style type names are accepted because SQLite takes any declared type:
                // VARCHAR2 gets text affinity and NUMBER gets numeric affinity. With IF NOT EXISTS,
                // running this against a database that already has the table leaves it as it is.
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
                // This table links sites to an area through AREA_ID. The key is not declared in
                // the schema, so SQLite does not check it against DRARELOR_QUOTE_AREA.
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
                // Rows are tied to a price record through QUOTE_ID. The START_WEIGHT and
                // END_WEIGHT columns give the weight band that each row covers.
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
                // WEIGHT_TYPE and PRICE_TYPE default to 1001, and PRICE_STATUS to 1, when an
                // insert leaves them out.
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
                // BILL_CODE is the primary key, so the bill database can hold only one large-goods
                // row per bill code. A second insert with the same code fails.
                currentDbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_BIG_GOODS (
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
                // This one is created only when sqlite_master has no table of that name, so a
                // repeated run skips it, as it does the tables above.
                if (ToInt32(userCenterDbHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type ='table' AND name='ITEMSZTOQUOTEFEETYPE'")) == 0)
                {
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
                // A count of exactly 1 means the old table exists. Dropping it discards any rows
                // it held, because nothing is copied into the new table.
                if (ToInt32(userCenterDbHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type ='table' AND name='BASELOGINLOG'")) == 1)
                {
                    userCenterDbHelper.ExecuteNonQuery("DROP TABLE BASELOGINLOG;");
                }
                // The new table has a different name from the one just dropped. If it is already
                // present, the CREATE leaves it as it is.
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
                // The version string "5.2015.04.16" is stored through a parameter manager that
                // works on the user-centre database with the current user's info. This line is
                // reached only after every CREATE and DROP above has succeeded.
                SetParameterValue(new BaseParameterManager(userCenterDbHelper, (BaseUserInfo)GetUserInfo()), "User", "DBVersion", "Synchronous", "5.2015.04.16");
                // On the success path both helpers are closed here, after the version has been
                // written.
                CloseDbHelper(userCenterDbHelper);
                CloseDbHelper(currentDbHelper);
                result = true;
            }
            catch (Exception ex)
            {
                // Any failure ends up here, including a failed version write.
                LogException(ex);
                CloseDbHelper(userCenterDbHelper);
                CloseDbHelper(currentDbHelper);
                result = false;
            }
            return result;
        }
    }
}
