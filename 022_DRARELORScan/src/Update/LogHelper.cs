/*
 * Appends timestamped lines to log files under the application's Log/Update folder. Both
 * WriteException overloads default to a daily Error file and pass through WriteMessage, which
 * defaults to a daily Info file. WriteMessage creates the folder and file when they are missing,
 * then appends one UTF-8 line, and every exception it meets is swallowed.
 */
using System;
using System.IO;
using System.Text;

namespace DRARELOR.Scan.Update
{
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
                // The date in the name gives one error file per calendar day; only the exception's
                // Message is written, without the stack trace.
                fileName = Path.Combine(Paths.BaseDirectory, "Log/Update/Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            }

            WriteMessage(ex.Message, fileName);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="message">异常消息</param>
        public static void WriteException(string message, string fileName = null)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Path.Combine(Paths.BaseDirectory, "Log/Update/Error" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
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
                    fileName = Path.Combine(Paths.BaseDirectory, "Log/Update/Info" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                }

                var filePath = fileName;
                // A missing file is created empty first, together with its folder, before the
                // append below.
                if (!File.Exists(filePath))
                {
                    var logDirectory = Path.GetDirectoryName(fileName);

                    if (!string.IsNullOrWhiteSpace(logDirectory))
                    {
                        if (!Directory.Exists(logDirectory))
                        {
                            Directory.CreateDirectory(logDirectory);
                        }
                    }
                    var fs = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    fs.Close();
                }
                using (var stream = new StreamWriter(filePath, true, Encoding.UTF8))
                {
                    // Each line begins with the app domain's friendly name and the current time,
                    // so lines from different processes sharing the file can be told apart.
                    stream.WriteLine($"{AppDomain.CurrentDomain.FriendlyName} {DateTime.Now}  {message}");
                    stream.Close();
                }
            }
            catch
            {
            }
        }
    }
}
