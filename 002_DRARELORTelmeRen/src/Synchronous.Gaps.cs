/*
 * The members that BeforeLogOn and the upgrade steps call and that no other piece of Synchronous
 * holds: the ApplyUpgrade forwarders (like the CheckUpgrade ones in Synchronous.CallProxies.cs), the
 * database-helper and user accessors, and the version parameter writer.
 */
using System;
using System.IO;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.TelmeRen
{
    public partial class Synchronous
    {
        internal static bool ApplyUpgrade20141212()
        {
            return Upgrade20141212();
        }

        internal static bool ApplyUpgrade20141216()
        {
            return Upgrade20141216();
        }

        internal static bool ApplyUpgrade20150206()
        {
            return Upgrade20150206();
        }

        internal static bool ApplyUpgrade20150308()
        {
            return Upgrade20150308();
        }

        internal static bool ApplyUpgrade20150318()
        {
            return Upgrade20150318();
        }

        internal static bool ApplyUpgrade20150323()
        {
            return Upgrade20150323();
        }

        internal static bool ApplyUpgrade20150416()
        {
            return Upgrade20150416();
        }

        internal static bool ApplyUpgrade20150505()
        {
            return Upgrade20150505();
        }

        internal static object GetDbHelper(CurrentDbType dbType, string connectionString)
        {
            return DbHelperFactory.GetHelper(dbType, connectionString);
        }

        internal static string GetStartupPath()
        {
            return BaseSystemInfo.StartupPath;
        }

        internal static BaseUserInfo GetUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static int SetParameterValue(BaseParameterManager manager, string categoryCode, string parameterId, string parameterCode, string parameterContent)
        {
            return manager.SetParameter(categoryCode, parameterId, parameterCode, parameterContent);
        }
    }

    /// <summary>
    /// 数据库版本号保存到文本文件（DataBase\DBVersion.txt）
    /// </summary>
    public static class SynchronousScripts
    {
        public static void SaveVersionValue(IDbHelper dbHelper)
        {
            string version = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo).GetParameter("User", "DBVersion", "Synchronous");
            File.WriteAllText(Path.Combine(BaseSystemInfo.StartupPath, "DataBase", "DBVersion.txt"), version ?? string.Empty);
        }
    }

    /// <summary>
    /// 写异常日志
    /// </summary>
    public static class Log
    {
        public static void WriteLog(Type type, Exception exception)
        {
            FileUtil.WriteException(BaseSystemInfo.UserInfo, exception);
        }
    }

    public static class LogHelper
    {
        public static void WriteLog(Exception exception)
        {
            FileUtil.WriteException(BaseSystemInfo.UserInfo, exception);
        }
    }
}
