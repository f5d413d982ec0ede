/*
 * Works out the installation root once, on first use, and derives the Update and NewUpdate folders
 * from it.
 */
using System;
using System.IO;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// 存储软件的路径对象
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// 软件运行路径
        /// </summary>
        public static string BaseDirectory { get; }

        /// <summary>
        /// 插件目录
        /// </summary>
        public static string UpdateDirectory { get; }

        /// <summary>
        /// 插件的升级目录
        /// </summary>
        public static string UpdateTemporaryDirectory { get; }

        private static readonly string mainExe = ".jalsazoloadometer.exe";

        private const string UpdatePath = "Update";
        private const string UpdateTemporaryPath = "NewUpdate";

        /// <summary>
        /// 构造函数
        /// </summary>
        static Paths()
        {
            
            
            // The process name is lower-cased before matching, so case is ignored. When the main
            // executable runs, its own folder is the root; any other process, such as the updater
            // run from the Update subfolder, takes the parent folder instead.
            var isMain = AppDomain.CurrentDomain.FriendlyName.ToLower().EndsWith(mainExe);
            if (isMain)
            {
                BaseDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            }
            else
            {
                // Trailing separators are trimmed first so GetParent returns the real parent
                // rather than the same folder; at a drive root GetParent is null and the root
                // becomes empty.
                BaseDirectory = Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'))
                    ?.FullName.TrimEnd('\\') ?? string.Empty;
            }

            UpdateDirectory = Path.Combine(BaseDirectory, UpdatePath);
            UpdateTemporaryDirectory = Path.Combine(BaseDirectory, UpdateTemporaryPath);
        }
    }
}
