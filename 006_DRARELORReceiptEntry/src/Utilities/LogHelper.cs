/*
 * Appends timestamped messages to one log file per day in an Error folder under the application
 * base directory. A static lock serialises writes from every instance and thread. The shared
 * writer is opened on each call and closed again before the lock is released, so no file handle
 * stays open between messages.
 */
using DotNet.Utilities;
using System;
using System.IO;

namespace DRARELOR.ReceiptEntry.Utilities
{
    public class LogHelper
    {
        private static readonly object writeFile = new object();

        private static StreamWriter streamWriter = null;

        public void WriteException(Exception exception)
        {
            // Only the message is written; the stack trace and any inner exceptions are dropped.
            WriteLog(exception.Message);
        }

        public void WriteLog(string message)
        {
            lock (writeFile)
            {
                try
                {
                    DateTime now = DateTime.Now;
                    string folderPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "\\" + "Error";
                    if (!Directory.Exists(folderPath))
                    {
                        Directory.CreateDirectory(folderPath);
                    }

                    // The file name is the current date in BaseSystemInfo.DateFormat, so a new
                    // file starts when the date changes.
                    folderPath = folderPath + string.Format("\\{0}.log", now.ToString(BaseSystemInfo.DateFormat));

                    if (streamWriter == null)
                    {
                        InitLog(folderPath);
                    }

                    streamWriter.WriteLine("***********************************************************************");
                    streamWriter.WriteLine(now.ToString("HH:mm:ss"));
                    if (!string.IsNullOrEmpty(message))
                    {
                        streamWriter.WriteLine("上传日志输出信息：\r\n" + message);
                    }
                }
                finally
                {
                    // There is no catch block, so an IO error still reaches the caller, after the
                    // writer has been closed here.
                    if (streamWriter != null)
                    {
                        streamWriter.Flush();
                        streamWriter.Dispose();
                        streamWriter = null;
                    }
                }
            }

        }

        private void InitLog(string filPath)
        {
            // An existing file for the day is appended to rather than overwritten.
            if (!File.Exists(filPath))
            {
                streamWriter = File.CreateText(filPath);
            }
            else
            {
                streamWriter = File.AppendText(filPath);
            }
        }
    }
}
