/*
 * Manages .bak copies among the files directly inside one folder, without descending into
 * subfolders. RenameFile turns files into backups by appending .bak. ResetFile moves each backup
 * back to its name without the suffix, overwriting what is there. RemoveFile deletes the backups.
 */
using NewLife.Log;
using System;
using System.IO;
using System.Linq;

namespace DRARELOR.Scan.ClientData.Update
{
    /// <summary>
    /// 备份文件处理
    /// </summary>
    public class BackupHelper
    {

        /// <summary>
        /// 为文件夹里不含.bak后缀的文件添加.bak后缀
        /// </summary>
        public static void RenameFile(string dirPath)
        {
            string[] filePaths = Directory.GetFiles(dirPath);

            if (!filePaths.Any())
            {
                return;
            }

            foreach (var filePath in filePaths)
            {
                // The check ignores case, so "A.BAK" is also skipped.
                if (filePath.EndsWith(".bak", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                var file = new FileInfo(filePath);
                // Example: C:\app\a.dll maps to C:\app\a.dll.bak. If that backup already exists,
                // the file stays where it is, so an older backup is never replaced.
                var destFilePath = file.DirectoryName + @"\" + file.Name + ".bak";
                if (!File.Exists(destFilePath))
                {
                    XLogHelper.LogInfo("重命名" + filePath + "类型文件为" + destFilePath);
                    File.Move(filePath, destFilePath);
                }
            }
        }

        /// <summary>
        /// 重置.bak文件
        /// </summary>
        public static void ResetFile(string dirPath)
        {
            string[] filePaths = Directory.GetFiles(dirPath, "*.bak");
            if (!filePaths.Any())
            {
                return;
            }
            foreach (var filePath in filePaths)
            {
                // Only the last extension is removed, so a.dll.bak becomes a.dll.
                var lastIndexOf = filePath.LastIndexOf(".");
                if (lastIndexOf != -1)
                {
                    var destFilePath = filePath.Substring(0, lastIndexOf);
                    // File.Move throws when the target exists, so the current file is deleted
                    // first and the backup replaces it. Errors here and in RenameFile are not
                    // caught and stop the loop.
                    if (File.Exists(destFilePath))
                    {
                        File.Delete(destFilePath);
                    }
                    XLogHelper.LogInfo("重置" + filePath + "到" + destFilePath);
                    File.Move(filePath, destFilePath);
                }
            }
        }
        /// <summary>
        /// 移除所有.bak文件
        /// </summary>
        public static void RemoveFile(string dirPath)
        {
            string[] filePaths = Directory.GetFiles(dirPath, "*.bak");
            if (!filePaths.Any())
            {
                return;
            }
            foreach (var filePath in filePaths)
            {
                // Each delete has its own try, so a failure is logged and the remaining backups
                // are still removed.
                try
                {
                    File.Delete(filePath);
                    XLogHelper.LogInfo("删除" + filePath);
                }
                catch (Exception ex)
                {
                    XLogHelper.LogInfo(ex?.ToString() ?? "");
                }

            }
        }
    }
}
