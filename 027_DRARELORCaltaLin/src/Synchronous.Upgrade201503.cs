/*
 * Applies dated schema upgrades to the local SQLite user-center database, one static method per
 * upgrade step. Each method fills the application's startup directory into a connection-string
 * template and gets a helper from DbHelperFactory. It then runs its DDL statements and writes its
 * own version string under the DBVersion parameter through BaseParameterManager. On success a
 * method returns true; on any exception it logs the error and returns false, so the caller learns
 * whether that step finished.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;

namespace DRARELOR.CaltaLin
{
    public partial class Synchronous
    {

        /// <summary>
        /// Adds DelayDay to BaseArea and DEPARTMENTCODE to BaseUser, rebuilds BASECUSTOMER, creates
        /// the two item tables, then stamps version 5.2015.03.08.
        /// </summary>
        public static bool Upgrade20150308()
        {
            
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // The {StartupPath} token becomes the directory the executable started from, so a
            // program in C:\App opens C:\App/DataBase/DRARELOR.UserCenter.db whatever the working
            // directory is. FailIfMissing=false lets SQLite create an empty file when none exists.
            connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            // The using block disposes the helper on every exit, including the return inside try
            // and the return in catch.
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SqlLite, connectionString))
            {
                try
                {
                    // All statements run in one transaction, so a failure partway rolls back the
                    // earlier changes and the upgrade can be run again from the start.
                    dbHelper.BeginTransaction();
                    // SQLite rejects ADD for a column that already exists, so running this method
                    // a second time throws here and ends in the catch block.
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseArea ADD 'DelayDay' NUMBER(10); ");
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseUser ADD 'DEPARTMENTCODE' VARCHAR2(50); ");
                    // BASECUSTOMER is dropped and recreated, so any rows it held are gone
                    // afterwards. A plain DROP throws when the table does not exist, which also
                    // sends control to the catch block.
                    dbHelper.ExecuteNonQuery(" DROP TABLE BASECUSTOMER;");
                    // SQLite accepts type names such as VARCHAR2 and NUMBER(10,0) by type affinity
                    // and does not enforce their lengths. MODIFIEDON is filled with the local time
                    // when an insert omits it.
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

                    // Unlike ITEMSSCANTYPE below, this table has no NOT NULL or DEFAULT
                    // constraints, so an insert may leave any column empty.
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


                    // The flags ALLOWEDIT, ALLOWDELETE, ISPUBLIC and ENABLED default to 1 and
                    // DELETIONSTATECODE to 0, so an insert that gives only ID and ITEMNAME still
                    // gets an enabled, editable, public row.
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
                    

                    // The manager is handed the open dbHelper, so the version write goes through
                    // the same connection as the DDL above and is committed with it.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.03.08");
                    // Commit comes before Close so that the schema changes and the version stamp
                    // are kept together.
                    dbHelper.CommitTransaction();
                    dbHelper.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // The check covers an exception thrown by BeginTransaction itself, when there
                    // is no transaction to roll back.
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
        /// Replaces BaseUserLogOn and BASELOGINLOG with new definitions and stamps 5.2015.03.18. No
        /// transaction is opened here, so each statement takes effect on its own. An exception
        /// partway leaves the earlier drops and creates in place and skips the version stamp.
        /// </summary>
        public static bool Upgrade20150318()
        {

            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SqlLite, connectionString))
            {
                try
                {
                    // Dropping the table discards its stored log-on rows. If the table is missing,
                    // the DROP throws and none of the later statements run.
                    dbHelper.ExecuteNonQuery("DROP TABLE BASEUSERLOGON;");

                    // Id is the primary key. LogOnCount, ShowCount, PasswordErrorCount, UserOnLine
                    // and CheckIPAddress are NOT NULL with no default, so every insert has to
                    // supply them.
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

                    dbHelper.ExecuteNonQuery("DROP TABLE BASELOGINLOG;");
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

                    // The version is recorded only after both tables have been recreated, because
                    // any earlier exception jumps straight to the catch block.
                    BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.03.18");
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
        /// Adds an index on BaseArea.FULLNAME and stamps 5.2015.03.23. CREATE INDEX without IF NOT
        /// EXISTS throws if the index is already present, so a repeat run returns false and leaves
        /// the stored version unchanged.
        /// </summary>
        public static bool Upgrade20150323()
        {

            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SqlLite, connectionString))
            {
                try
                {
                    // The index exists to speed up lookups and sorts on BaseArea by FULLNAME. It
                    // does not make values unique, so duplicate names are still accepted.
                    dbHelper.ExecuteNonQuery("CREATE INDEX I_BaseArea_FULLNAME ON BaseArea (FULLNAME);");
                    BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.03.23");
                    dbHelper.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // The exception is written to the log before returning false. The caller
                    // receives only the boolean, not the error details.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }
    }
}
