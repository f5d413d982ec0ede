/*
 * Names the processes and files shared by the main program and the updater. These are the updater
 * exe in Update, the main exe in the root, and the CheckVersion marker file in the root.
 */
using System.IO;

namespace DRARELOR.Scan.Update
{
    public class PluginConsts
    {
        public const string UpdateFullName = "DRARELOR.Scan.Update";

        public const string MainFullName = "DRARELOR.JalsaZoLoadometer";

        /// <summary>
        /// Serves both as the marker file name and as the argument passed when starting the
        /// updater.
        /// </summary>
        public const string CheckVersion = "CheckVersion";

        /// <summary>
        /// 更新程序
        /// </summary>
        public static readonly string UpdatePath = Path.Combine(
            Paths.UpdateDirectory,
            "DRARELOR.Scan.Update.exe");

        //主程序
        public static readonly string MainPath = Path.Combine(
            Paths.BaseDirectory,
            "DRARELOR.JalsaZoLoadometer.exe");

        /// <summary>
        /// 检查版本标记文件
        /// </summary>
        public static readonly string CheckVersionPath = Path.Combine(Paths.BaseDirectory, CheckVersion);
    }
}
