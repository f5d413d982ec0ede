/*
 * Applies dated schema upgrades to the local SQLite user-center database under the application's
 * startup folder. Each static method builds the same connection string, gets a helper from
 * DbHelperFactory, runs a fixed list of DDL statements in order, and then writes its own version
 * string to the DBVersion parameter through BaseParameterManager. A method returns true only when
 * every statement and the version write succeed; otherwise it logs the exception and returns
 * false. The methods share no state beyond the database file, and none of them reads the stored
 * version back, so the caller decides which upgrade to run.
 */
using System;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Business;
using DotNet.WinForm;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    ///更新数据库结构
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 2015年3月8日
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150308()
        {           
            // FailIfMissing=false lets the SQLite provider create an empty database file when none
            // exists, so a missing file does not fail here but at the first statement that needs
            // an existing table.
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // The placeholder is filled at run time, so an application started from C:\App opens
            // C:\App/DataBase/DRARELOR.UserCenter.db.
            connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
            // All statements run in one transaction, so a failure partway rolls back the earlier
            // changes and the upgrade can be run again from the start.
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                try
                {
                    dbHelper.BeginTransaction();
                    // ALTER TABLE ADD fails when the column already exists, so calling this method
                    // again after a successful run stops here and returns false.
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseArea ADD 'DelayDay' NUMBER(10); ");
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseUser ADD 'DEPARTMENTCODE' VARCHAR2(50); ");

                    // The drop comes before the create because CREATE TABLE fails on an existing
                    // name. Any rows in BASECUSTOMER are lost. If the table does not exist, this
                    // statement throws and the method returns false.
                    dbHelper.ExecuteNonQuery(" DROP TABLE BASECUSTOMER;");
                    // SQLite accepts the Oracle-style types such as VARCHAR2 and NUMBER(10,2) and
                    // ignores their sizes. MODIFIEDON defaults to the local time as text when an
                    // insert omits it.
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE [BASECUSTOMER] 
										([CUSTOMER_CODE] VARCHAR2(20) NOT NULL , 
										[CUSTOMER_NAME] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_FULL_NAME] VARCHAR2(100), 
										[CUSTOMER_BALANCE_MODE] NUMBER(1,0), 
										[CUSTOMER_LINKMAN] VARCHAR2(30), 
										[CUSTOMER_MOBILE] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_PHONE] VARCHAR2(30), 
										[CUSTOMER_FAX] VARCHAR2(30), 
										[CUSTOMER_PROVINCE] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_PROVINCEID] NUMBER(10,0) NOT NULL , 
										[CUSTOMER_CITY] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_CITYID] NUMBER(10,0) NOT NULL , 
										[CUSTOMER_DISTRICT] VARCHAR2(30), 
										[CUSTOMER_DISTRICTID] NUMBER(10,0), 
										[CUSTOMER_STREET] VARCHAR2(30), 
										[CUSTOMER_STREETID] NUMBER(10,0), 
										[CUSTOMER_ADDRESS] VARCHAR2(300), 
										[SITE_ID] NUMBER(10,0) NOT NULL , 
										[SITE_CODE] VARCHAR2(20) NOT NULL , 
										[SITE_NAME] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_REBATE] NUMBER(10,2), 
										[CUSTOMER_PASSWORD] VARCHAR2(50), 
										[CUSTOMER_USERNAME] VARCHAR2(50), 
										[EMPLOYEE_ID] NUMBER(10,0), 
										[EMPLOYEE_CODE] VARCHAR2(20), 
										[EMPLOYEE_NAME] VARCHAR2(30), 
										[EMPLOYEE_PHONE] VARCHAR2(20), 
										[POST_CODE] VARCHAR2(10), 
										[CUSTOMER_ID] VARCHAR2(30), 
										[CUSTOMER_EMAIL] VARCHAR2(30), 
										[CUSTOMER_QQ] VARCHAR2(30), 
										[CUSTOMER_WANGWANG] VARCHAR2(30), 
										[CUSTOMER_FROM] NUMBER(1,0) DEFAULT 0 NOT NULL , 
										[DESCRIPTION] VARCHAR2(1000), 
										[SOURCE_TYPE] VARCHAR2(30), 
										[CREATEUSERNAME] VARCHAR2(30) NOT NULL , 
										[CREATEBY] VARCHAR2(20) NOT NULL , 
										[CREATEUSERID] NUMBER(10,0) NOT NULL , 
										[CREATEON] DATE NOT NULL , 
										[MODIFIEDUSERNAME] VARCHAR2(30), 
										[MODIFIEDBY] VARCHAR2(20), 
										[MODIFIEDUSERID] NUMBER(10,0), 
										[MODIFIEDON] DATE DEFAULT (datetime('now','localtime')) NOT NULL , 
										[ID] NUMBER(10,0)
										); ");


                    // No drop precedes this create, so an existing ITEMSPROBLEMTYPE table makes
                    // the whole upgrade fail and roll back.
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE [ITEMSPROBLEMTYPE] (
										[ID] INTEGER, 
										[PARENTID] CHAR(50), 
										[ITEMCODE] CHAR(3), 
										[ITEMNAME] CHAR(14), 
										[ITEMVALUE] CHAR(10), 
										[ALLOWEDIT] INTEGER, 
										[ALLOWDELETE] INTEGER, 
										[ISPUBLIC] INTEGER, 
										[ENABLED] INTEGER, 
										[DELETIONSTATECODE] INTEGER, 
										[SORTCODE] INTEGER, 
										[DESCRIPTION] CHAR(9), 
										[CREATEON] CHAR(31), 
										[CREATEUSERID] INTEGER, 
										[CREATEBY] CHAR(3), 
										[MODIFIEDON] CHAR(31), 
										[MODIFIEDUSERID] INTEGER, 
										[MODIFIEDBY] CHAR(3)); ");

                    // ITEMSSCANTYPE gets defaults of 1 for the four flag columns and 0 for
                    // DELETIONSTATECODE, unlike ITEMSPROBLEMTYPE, whose columns have no defaults.
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE [ITEMSSCANTYPE]
										(
										[ID] NUMBER(10,0) NOT NULL ,
										[PARENTID] NUMBER(10,0),
										[ITEMCODE] VARCHAR2(20 ),
										[ITEMNAME] VARCHAR2(30 ) NOT NULL ,
										[ITEMVALUE] VARCHAR2(20 ),
										[ALLOWEDIT] NUMBER(1,0) DEFAULT 1 NOT NULL ,
										[ALLOWDELETE] NUMBER(1,0) DEFAULT 1 NOT NULL ,
										[ISPUBLIC] NUMBER(1,0) DEFAULT 1 NOT NULL ,
										[ENABLED] NUMBER(1,0) DEFAULT 1 NOT NULL ,
										[DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0,
										[SORTCODE] NUMBER(10,0),
										[DESCRIPTION] VARCHAR2(800 ),
										[CREATEON] DATE,
										[CREATEUSERID] VARCHAR2(50 ),
										[CREATEBY] VARCHAR2(50 ),
										[MODIFIEDON] DATE,
										[MODIFIEDUSERID] VARCHAR2(50 ),
										[MODIFIEDBY] VARCHAR2(50 )
										); ");

                    // The version is written inside the same transaction, so 5.2015.03.08 is
                    // recorded only if every DDL statement above also commits.
                    new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo).SetParameter("User", "DBVersion", "Synchronous", "5.2015.03.08");
                    // The commit must come before Close. Closing first would leave the schema
                    // changes uncommitted.
                    dbHelper.CommitTransaction();

                    dbHelper.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure is logged and reported to the caller as false. The using block
                    // still disposes the helper, and whatever ran before the failure is rolled back.
                    if (dbHelper.InTransaction)
                    {
                        dbHelper.RollbackTransaction();
                    }
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 2015年3月18日
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20150318()
        {
            // The connection string is identical to the one in Upgrade20150308, so both methods
            // work on the same database file.
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                try
                {
                    // This method begins no transaction, and its catch block does not roll back.
                    // Each statement goes straight to the helper. If this table does not exist,
                    // the drop throws and nothing after it runs.
                    dbHelper.ExecuteNonQuery("DROP TABLE BASEUSERLOGON;");
                    // The new BaseUserLogOn keys on Id. Dropping first removes every stored logon
                    // row, including password and salt values.
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE BaseUserLogOn(
										Id int NOT NULL,
										UserPassword nvarchar(100) NULL,
										OpenId nvarchar(50) NOT NULL,
										AllowStartTime smalldatetime NULL,
										AllowEndTime smalldatetime NULL,
										LockStartDate smalldatetime NULL,
										LockEndDate smalldatetime NULL,
										FirstVisit smalldatetime NULL,
										PreviousVisit smalldatetime NULL,
										LastVisit smalldatetime NULL,
										ChangePasswordDate smalldatetime NULL,
										PasswordStrength int NULL,
										LogOnCount int NOT NULL,
										Salt nvarchar(20) NULL,
										OpenIdTimeout smalldatetime NULL,
										MultiUserLogin smallint NULL,
										ShowCount int NOT NULL,
										PasswordErrorCount int NOT NULL,
										UserOnLine smallint NOT NULL,
										CheckIPAddress smallint NOT NULL,
										VerificationCode nvarchar(50) NULL,
										IPAddress nvarchar(50) NULL,
										IPAddressName nvarchar(50) NULL,
										SystemCode nvarchar(50) NULL,
										MACAddress nvarchar(50) NULL,
										ComputerName nvarchar(50) NULL,
										Question nvarchar(50) NULL,
										AnswerQuestion nvarchar(200) NULL,
										CreateOn smalldatetime NULL,
										CreateUserId nvarchar(20) NULL,
										CreateBy nvarchar(20) NULL,
										ModifiedOn smalldatetime NULL,
										ModifiedUserId nvarchar(20) NULL,
										ModifiedBy nvarchar(20) NULL,
										CONSTRAINT [] PRIMARY KEY ([Id])
										);");


                    // BASELOGINLOG is dropped and rebuilt the same way, so its existing log rows
                    // are discarded.
                    dbHelper.ExecuteNonQuery("DROP TABLE BASELOGINLOG;");

                    // ID is a VARCHAR2(50) with no primary key constraint here, so this statement
                    // does not stop duplicate IDs.
                    dbHelper.ExecuteNonQuery(@"CREATE TABLE BASELOGINLOG(
										ID VARCHAR2(50) NOT NULL, 
										CREATEON DATE, 
										USERNAME VARCHAR2(65), 
										LOGINSTATUS VARCHAR2(50), 
										IPADDRESS VARCHAR2(50), 
										IPADDRESSNAME VARCHAR2(50), 
										MACADDRESS VARCHAR2(200), 
										SYSTEMCODE VARCHAR2(50), 
										USERID VARCHAR2(50), 
										REALNAME VARCHAR2(50), 
										COMPANYID VARCHAR2(50), 
										COMPANYCODE VARCHAR2(50), 
										COMPANYNAME VARCHAR2(50)
										)");



                    // The version is written only after both tables are rebuilt. If any earlier
                    // statement throws, 5.2015.03.18 is never recorded.
                    new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo).SetParameter("User", "DBVersion", "Synchronous", "5.2015.03.18");


                    // On the success path Close runs before the using block disposes the helper.
                    // The catch path relies on disposal alone.
                    dbHelper.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Adds an index on BaseArea.FULLNAME and records version 5.2015.03.23, returning false if
        /// either step throws.
        /// </summary>
        public static bool Upgrade20150323()
        {
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                try
                {
                    // CREATE INDEX without IF NOT EXISTS fails on a second run, and it also fails
                    // if BaseArea has no FULLNAME column.
                    dbHelper.ExecuteNonQuery("CREATE INDEX I_BaseArea_FULLNAME ON BaseArea (FULLNAME);");

                    // The same parameter key is overwritten by each upgrade, so after this call
                    // the stored value is 5.2015.03.23.
                    new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo).SetParameter("User", "DBVersion", "Synchronous", "5.2015.03.23");


                    dbHelper.Close();

                    return true;
                }
                catch (Exception ex)
                {
                    // The exception goes only to the log. The caller receives false with no detail
                    // about which statement failed.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }
    }
}
