/*
 * Brings two local SQLite databases up to a new schema level by running a fixed sequence of DDL
 * statements, then records the new version number. Two helpers are opened first: one for the
 * user-center database file under the startup folder and one for the bill database. The statements
 * run in order inside a single try: four quote tables, a big-goods staging table, a guarded
 * fee-type lookup, and a login-log table that replaces an older one. The version parameter is
 * written last, so it is stored only when no earlier statement threw. Both helpers are closed on
 * either path, and the method returns true on success and false after logging any exception.
 */
using System;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.JaltaRa
{
    public partial class Synchronous
    {
        #region 20150416会议
        /// <summary>
        /// 20150416会议升级
        /// </summary>
        public static bool Upgrade20150416()
        {
            // The {StartupPath} token is plain text, not interpolation, and is swapped out on the
            // next line. FailIfMissing=false tells the SQLite provider to create the database file
            // when it does not exist, so a first run on a new install still gets a usable file for
            // the CREATE statements below.
            string userConnectionString = @"Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // Application.StartupPath is the folder of the running executable without a trailing
            // separator. For example, a startup path of C:\App gives a data source of
            // C:\App/DataBase/DRARELOR.UserCenter.db, so the database always sits beside the
            // program.
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            // dbHelper works on the user-center database and receives the quote tables, the
            // fee-type lookup, the login log and the version parameter; drarelorDbHelper works on
            // the bill database and receives only DRARELOR_BIG_GOODS.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString);
            // Both helpers are created before the try block. An exception thrown while building
            // either one therefore reaches the caller directly instead of being logged and turned
            // into a false result.
            IDbHelper drarelorDbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // From here to the version parameter, each statement depends only on the previous ones
            // having run. The first statement that throws skips every later one, including the
            // version write.
            try
            {
                //报价区域
                dbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_QUOTE_AREA(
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

                //报价区域下级
                dbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_QUOTE_AREA_SUB(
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

                //报价明细
                dbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_QUOTE_EXPRESSION(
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

                //报价单
                dbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_QUOTE_PRICE(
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

                //流水手机端大货暂存
                drarelorDbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS DRARELOR_BIG_GOODS (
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

                // The fee-type lookup is created only when sqlite_master has no table of that
                // name, so a rerun skips it; the quote tables and DRARELOR_BIG_GOODS above use
                // IF NOT EXISTS, so a rerun skips them as well.
                if (Convert.ToInt32(dbHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type ='table' AND name='ITEMSZTOQUOTEFEETYPE'")) == 0)
                {
                    // This CREATE has no IF NOT EXISTS clause. The sqlite_master count above is
                    // the only guard, so any change to that check's table name must be mirrored
                    // here, or a rerun will fail on an existing table.
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE [ITEMSZTOQUOTEFEETYPE] (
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

                #region --20150416会议 删除原日志表，新建日志表。--

                // Both branches end with the same BASE_LOGINLOG definition; the only difference is
                // that an existing BASELOGINLOG is dropped first. If BASE_LOGINLOG already exists,
                // the CREATE in either branch is skipped through IF NOT EXISTS.
                if (Convert.ToInt32(dbHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type ='table' AND name='BASELOGINLOG'")) == 1)
                {
                    // Dropping BASELOGINLOG discards its rows. Nothing copies them into
                    // BASE_LOGINLOG, so the new table always starts empty after this branch. The
                    // existence check above keeps the DROP from failing when the old table is
                    // absent.
                    dbHelper.ExecuteNonQuery("DROP TABLE BASELOGINLOG;");
                    //登录日志表
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [BASE_LOGINLOG] (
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
                    //登录日志表
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [BASE_LOGINLOG] (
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
                #endregion

                #region 设置新的数据库版本
                // The manager is built on dbHelper, so the version parameter is stored in the
                // user-center database and not in the bill database. The current user context from
                // BaseSystemInfo.UserInfo is passed along with it.
                DotNet.Business.BaseParameterManager parameterApp = new DotNet.Business.BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // The version string is written only after every schema statement above has
                // completed without an exception. A version read back from this parameter
                // therefore means those statements ran at least once.
                parameterApp.SetParameter("User", "DBVersion", "Synchronous", "5.2015.04.16");
                #endregion

                // The helpers are closed here on success; the catch path closes them as well.
                dbHelper.Close();
                // If either Close call here throws, control moves to the catch block. That block
                // calls Close on both helpers again, logs the exception and returns false.
                drarelorDbHelper.Close();
                // True is returned only after both helpers have been closed without error. A
                // caller that checks the result can therefore rely on the schema statements having
                // run and the version having been set.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as
                // false rather than rethrown. Statements that ran before the failure stay applied
                // because nothing wraps them in a transaction.
                LogUtil.WriteException(ex);
                // Closing here releases the user-center connection even when the failure came from
                // the bill database statement or from the parameter write.
                dbHelper.Close();
                // Both helpers are always closed in this block, whichever helper's statement
                // failed. This block also runs when a Close call in the try block threw.
                drarelorDbHelper.Close();
                // A false result leaves whatever schema changes ran before the failure in place.
                // Because every CREATE is either IF NOT EXISTS or guarded by a sqlite_master
                // count, and the DROP is guarded by an existence check, calling the method again
                // skips the tables that already exist.
                return false;
            }
        }
        #endregion
    }
}
