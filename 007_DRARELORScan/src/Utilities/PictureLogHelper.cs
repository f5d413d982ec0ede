/*
 * Appends time-stamped messages to a daily log file in an Error folder under the application base
 * directory. The lock and the writer are static, so every instance shares them and writes are
 * serialized. The writer is opened on each call and disposed in the finally block, so no file
 * handle stays open between messages. There is no catch, so I/O errors reach the caller.
 */
using DotNet.Utilities;
using System;
using System.IO;

namespace DRARELOR.Scan.Utilities
{
    public class PictureLogHelper
    {
        private static readonly object writeFile = new object();

        private static StreamWriter streamWriter;

        public void WriteException(Exception exception)
        {
            WriteLog(exception.Message);
        }

        public void WriteLog(string message)
        {
            lock (writeFile)
            {
                try
                {
                    DateTime now = DateTime.Now;
                    string text = string.Format("{0}\\Error", AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
                    if (!Directory.Exists(text))
                    {
                        Directory.CreateDirectory(text);
                    }
                    // The file name comes from BaseSystemInfo.DateFormat, so all messages whose
                    // dates format the same go to the same file.
                    text += string.Format("\\{0}.log", now.ToString(BaseSystemInfo.DateFormat));
                    if (PictureLogHelper.streamWriter == null)
                    {
                        InitLog(text);
                    }
                    PictureLogHelper.streamWriter.WriteLine("***********************************************************************");
                    PictureLogHelper.streamWriter.WriteLine(now.ToString("HH:mm:ss"));
                    if (!string.IsNullOrEmpty(message))
                    {
                        PictureLogHelper.streamWriter.WriteLine("上传日志输出信息：\r\n" + message);
                    }
                }
                finally
                {
                    if (PictureLogHelper.streamWriter != null)
                    {
                        PictureLogHelper.streamWriter.Flush();
                        // The writer is disposed and cleared after every message, so the next call
                        // always reopens the file.
                        PictureLogHelper.streamWriter.Dispose();
                        PictureLogHelper.streamWriter = null;
                    }
                }
            }
        }

        private void InitLog(string filPath)
        {
            // Creates the file if it is missing, and otherwise appends so earlier entries are
            // kept.
            PictureLogHelper.streamWriter = (Convert.ToBoolean(!File.Exists(filPath)) ? File.CreateText(filPath) : File.AppendText(filPath));
        }
    }
}
