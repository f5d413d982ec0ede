/*
 * Holds fixed program names and the full paths of the updater, the main executable and the version
 * check file, all built from Paths.
 */
using System.IO;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// 程序常量
    /// </summary>
    public class PluginConsts
    {
        public const string UpdateFullName = "DRARELOR.Scan.Update";

        public const string MainFullName = "DRARELOR.JalsaZoLoadometer";

        /// <summary>
        /// Unlike these constants, the path fields below are computed at type initialization, which
        /// runs the Paths static constructor first.
        /// </summary>
        public const string CheckVersion = "CheckVersion";

        /// <summary>
        /// 升级程序路径
        /// </summary>
        public static readonly string UpdatePath = Path.Combine(Paths.UpdateDirectory, "DRARELOR.Scan.Update.exe");

        /// <summary>
        /// 主程序路径
        /// </summary>
        public static readonly string MainPath = Path.Combine(Paths.BaseDirectory, "DRARELOR.JalsaZoLoadometer.exe");

        /// <summary>
        /// 版本检查文件路径
        /// </summary>
        public static readonly string CheckVersionPath = Path.Combine(Paths.BaseDirectory, "CheckVersion");
    }
}
