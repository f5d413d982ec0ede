// Stand-in for DotNet.Utilities.LogUtil / FileUtil, written from this code's calls: logging to text files in the exe
// folder's Log directory, one file per day.
using System;
using System.IO;
using System.Text;

namespace DotNet.Utilities
{
    public static class LogUtil
    {
        private static readonly object Sync = new object();

        public static string LogFolder
        {
            get { return Path.Combine(BaseSystemInfo.StartupPath, "Log"); }
        }

        public static void Write(string kind, string message)
        {
            try
            {
                lock (Sync)
                {
                    Directory.CreateDirectory(LogFolder);
                    string file = Path.Combine(LogFolder, kind + DateTime.Now.ToString("yyyyMMdd") + ".log");
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception) { }
        }

        public static void WriteInfo(string message)
        {
            Write("Info", message);
        }

        public static void Info(string message)
        {
            Write("Info", message);
        }

        public static void Error(string message)
        {
            Write("Error", message);
        }

        public static void WriteLog(string message)
        {
            Write("Log", message);
        }

        public static void Writelog(string message)
        {
            Write("Log", message);
        }

        public static void WriteLog(Exception exception)
        {
            WriteException(exception);
        }

        public static void WriteLog(string message, string kind)
        {
            Write(string.IsNullOrEmpty(kind) ? "Log" : kind, message);
        }

        public static void WriteException(Exception exception)
        {
            WriteException(BaseSystemInfo.UserInfo, exception, null);
        }

        public static void WriteException(BaseUserInfo userInfo, Exception exception)
        {
            WriteException(userInfo, exception, null);
        }

        public static void WriteException(BaseUserInfo userInfo, Exception exception, string fileName)
        {
            if (exception == null) return;
            string user = userInfo == null ? string.Empty : userInfo.UserName + " " + userInfo.RealName + " ";
            Write(string.IsNullOrEmpty(fileName) ? "Exception" : fileName, user + exception);
        }
    }

    public static class FileUtil
    {
        public static void WriteException(BaseUserInfo userInfo, Exception exception)
        {
            LogUtil.WriteException(userInfo, exception, null);
        }

        public static void WriteException(BaseUserInfo userInfo, Exception exception, string fileName)
        {
            LogUtil.WriteException(userInfo, exception, fileName);
        }
    }
}
