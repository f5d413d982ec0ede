/*
 * Installs an update that was already extracted into a temporary directory. It checks for a marker
 * text file there, stops two helper processes and aborts if a QueryMaster process is still
 * running. It then backs up the install directory and moves the new files into it. After a
 * successful move it deletes the backup and the temporary directory. If the move fails it restores
 * the backup and returns. Every exception is logged by the outer catch and none reaches the
 * caller.
 */
using System;
using System.Diagnostics;
using DRARELOR.Scan.Update;
using System.Threading;
using DRARELOR.Scan.ClientData.Update;
using System.IO;

namespace DRARELOR.Scan.Client.Common
{
    public class UpgradeUtils
    {
        public static void CopyUpdateFiles()
        {
            // This file's presence is the only proof of a successful extraction; without it the
            // temporary directory is removed and the upgrade stops before the install directory is
            // touched.
            string msgFile = "失败说明.txt";
            string src = Paths.UpdateTemporaryDirectory;
            try
            {
                //如果临时目录下不存在这个说明文件
                if (!File.Exists(System.IO.Path.Combine(src, msgFile)))
                {
                    //删除临时目录下的文件夹和文件
                    if (Directory.Exists(src))
                    {
                        Directory.Delete(src, true);
                    }
                    throw new Exception("临时目录中没有发现成功解压文件，终止升级。");
                }

                ToolProcess.Kill("utils.exe");
                ToolProcess.Kill("Log4.Config.Util.exe");
                // Gives the killed processes a second to exit before the QueryMaster check.
                Thread.Sleep(1000);
                if (Process.GetProcessesByName("QueryMaster").Length != 0)
                {
                    throw new Exception("操作超时，终止升级。");
                }
                XLogHelper.LogInfo("开始复制更新文件");

                string dst = Paths.UpdateDirectory;
                XLogHelper.LogInfo("复制文件的绝对目录是" + dst);

                //将原来的扫描器目录备份下来，加日期标识
                BackupHelper.RenameFile(dst);
                XLogHelper.LogInfo("备份本地目录成功");
                // Only the move is covered here. After a rollback the method returns, so the
                // backup and temporary directory are not deleted.
                try
                {
                    //把之前下载到临时目录的最新的客户端文件移动到本地目录
                    CopyDirectory(src, dst);
                    XLogHelper.LogInfo("拷贝文件成功");
                }
                catch (Exception ex)
                {
                    XLogHelper.LogInfo(ex?.ToString() ?? "");
                    XLogHelper.LogInfo("拷贝文件失败，尝试回滚复制文件命令");
                    try
                    {
                        BackupHelper.ResetFile(dst);
                        XLogHelper.LogInfo("回滚复制文件命令成功");
                        return;
                    }
                    catch
                    {
                        XLogHelper.LogInfo("回滚复制文件命令失败");
                        // Rethrown to the outer catch, which logs it and ends the upgrade.
                        throw;
                    }
                }
                XLogHelper.LogInfo("开始删除备份");
                // The backup is removed only after every file has moved successfully.
                BackupHelper.RemoveFile(dst);
                XLogHelper.LogInfo("开始删除下载目录" + src);
                //删除下载临时目录下的所有文件和文件夹
                Directory.Delete(src, true);
            }
            catch (Exception ex)
            {
                XLogHelper.LogInfo(string.Format("复制更新文件命令过程中出现异常：\r\n{0}", ex));
            }
        }
        /// <summary>
        /// Moves files rather than copying them, recursing into subfolders and creating any that
        /// are missing. File.Move throws if a destination file already exists, which sends control
        /// to the rollback in CopyUpdateFiles.
        /// </summary>
        private static void CopyDirectory(string srcPath, string destPath)
        {
            foreach (FileSystemInfo item in new DirectoryInfo(srcPath).GetFileSystemInfos())
            {
                var destinationName = Path.Combine(destPath, item.Name);
                if (item is DirectoryInfo)
                {
                    //判断更新目录下是否有此文件夹
                    if (!Directory.Exists(destinationName))
                    {
                        Directory.CreateDirectory(destinationName);
                    }
                    CopyDirectory(item.FullName, destinationName);
                }
                else
                {
                    File.Move(item.FullName, destinationName);
                }
            }
        }
    }
}
