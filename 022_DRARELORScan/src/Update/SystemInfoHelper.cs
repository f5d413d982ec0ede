/*
 * Static properties holding state for the whole upgrade run: an error flag with its message, the
 * temporary folder path, the download progress form, the patch addresses and their progress
 * shares, and flags for network failure, file validation, files in use and stopping the
 * self-update. TemporaryFolderPath is computed once from Paths.BaseDirectory, and both lists start
 * empty, so callers can add to them at once.
 */
using NewLife.Log;
using System.Collections.Generic;

namespace DRARELOR.Scan.Update
{
    public class SystemInfoHelper
    {
        /// <summary>
        /// UpgradeHasError and UpgradeErrorMsg are separate settable properties, so setting one
        /// does not change the other.
        /// </summary>
        public static bool UpgradeHasError { get; set; }
        public static string UpgradeErrorMsg { get; set; }

        /// <summary>
        /// 临时文件目录（安装目录\Update\TemporaryFolder，FileHelper.CopyFile 依此找回安装目录）
        /// </summary>
        public static string TemporaryFolderPath { get; } = Paths.BaseDirectory + "\\Update\\TemporaryFolder";

        /// <summary>
        /// 下载进度窗体
        /// </summary>
        public static FrmDownloadProcess DownloadForm { get; set; }

        /// <summary>
        /// 要下载的补丁包地址
        /// </summary>
        public static List<string> AllpatchName { get; set; } = new List<string>();

        /// <summary>
        /// 各补丁包在总进度中所占的份额
        /// </summary>
        public static List<long> AllFileLength { get; set; } = new List<long>();

        /// <summary>
        /// 网络是否中断
        /// </summary>
        public static bool NetworkError { get; set; }

        /// <summary>
        /// 更新文件未通过校验
        /// </summary>
        public static bool IsFileValidated { get; set; }

        /// <summary>
        /// 文件是否被占用
        /// </summary>
        public static bool IsInUse { get; set; }

        /// <summary>
        /// 停止自动更新
        /// </summary>
        public static bool IsStopSelfUpdate { get; set; }
    }
}
