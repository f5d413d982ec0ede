/*
 * Two static upgrade steps run against the SQLite user-center database in the application's
 * DataBase folder. Each step builds its own helper, runs its schema statements in order, then
 * writes the version parameter and saves it with SynchronousScripts.SaveVersionValue through that
 * same helper. If an exception occurs, every later statement is skipped, including the version
 * writes, so a failed step never records its version. Nothing in this class orders the two steps
 * or links one to the other.
 */
using System;
using DotNet.Utilities;
using DotNet.Business;

namespace DRARELOR.TelmeRen
{
    // 同步数据库结构

    public partial class Synchronous
    {
        /// <summary>
        /// 升级方法2015.03.18
        /// </summary>
        public static bool Upgrade20150318()
        {
            string connectionString = null;
            IDbHelper dbHelper = null;
            // The helper is created before the try block, so an exception while building it is not
            // caught or logged here and reaches the caller instead of producing false.
            connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            // This makes the path relative to the application folder. For example, a StartupPath
            // of C:\App gives Data Source=C:\App/DataBase/DRARELOR.UserCenter.db.
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);
            dbHelper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString);
            try
            {
                // The table is dropped so its name is free for the CREATE TABLE that follows. Its
                // existing rows are discarded, not copied. SQLite matches table names without
                // regard to case, so BASEUSERLOGON refers to BaseUserLogOn.
                dbHelper.ExecuteNonQuery(null, "DROP TABLE BASEUSERLOGON;");
                dbHelper.ExecuteNonQuery(null, @"CREATE TABLE BaseUserLogOn(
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

                // The sign-in log is rebuilt the same way, and its earlier rows are lost.
                dbHelper.ExecuteNonQuery(null, "DROP TABLE BASELOGINLOG;");
                dbHelper.ExecuteNonQuery(null, @"CREATE TABLE BASELOGINLOG(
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

                // 修改数据库版本号
                BaseParameterManager bllPara = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // This runs only after both tables have been recreated, so the stored version is
                // updated only when the whole schema change has succeeded.
                bllPara.WriteParameter("User", "DBVersion", "Synchronous", "5.2015.03.18");
                // 保存数据库版本号到文本文件
                SynchronousScripts.SaveVersionValue(dbHelper);
                // True means every statement and both version writes completed without an
                // exception.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex);
                return false;
            }
            finally
            {
                // 关闭连接
                if (dbHelper != null)
                {
                    // The finally block runs after the return value is chosen, so the helper is
                    // closed on both the true and false paths.
                    dbHelper.Close();
                }
            }
        }

        /// <summary>
        /// 升级方法2015.03.23
        /// </summary>
        public static bool Upgrade20150323()
        {
            string connectionString = null;
            IDbHelper dbHelper = null;
            connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);
            // This builds the connection the same way as the 2015.03.18 step, with its own helper
            // instance.
            dbHelper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString);
            try
            {
                // 修改数据库结构
                dbHelper.ExecuteNonQuery(null, "CREATE INDEX I_BaseArea_FULLNAME ON BaseArea (FULLNAME);");

                // 修改数据库版本号
                BaseParameterManager bllPara = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // The version written here matches the date in the method name and differs from
                // the earlier step's version.
                bllPara.WriteParameter("User", "DBVersion", "Synchronous", "5.2015.03.23");
                // 保存数据库版本号到文本文件
                SynchronousScripts.SaveVersionValue(dbHelper);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and then swallowed, so the caller sees only false and
                // gets no error details.
                LogHelper.WriteLog(ex);
                return false;
            }
            finally
            {
                // 关闭连接
                if (dbHelper != null)
                {
                    dbHelper.Close();
                }
            }
        }
    }
}
