using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// 下载补丁包：SystemInfoHelper.AllpatchName 中第 index 个包存入临时文件夹
    /// </summary>
    public class SelfUpdateHelper
    {
        /// <summary>
        /// 显示进度文字的窗体
        /// </summary>
        public static FormDownload DownloadForm { get; set; }

        /// <summary>
        /// 各补丁包的 MD5，与 SystemInfoHelper.AllpatchName 一一对应
        /// </summary>
        public static List<string> AllpatchHash { get; set; } = new List<string>();

        /// <summary>
        /// 下载第 index 个补丁包，返回其 MD5 和保存路径
        /// </summary>
        public static void DownloadFile(int index, long fileLength, BackgroundWorker worker, out string hashCode, out string path)
        {
            var url = SystemInfoHelper.AllpatchName[index];
            hashCode = AllpatchHash[index];
            path = SystemInfoHelper.TemporaryFolderPath + "\\" + Path.GetFileName(new Uri(url).AbsolutePath);
            LogHelper.WriteMessage($"下载 {url} 到 {path}");

            var helper = new DownloadHelper(SystemInfoHelper.AllFileLength.Sum(), fileLength);
            if (!helper.DownloadAppointFile(url, path, true))
            {
                LogHelper.WriteMessage($"下载失败 {url}");
                SystemInfoHelper.NetworkError = true;
            }

            if (DownloadForm != null)
            {
                DownloadForm.Txt_Progress.Text = (index + 1) * 100 / SystemInfoHelper.AllpatchName.Count + "%";
            }
        }
    }
}
