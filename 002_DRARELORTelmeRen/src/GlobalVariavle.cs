using DotNet.Utilities;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 全局变量：当前用户
    /// </summary>
    public static class GlobalVariavle
    {
        public static BaseUserInfo CurrentUserInfo
        {
            get { return BaseSystemInfo.UserInfo; }
        }
    }

    /// <summary>
    /// 文件位置：程序目录
    /// </summary>
    public static class FileManage
    {
        public static string StartupPath
        {
            get { return BaseSystemInfo.StartupPath; }
        }
    }

    /// <summary>
    /// 扫描数据库（DRARELOR.Scan.db）的连接串
    /// </summary>
    public static class ScanHelper
    {
        public static string ScanSqlitePath
        {
            get { return "Data Source=" + BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.Scan.db;Pooling=true;FailIfMissing=false"; }
        }
    }
}
