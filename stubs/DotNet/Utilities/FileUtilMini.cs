// Stand-in for DotNet.Utilities.FileUtilMini and Logger, written from this code's calls: whether a file is there, and
// an exception written to the log (LogUtil).
using System;
using System.IO;

namespace DotNet.Utilities
{
    public static class FileUtilMini
    {
        public static bool Exists(string fileName)
        {
            return !string.IsNullOrEmpty(fileName) && File.Exists(fileName);
        }
    }

    public static class Logger
    {
        public static void Log(BaseUserInfo userInfo, Exception exception)
        {
            LogUtil.WriteException(userInfo, exception);
        }
    }
}
