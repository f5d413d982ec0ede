/*
 * Keeps the local SQLite user-center database current before and after logon. BeforeLogOn reads
 * the stored schema version from the parameter table and runs, in ascending order, every upgrade
 * step whose threshold is above it. SynchronousItems and SynchronousUser pull reference lists,
 * parameters and users table by table through SynchronousTable. Each method builds its own helper
 * from the same connection string under the startup folder, and each does nothing when the
 * database file is absent. Last-sync times are written back to the parameter table under the
 * Synchronous code and passed to SynchronousTable on the next run; GetFromService runs
 * SynchronousDb on a separate thread when online.
 */
using Newtonsoft.Json;
using DRARELOR.Calculator;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using Convert = System.Convert;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 自动同步
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 检查数据库版本，及时为客户端自动修复版本号
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void BeforeLogOn()
        {
            // Without the database file every upgrade step is skipped silently, and this method
            // never creates the file.
            if (FileUtilMini.Exists(BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                IDbHelper dbHelper = null;
                try
                {
                    string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DATABASE_PASSWORD";

                    // The {StartupPath} token is replaced with the application folder so the data
                    // source names the same file whose existence was just checked.
                    connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);
                    dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
                    BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseUserManager.UserInfo);
                    string databaseVersionString = string.Empty;
                    // The version is read with the keys User, DBVersion and Synchronous; the
                    // default below is written with the same keys, so a later read finds it.
                    databaseVersionString = parameterManager.GetValue("User", "DBVersion", "Synchronous");

                    // A missing value is treated as the oldest baseline and stored, which is below
                    // every threshold that follows, so each step below then runs once.
                    if (string.IsNullOrEmpty(databaseVersionString))
                    {
                        parameterManager.SetValue("User", "DBVersion", "Synchronous", "5.2014.9.28");
                        databaseVersionString = "5.2014.9.28";
                    }

                    if (new Version(databaseVersionString) < new Version("5.2014.12.12"))
                    {
                        ApplyUpgrade20141212();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2014.12.16"))
                    {
                        ApplyUpgrade20141216();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.02.06"))
                    {
                        ApplyUpgrade20150206();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.03.08"))
                    {
                        ApplyUpgrade20150308();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.03.18"))
                    {
                        ApplyUpgrade20150318();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.03.23"))
                    {
                        ApplyUpgrade20150323();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.04.16"))
                    {
                        ApplyUpgrade20150416();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.05.05"))
                    {
                        ApplyUpgrade20150505();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.06.01"))
                    {
                        CheckUpgrade20150601();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.06.04"))
                    {
                        CheckUpgrade20150604();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.06.06"))
                    {
                        CheckUpgrade20150606();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.07.06"))
                    {
                        CheckUpgrade20150706();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.07.28"))
                    {
                        CheckUpgrade20150728();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.08.20"))
                    {
                        CheckUpgrade20150820();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.09.18"))
                    {
                        CheckUpgrade20150918();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.11.08"))
                    {
                        CheckUpgrade20151108();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.11.24"))
                    {
                        CheckUpgrade20151124();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2015.12.28"))
                    {
                        CheckUpgrade20151228();
                    }
                    // The comparison literal, not the number in the method name, decides whether
                    // this step runs.
                    if (new Version(databaseVersionString) < new Version("5.2016.01.08"))
                    {
                        CheckUpgrade20160118();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2016.05.27"))
                    {
                        CheckUpgrade20160527();
                    }
                    if (new Version(databaseVersionString) < new Version("5.2016.09.01"))
                    {
                        CheckUpgrade20160901();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a FormatException or ArgumentException from a
                    // malformed stored version string, skips the remaining steps; it is logged
                    // with the current user and the method returns normally.
                    WriteUserException(BaseUserManager.UserInfo, ex, null);
                }
                finally
                {
                    if (dbHelper != null)
                    {
                        dbHelper.Dispose();
                    }
                }
            }
        }

        #region public static void GetFromService() 自动从服务器获取数据
        /// <summary>
        /// 自动从服务器获取数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetFromService()
        {
            // Nothing starts unless OnInternet is set. A thread created this way is a foreground
            // thread, so the process stays alive until SynchronousDb returns, while this method
            // returns at once without waiting.
            if (BaseSystemInfo.OnInternet)
            {
                Thread thread = new Thread(SynchronousDb);
                thread.Start();
            }
        }
        #endregion

        #region public static int SynchronousItems(string downloadUrl = null, bool delete = false) 同步基础数据
        /// <summary>
        /// 同步基础数据
        /// </summary>
        /// <param name="downloadUrl">下载地址</param>
        /// <param name="delete">是否先删除表,如果启用不同步服务器端已标记删除的记录。</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SynchronousItems(string downloadUrl = null, bool delete = false)
        {
            // Stays 0 and is returned untouched when the database file is missing.
            int result = 0;
            if (!FileUtilMini.Exists(BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return result;
            }

            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DATABASE_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);
            // This one helper serves the DELETE statements and the parameter manager, and the
            // finally block disposes it even when an exception escapes.
            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);

            try
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseUserManager.UserInfo);

                string synchronousString = string.Empty;
                // The fixed default lower bound is used when no time is stored and always in
                // delete mode, because delete mode skips reading the stored time. A cleared table
                // is therefore refilled from that default.
                DateTime? uploadTime = new DateTime(2014, 1, 1);
                if (!delete)
                {
                    synchronousString = parameterManager.GetValue("System", BaseItemDetailsEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(synchronousString))
                    {
                        // Convert.ToDateTime parses with the current culture. An unreadable stored
                        // value throws here; nothing in this method catches it, so it propagates
                        // after the finally block runs.
                        uploadTime = Convert.ToDateTime(synchronousString);
                    }
                }
                string itemsTableName = string.Empty;
                #region 基础资料

                #region ItemsFastType
                // All seven reference lists share the single uploadTime read under the
                // BaseItemDetailsEntity.TableName key, and in delete mode each list is emptied
                // completely before its download.
                itemsTableName = "ItemsFastType";
                if (delete)
                {
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName);
                }
                // Each call overwrites result, so after the seventh list it holds only that last
                // list's count.
                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseUserEntity.FieldId },
                    uploadTime, "UserCenter", "ItemsFastType", 200, true);
                #endregion ItemsFastType

                #region ItemsGoodsType
                itemsTableName = "ItemsGoodsType";
                if (delete)
                {
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName);
                }
                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseUserEntity.FieldId },
                    uploadTime, "UserCenter", "ItemsGoodsType", 200, true);
                #endregion ItemsGoodsType

                #region ItemsDrarelorArea
                itemsTableName = "ItemsDrarelorArea";
                if (delete)
                {
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName);
                }
                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseUserEntity.FieldId },
                    uploadTime, "UserCenter", "ItemsDrarelorArea", 200, true);
                #endregion ItemsDrarelorArea

                #region ItemsDrarelorClass
                itemsTableName = "ItemsDrarelorClass";
                if (delete)
                {
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName);
                }
                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseUserEntity.FieldId },
                    uploadTime, "UserCenter", "ItemsDrarelorClass", 200, true);
                #endregion ItemsDrarelorClass

                #region ItemsProblemType
                itemsTableName = "ItemsProblemType";
                if (delete)
                {
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName);
                }
                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseUserEntity.FieldId },
                    uploadTime, "UserCenter", "ItemsProblemType", 200, true);
                #endregion ItemsProblemType

                #region ItemsScanType
                itemsTableName = "ItemsScanType";
                if (delete)
                {
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName);
                }
                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseUserEntity.FieldId },
                    uploadTime, "UserCenter", "ItemsScanType", 200, true);
                #endregion ItemsScanType

                #region ItemsDRARELORQuoteFeeType
                itemsTableName = "ItemsDRARELORQuoteFeeType";
                if (delete)
                {
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName);
                }
                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseUserEntity.FieldId },
                    uploadTime, "UserCenter", "ItemsDRARELORQuoteFeeType", 200, true);
                #endregion ItemsDRARELORQuoteFeeType

                // The shared timestamp is stored only when the last list returned a positive
                // count. For example, six lists returning 5 rows each and the last returning 0
                // keep the old time. The value is local DateTime.Now in DateTimeFormat, which
                // Convert.ToDateTime must be able to parse on the next run.
                if (result > 0)
                {
                    parameterManager.SetValue(
                        "System", BaseItemDetailsEntity.TableName, "Synchronous", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }

                #region SystemParameter
                // uploadTime is reset before the separate SystemParameter timestamp is read, so
                // the reference-list time never carries over into this section.
                uploadTime = new DateTime(2014, 1, 1);
                if (!delete)
                {
                    synchronousString = parameterManager.GetValue("System", "SystemParameter", "Synchronous");
                    if (!string.IsNullOrEmpty(synchronousString))
                    {
                        uploadTime = Convert.ToDateTime(synchronousString);
                    }
                }

                string lastItemsTableName = "SystemParameter";
                itemsTableName = lastItemsTableName;
                if (delete)
                {
                    // In delete mode only rows whose category code is System are removed; rows of
                    // any other category remain.
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName + " WHERE " + BaseParameterEntity.FieldCategoryCode + " = 'System'");
                }
                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseParameterEntity.FieldId },
                    uploadTime, "UserCenter", lastItemsTableName, 200, true);
                if (result > 0)
                {
                    parameterManager.SetValue(
                        "System", lastItemsTableName, "Synchronous", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }
                #endregion SystemParameter

                #region BaseParameter
                // This section reads and writes its time under the BaseParameterEntity.TableName key.
                uploadTime = new DateTime(2014, 1, 1);
                if (!delete)
                {
                    synchronousString = parameterManager.GetValue("System", BaseParameterEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(synchronousString))
                    {
                        uploadTime = Convert.ToDateTime(synchronousString);
                    }
                }
                itemsTableName = BaseParameterEntity.TableName;
                if (delete)
                {
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName + " WHERE " + BaseParameterEntity.FieldCategoryCode + " = 'System'");
                }

                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseParameterEntity.FieldId },
                    uploadTime, "UserCenter", BaseParameterEntity.TableName, 200, true);
                if (result > 0)
                {
                    parameterManager.SetValue("System", BaseParameterEntity.TableName, "Synchronous", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }
                #endregion BaseParameter

                #endregion 基础资料
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }

            // The value is the count from the final, BaseParameter call only, or 0 when that call
            // returned none.
            return result;
        }
        #endregion

        #region public static int SynchronousUser(string downloadUrl = null, bool delete = false) 同步系统用户
        /// <summary>
        /// 同步系统用户
        /// </summary>
        /// <param name="downloadUrl">下载地址。</param>
        /// <param name="delete">是否先删除表,如果启用不同步服务器端已标记删除的记录。</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SynchronousUser(string downloadUrl = null, bool delete = false)
        {
            int result = 0;
            if (!FileUtilMini.Exists(BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return result;
            }

            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DATABASE_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", BaseSystemInfo.StartupPath);

            IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);

            try
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseUserManager.UserInfo);

                string synchronousString = string.Empty;
                string itemsTableName = string.Empty;
                DateTime? uploadTime = new DateTime(2014, 1, 1);
                if (!delete)
                {
                    // The key ends with the company id, so each company keeps its own user-sync
                    // time. For example, CompanyId 12 reads the code Synchronous12, and a company
                    // with no stored value starts from the default.
                    synchronousString = parameterManager.GetValue("System", BaseUserEntity.TableName, "Synchronous" + BaseUserManager.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(synchronousString))
                    {
                        uploadTime = Convert.ToDateTime(synchronousString);
                    }
                }

                #region BaseUser
                itemsTableName = BaseUserEntity.TableName;

                if (delete)
                {
                    // Delete mode clears every user row, whatever its company, before the full
                    // download.
                    dbHelper.ExecuteNonQuery("DELETE FROM " + itemsTableName);
                }

                result = SynchronousTable(downloadUrl, "UserCenter", itemsTableName, new string[] { BaseUserEntity.FieldId },
                    uploadTime, "UserCenter", BaseUserEntity.TableName, 2000, true);
                if (result > 0)
                {
                    // The time is written back under the same company-specific key that was read,
                    // and only when the download returned rows.
                    parameterManager.SetValue("System", BaseUserEntity.TableName, "Synchronous" + BaseUserManager.UserInfo.CompanyId,
                        DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }
                #endregion BaseUser

                #region 删除已标记删除的记录。
                // Delete mode skips this step because the table was just emptied. Otherwise
                // DeleteTable gets BASEUSER_DELETED and the uploadTime read before the download,
                // not the time just stored. Its return value is ignored.
                if (!delete)
                {
                    DeleteTable(downloadUrl, "UserCenter", "BASEUSER_DELETED", new string[] { BaseUserEntity.FieldId },
                        uploadTime, "UserCenter", BaseUserEntity.TableName, 2000, true);
                }
                #endregion 删除已标记删除的记录。
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
            // Reflects only the user download count; DeleteTable does not affect it.
            return result;
        }
        #endregion

    }
}
