using System;
using System.IO;
using System.Text;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 日志（写在程序目录 Log\Update 下，按天分文件）
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="ex">异常参数</param>
        public static void WriteException(Exception ex, string fileName = null)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Path.Combine(SystemInfoHelper.ExecutePath, "Log/Update/Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            }

            WriteMessage(ex.ToString(), fileName);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="message">异常消息</param>
        public static void WriteException(string message, string fileName = null)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Path.Combine(SystemInfoHelper.ExecutePath, "Log/Update/Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            }

            WriteMessage(message, fileName);
        }

        /// <summary>
        /// 写信息日志
        /// </summary>
        /// <param name="message">信息消息</param>
        public static void WriteMessage(string message, string fileName = null)
        {
            try
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    fileName = Path.Combine(SystemInfoHelper.ExecutePath, "Log/Update/Info" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                }
                else if (!Path.IsPathRooted(fileName))
                {
                    fileName = Path.Combine(SystemInfoHelper.ExecutePath, fileName);
                }

                var logDirectory = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrWhiteSpace(logDirectory) && !Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }
                using (var stream = new StreamWriter(fileName, true, Encoding.UTF8))
                {
                    stream.WriteLine($"{AppDomain.CurrentDomain.FriendlyName} {DateTime.Now}  {message}");
                }
            }
            catch
            {
            }
        }
    }
}
