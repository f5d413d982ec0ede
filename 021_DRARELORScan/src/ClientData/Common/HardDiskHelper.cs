using System;
using System.IO;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>磁盘空间（字节 / 百分比）</summary>
    public static class HardDiskHelper
    {
        private static DriveInfo Drive(string name)
        {
            if (string.IsNullOrEmpty(name)) name = Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory);
            if (name.Length == 2 && name[1] == ':') name += "\\";
            return new DriveInfo(name);
        }

        /// <summary>总空间</summary>
        public static long GetHardDiskSpace(string name) => Drive(name).TotalSize;

        /// <summary>可用空间</summary>
        public static long GetHardDiskFreeSpace(string name) => Drive(name).AvailableFreeSpace;

        /// <summary>已用百分比（0-100）</summary>
        public static double GetDiskUsesage(string name)
        {
            var d = Drive(name);
            return d.TotalSize == 0 ? 0 : Math.Round((d.TotalSize - d.AvailableFreeSpace) * 100.0 / d.TotalSize, 2);
        }
    }

    /// <summary>按服务器时间校准本机时间</summary>
    public static class UpdateTimeHelper
    {
        /// <summary>
        /// 设置系统时间是宿主（Windows SetLocalTime）的事。这里只记日志：
        /// 程序自己的时间已经由 GlobalCfg 按服务器时间推算。
        /// </summary>
        public static bool SetDate(DateTime time)
        {
            NewLife.Log.XTrace.WriteLine("服务器时间 {0:yyyy-MM-dd HH:mm:ss}，本机时间 {1:yyyy-MM-dd HH:mm:ss}，未改动系统时间", time, DateTime.Now);
            return false;
        }
    }
}
