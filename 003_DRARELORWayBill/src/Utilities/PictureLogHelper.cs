/*
 * Appends timestamped upload-log entries to a per-day file in the Error folder under the
 * application base directory. A static lock serializes all instances. The shared writer is opened
 * at the start of each call and flushed, disposed and cleared in finally, so no file handle
 * outlives a call.
 */
using System;
using System.IO;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 上传照片日志帮助类
    /// </summary>
    public partial class PictureLogHelper
    {
        private static readonly object _lockobj;
        private static StreamWriter sw;
        static PictureLogHelper()
        {
            _lockobj = new object();
        }
        /// <summary>
        /// Only the exception's message is logged, not its type or stack trace.
        /// </summary>
        public void WriteException(Exception exception)
        {
            this.WriteLog(exception.Message);
        }

        /// <summary>
        /// 输出日志
        /// </summary>
        /// <param name="message"></param>
        public void WriteLog(string message)
        {
            lock (_lockobj)
            {
                try
                {
                    DateTime Now = DateTime.Now;
                    string path = string.Format("{0}\\Error", AppDomain.CurrentDomain.SetupInformation.ApplicationBase);

                    #region 初始化输出流
                    if (!System.IO.Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // The file name is the current date formatted with BaseSystemInfo.DateFormat,
                    // so entries written on a new day go to a new file.
                    path = path + string.Format((String.Format("\\{0}.log", Now.ToString(BaseSystemInfo.DateFormat)))); //定义文件名格式
                    if (sw == null)
                    {
                        if (!System.IO.File.Exists(path))
                            sw = System.IO.File.CreateText(path); //创建日志文件
                        else
                            sw = System.IO.File.AppendText(path); //打开日志文件
                    }
                    #endregion
                    sw.WriteLine("***********************************************************************");
                    sw.WriteLine(Now.ToString("HH:mm:ss"));
                    // A null or empty message still writes the separator and time.
                    if (!string.IsNullOrEmpty(message))
                    {
                        sw.WriteLine("上传日志输出信息：\r\n" + message);
                    }
                }
                finally
                {
                    // There is no catch, so an IO failure reaches the caller after the writer is
                    // released.
                    if (sw != null)
                    {
                        sw.Flush();
                        sw.Dispose();
                        sw = null;
                    }
                }
            }
        }
    }
}
