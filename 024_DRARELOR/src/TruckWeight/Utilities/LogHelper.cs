using System;
using System.IO;
using System.Windows.Forms;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// 本系统公共的日志操作工具类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// 文件写入流
        /// </summary>
        private static StreamWriter streamWriter;

        /// <summary>
        /// 设置同步锁，对文件操作有多线程安全
        /// </summary>
        private static readonly object writeFile = new object();


        /// <summary>
        /// 写日志错误信息
        /// </summary>
        /// <param name="exception"></param>
        public void WriteException(Exception exception)
        {
            this.WriteLog(exception.Message);
        }

        /// <summary>
        /// 写日志信息
        /// </summary>
        /// <param name="message"></param>
        public void WriteLog(string message)
        {
            XLogHelper.LogInfo(message);
        }

        /// <summary>
        /// 初始化文件
        /// </summary>
        /// <param name="filPath"></param>
        private void InitLog(string filPath)
        {
            streamWriter = !File.Exists(filPath) ? File.CreateText(filPath) : File.AppendText(filPath);
        }
    }
}
