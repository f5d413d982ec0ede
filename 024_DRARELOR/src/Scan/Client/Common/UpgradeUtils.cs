/*
 * Replaces the updater's installed folder with a newly downloaded copy held in the temporary
 * folder. It first checks that the new updater exe is present, then kills any running updater and
 * waits a second so its files are released. It backs up the destination through BackupHelper and
 * moves the temporary contents over with CopyDirectory. If the move fails it restores the backup
 * and returns; if it succeeds it removes the backup and deletes the temporary folder. Every
 * exception ends in the outer catch and is only logged, so callers never see a failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using DRARELOR.Scan.ClientData.Update;
using DRARELOR.Scan.Update;

namespace DRARELOR.Scan.Client.Common
{
    public class UpgradeUtils
    {
        /// <summary>
        /// 下载完成删除Update
        /// 把NewUpdate移动到Update下
        /// </summary>
        public static void CopyUpdateFiles()
        {
            var upExe = "DRARELOR.Scan.Update.exe";
            // Source is the NewUpdate folder under the application root; the destination below is
            // the Update folder beside it.
            string srcFile = Paths.UpdateTemporaryDirectory;
            try
            {
                //更新程序不存在则删除临时文件夹并退出
                if (!File.Exists(Path.Combine(srcFile, upExe)))
                {
                    // The recursive delete removes the folder together with any files left in it.
                    if (Directory.Exists(srcFile)) Directory.Delete(srcFile, true);
                    // Thrown only to jump to the outer catch, which logs it; nothing leaves this
                    // method.
                    throw new Exception("ZTC,NewUpdate文件夹update.exe不存在无需移动");
                }

                // 移动文件夹前 杀掉进程
                ToolProcess.Kill("DRARELOR.Scan.Update");

                // The pause gives killed processes time to exit before the check below. A
                // surviving updater process could still hold its files, so the method stops before
                // touching the Update folder.
                System.Threading.Thread.Sleep(1000);
                if (Process.GetProcessesByName("DRARELOR.Scan.Update").Length > 0)
                {
                    throw new Exception("ZTC,主程序杀掉更新程序失败,更新更新程序失败退出");
                }

                //移动文件夹,如果目标文件夹存在，直接删除底下的文件覆盖
                //1. 把NewUpdate移动更新程序到Update中
                XLogHelper.LogInfo("ZTC,把NewUpdate移动更新程序到Update中");
                string destPath = Paths.UpdateDirectory;

                //备份
                XLogHelper.LogInfo("ZTC,开始备份 " + destPath);
                BackupHelper.RenameFile(destPath);
                XLogHelper.LogInfo("ZTC,开始拷贝");
                try
                {

                    CopyDirectory(srcFile, destPath);
                    XLogHelper.LogInfo("ZTC,拷贝完成");
                }
                catch (Exception e)
                {
                    XLogHelper.LogInfo(e?.ToString() ?? "");
                    XLogHelper.LogInfo("ZTC,复制文件异常！准备恢复文件");
                    try
                    {
                        //如果复制出现异常，将备份还原
                        BackupHelper.ResetFile(destPath);
                        XLogHelper.LogInfo("ZTC,升级程序升级失败，已还原成功！");
                        // Returning here also skips removing the backup and deleting the temporary
                        // folder, so NewUpdate stays on disk.
                        return;
                    }
                    catch
                    {
                        XLogHelper.LogInfo("ZTC,还原文件异常！");
                        // The rethrow reaches the outer catch, which logs it and ends the method.
                        throw;
                    }
                }

                XLogHelper.LogInfo("ZTC,准备删除文件");
                // Only reached after the whole tree was moved; discards the backup made before the
                // move.
                BackupHelper.RemoveFile(destPath);
                //复制完成后删除临时文件夹
                XLogHelper.LogInfo("ZTC,准备删除临时文件。" + srcFile);
                // CopyDirectory moves files rather than copying them, so by now the source holds
                // at most empty subfolders.
                Directory.Delete(srcFile, true);

            }
            catch (Exception ex)
            {
                XLogHelper.LogInfo($"ZTC,移动更新程序异常 {ex}");
            }
        }

        //拷贝文件夹
        private static void CopyDirectory(string srcPath, string destPath)
        {
            // Walks srcPath recursively, creates each missing subfolder under destPath and moves
            // each file into it, so the source loses its files. File.Move throws if a file of the
            // same name already exists at the target, and that exception leads CopyUpdateFiles to
            // restore the backup.
            DirectoryInfo dir = new DirectoryInfo(srcPath);
            FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //获取目录下（不包含子目录）的文件和子目录
            foreach (FileSystemInfo i in fileinfo)
            {
                var fullPath = Path.Combine(destPath, i.Name);

                if (i is DirectoryInfo)     //判断是否文件夹
                {
                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);  //目标目录下不存在此文件夹即创建子文件夹
                    }
                    CopyDirectory(i.FullName, fullPath);    //递归调用复制子文件夹
                }
                else
                {
                    File.Move(i.FullName, fullPath);       //不是文件夹即移动文件
                }
            }
        }

    }
}
