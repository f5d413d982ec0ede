/*
 * Keeps log directories trimmed by running one background loop per directory that deletes old or
 * oversized log files, and offers a retrying delete for single files that may be held open.
 * ClearLog registers each loop in a static dictionary keyed by path, so repeat calls for the same
 * path start nothing; each loop calls Clear and then sleeps for the period. ForceDelete retries on
 * an in-use error, calling ReleaseFileHandle, which opens and closes the file through the Win32
 * CreateFile and CloseHandle imports.
 */
using NewLife;
using NewLife.Collections;
using NewLife.Log;
using NewLife.Threading;
using NewLife.Xml;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DRARELOR.Scan.Client;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>
    /// 清除指定目录下的日志文件公共类
    /// </summary>
    public class ClearLogTools
    {
        /// <summary>
        /// 要清除的日志文件路径集合
        /// </summary>
        private static ConcurrentDictionary<string, Task?> taskList = new ConcurrentDictionary<string, Task?>();

        /// <summary>
        /// 清除日志
        /// </summary>
        /// <param name="logPath">日志文件目录 例如：path/Log/Messages</param>
        public static void ClearLog(string logPath, int period = 30000)
        {
            // Entries are never removed and each loop never ends, so after the first call a path
            // stays registered for the process lifetime and later calls for it, even with another
            // period, return here.
            if (taskList.TryGetValue(logPath, out var task))
            {
                // 线程已创建且未执行结束
                return;
            }

            // Every exception from Clear is swallowed: a throw, such as deleting a locked file,
            // stops the rest of that pass but the next pass tries again. With the default period
            // of 30000 ms a pass starts 30 seconds after the previous one ends.
            Task? t = Task.Factory.StartNew(new Action(() =>
            {
                while (true)
                {
                    try
                    {
                        Clear(logPath);
                    }
                    catch
                    {
                    }
                    System.Threading.Thread.Sleep(period);
                }
            }));
            taskList.TryAdd(logPath, t);
        }

        private static void Clear(string logpath)
        {
            if (logpath.IsNullOrEmpty())
            {
                return;
            }

            var dir = new DirectoryInfo(logpath);
            if (!dir.Exists)
            {
                return;
            }

            // Only the exact extensions ".log" and ".Log" match, so ".LOG" files are kept;
            // subdirectories are searched too.
            var fileNameList = dir.GetFiles("*", SearchOption.AllDirectories).Where(e => e.Extension == ".Log" || e.Extension == ".log").ToArray();
            foreach (var item in fileNameList)
            {
                // Age is last write time against the current local time: files unwritten for over
                // three days are deleted whatever their size, and those between two and three days
                // old only when they reach 10 MB.
                DateTime date = item.LastWriteTime;

                // 3天前
                if (date < DateTime.Now.AddDays(-3))
                {
                    item.Delete();
                }
                // 2天前
                else if (date < DateTime.Now.AddDays(-2))
                {
                    // 且大于30天内
                    if (date > DateTime.Now.AddDays(-30))
                    {
                        // Integer division floors the size in MiB: 10485759 bytes gives 9 and is
                        // kept, 10485760 gives 10 and is deleted.
                        if (item.Length / 1048576L >= 10L)
                        {
                            item.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 强制删除文件，处理文件占用问题
        /// </summary>
        /// <param name="filePath">要删除的文件路径</param>
        /// <param name="maxRetries">最大重试次数</param>
        /// <param name="retryDelayMs">重试间隔时间(毫秒)</param>
        /// <returns>删除成功返回true，失败返回false</returns>
        public static bool ForceDelete(string filePath, int maxRetries = 5, int retryDelayMs = 1000)
        {
            // A missing file counts as success, so true means the file is gone, not that this call
            // deleted it.
            if (!File.Exists(filePath))
            {
                Console.WriteLine("文件不存在: " + filePath);
                return true;
            }

            // With maxRetries of zero or less the loop is skipped and false is returned without
            // any attempt.
            for (int i = 0; i < maxRetries; i++)
            {
                try
                {
                    File.Delete(filePath);
                    Console.WriteLine("文件已成功删除: " + filePath);
                    return true;
                }
                catch (IOException ex) when ((uint)ex.HResult == 0x80070020) // 文件被占用的HResult
                {
                    // When ReleaseFileHandle returns true the next attempt follows at once; only
                    // when it returns false does the loop wait retryDelayMs.
                    Console.WriteLine($"尝试 {i + 1}/{maxRetries}: 文件被占用 - {ex.Message}");

                    // 尝试释放文件句柄
                    if (ReleaseFileHandle(filePath))
                    {
                        Console.WriteLine("已成功释放文件句柄");
                    }
                    else
                    {
                        // 等待一段时间再重试
                        Thread.Sleep(retryDelayMs);
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Access errors and any other exception end the method at once; only the
                    // in-use error is retried.
                    Console.WriteLine("权限不足，无法删除文件: " + ex.Message);
                    Console.WriteLine("请尝试以管理员身份运行程序");
                    return false;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("删除文件时发生错误: " + ex.Message);
                    return false;
                }
            }

            Console.WriteLine($"经过 {maxRetries} 次尝试后，仍无法删除文件: {filePath}");
            return false;
        }

        /// <summary>
        /// 释放文件句柄
        /// </summary>
        private static bool ReleaseFileHandle(string filePath)
        {
            // 打开文件以获取句柄
            IntPtr ptr = CreateFile(filePath, 0x40000000, 0x00000004, IntPtr.Zero, 3, 0x04000000, IntPtr.Zero);
            // Both zero and -1 count as a failed open; true only means this call opened the file
            // and closed its own handle again.
            if (ptr != IntPtr.Zero && ptr != new IntPtr(-1))
            {
                // 关闭句柄
                CloseHandle(ptr);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Win32 imports used only by ReleaseFileHandle, so that path needs Windows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool CloseHandle(IntPtr hObject);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr CreateFile(
            string lpFileName,
            uint dwDesiredAccess,
            uint dwShareMode,
            IntPtr lpSecurityAttributes,
            uint dwCreationDisposition,
            uint dwFlagsAndAttributes,
            IntPtr hTemplateFile);
    }
}
