// Stand-in for DotNet.Utilities.BaseSystemInfo, written from this code's calls: the static settings and session of a program.
// UserConfigHelper.GetConfig() fills any of these from the exe folder's UserConfig.xml (key = property name).
using System;
using System.Collections.Generic;
using System.IO;

namespace DotNet.Utilities
{
    public static class BaseSystemInfo
    {
        private static string startupPath;

        /// <summary>The exe's folder, without a trailing separator (callers append "\\DataBase\\...").</summary>
        public static string StartupPath
        {
            get
            {
                if (string.IsNullOrEmpty(startupPath))
                {
                    startupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
                }
                return startupPath;
            }
            set { startupPath = value; }
        }

        // Session
        public static BaseUserInfo UserInfo { get; set; } = new BaseUserInfo();
        public static BaseUserInfo LoginUserInfo { get { return UserInfo; } set { UserInfo = value; } }
        public static bool UserIsLogOn { get; set; }
        public static DateTime UserLogOnTime { get; set; } = DateTime.Now;
        public static string CurrentUserId { get; set; } = string.Empty;
        public static string CurrentUserName { get; set; } = string.Empty;
        public static string CurrentNickName { get; set; } = string.Empty;
        public static string CurrentPassword { get; set; } = string.Empty;
        public static string UserName { get; set; } = string.Empty;
        public static string UserID { get; set; } = string.Empty;
        public static string UserCode { get; set; } = string.Empty;
        public static string UserBigName { get; set; } = string.Empty;
        public static string UserIp { get; set; } = string.Empty;
        public static string OrganizeId { get; set; } = string.Empty;
        public static string StationCode { get; set; } = string.Empty;
        public static string CUSTOMERID { get; set; } = string.Empty;
        public static string Businessesid { get; set; } = string.Empty;
        public static string Token { get; set; } = string.Empty;
        public static string Ati { get; set; } = string.Empty;
        public static string topAppKey { get; set; } = string.Empty;
        public static string webUsernameSecret { get; set; } = string.Empty;
        public static string webPasswordSecret { get; set; } = string.Empty;
        public static string loginConfiguration { get; set; } = string.Empty;
        public static string Notice { get; set; } = string.Empty;
        public static string SpeedSearchKey { get; set; } = string.Empty;
        public static string[] SelectIdList { get; set; }
        public static BaseSiteInfo SiteInfo { get; set; } = new BaseSiteInfo();
        public static bool MobileValiated { get; set; }

        // Settings
        public static ConfigurationCategory ConfigurationFrom { get; set; } = ConfigurationCategory.UserConfig;
        public static string SoftName { get; set; } = "DRARELOR";
        public static string SoftFullName { get; set; } = "DRARELOR";
        public static string SystemCode { get; set; } = "Base";
        public static string CompanyName { get; set; } = string.Empty;
        public static string Version { get; set; } = "1.0";
        public static string ClientVersion { get; set; } = string.Empty;
        public static string MainAssembly { get; set; } = string.Empty;
        public static string Service { get; set; } = "DotNet.Business";
        public static string LogOnForm { get; set; } = "FrmLogOn";
        public static string SecurityKey { get; set; } = "DotNet";
        public static string DateFormat { get; set; } = "yyyy-MM-dd";
        public static string DateTimeFormat { get; set; } = "yyyy-MM-dd HH:mm:ss";
        public static bool OnInternet { get; set; }
        public static bool Synchronous { get; set; }
        public static bool Synchronized { get; set; }
        public static DateTime? SynchronizedTime { get; set; }
        public static DateTime UpgradeCheckTime { get; set; } = DateTime.MinValue;
        public static bool RememberPassword { get; set; } = true;
        public static bool AutoLogOn { get; set; }
        public static bool OpenNewWebWindow { get; set; } = true;
        public static bool UseMessage { get; set; }
        public static bool CheckPasswordStrength { get; set; }
        public static bool EnableModifyRecord { get; set; }
        public static int PasswordErrorLockLimit { get; set; } = 5;
        public static int PasswordErrorLockCycle { get; set; } = 30;

        // Addresses: every one points at this machine in the shipped UserConfig.xml.
        public static string WebHost { get; set; } = "http://127.0.0.1:8765/";
        public static string WebHostUrl { get; set; } = "http://127.0.0.1:8765/";
        public static string WebApiUrl { get; set; } = "http://127.0.0.1:8765/";
        public static string AuthorizeApiUrl { get; set; } = "http://127.0.0.1:8765/";
        public static string UserCenterUrl { get; set; } = "http://127.0.0.1:8765/";
        public static string FeedbackUrl { get; set; } = "http://127.0.0.1:8765/";
        public static string Yundadan { get; set; } = "http://127.0.0.1:8765/";
        public static string WebLoginUrlPre { get; set; } = string.Empty;
        public static string UserCenterMsgTitle { get; set; } = string.Empty;

        // Databases: SQLite files (connection strings as in UserConfig.xml).
        public static bool EncryptDbConnection { get; set; }
        public static CurrentDbType BusinessDbType { get; set; } = CurrentDbType.SQLite;
        public static string BusinessDbConnection { get; set; } = string.Empty;
        public static CurrentDbType UserCenterDbType { get; set; } = CurrentDbType.SQLite;
        public static string UserCenterDbConnection { get; set; } = string.Empty;
        public static string UserCenterReadDbConnection { get; set; } = string.Empty;
        public static string UserCenterConnectionString { get; set; } = string.Empty;
        public static CurrentDbType ServerDbType { get; set; } = CurrentDbType.SQLite;
        public static CurrentDbType LoginLogDbType { get; set; } = CurrentDbType.SQLite;
        public static string LoginLogDbConnection { get; set; } = string.Empty;
        public static string LoginLogConnectionString { get; set; } = string.Empty;

        /// <summary>Signs request data with the session token: MD5 of data + token, lower-case hex.</summary>
        public static string TokenDataSign(string data)
        {
            return SecretUtil.md5((data ?? string.Empty) + (Token ?? string.Empty), 32).ToLowerInvariant();
        }

        /// <summary>Signs a token with the security key.</summary>
        public static string TokenSign(string token)
        {
            return SecretUtil.md5((token ?? string.Empty) + (SecurityKey ?? string.Empty), 32).ToLowerInvariant();
        }
    }

    /// <summary>The signed-in user's site (BaseSystemInfo.SiteInfo).</summary>
    [Serializable]
    public class BaseSiteInfo
    {
        public string Id { get; set; } = string.Empty;
        public string StationCode { get; set; } = string.Empty;
        public string StationName { get; set; } = string.Empty;
    }

    public enum ConfigurationCategory
    {
        UserConfig = 0,
        Web = 1,
        UserCenter = 2
    }
}
