/*
 * Process helpers: they kill processes by name, optionally sparing one id, and launch an
 * executable only when its file exists. Errors from killing reach the caller, while launch
 * failures are logged and reported as false.
 */
using System;
using System.Diagnostics;
using System.IO;
using NewLife;

namespace DRARELOR.Scan.Update
{
    public class ToolProcess
    {
        /// <summary>
        /// 结束同名进程
        /// </summary>
        /// <param name="processName"></param>
        public static void KillOther(string processName)
        {
            // This spares the calling process, so it can end other running copies of itself.
            KillOther(processName, Process.GetCurrentProcess().Id);
        }

        /// <summary>
        /// 结束同名且PID不等于给定的其他进程
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="processId"></param>
        public static void KillOther(string processName, int processId)
        {
            foreach (Process item in Process.GetProcesses())
            {
                // ProcessName has no .exe extension, so processName must be given without one.
                if (item.ProcessName == processName &&
                    item.Id != processId)
                {
                    item.Kill();
                }
            }
        }
        /// <summary>
        /// 结束同名
        /// </summary>
        /// <param name="processName"></param>
        public static void Kill(string processName)
        {
            // Unlike KillOther, this also ends the calling process when its name matches.
            foreach (Process item in Process.GetProcesses())
            {
                if (item.ProcessName == processName)
                {
                    item.Kill();
                }
            }
        }

        /// <summary>
        /// 可执行文件的完整路径
        /// </summary>
        /// <param name="filePath"></param>
        public static void Start(string filePath)
        {
            // The success flag of the two-argument overload is discarded.
            Start(filePath, "");
        }

        /// <summary>
        /// 可执行文件的完整路径和参数
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="args"></param>
        public static bool Start(string filePath, string args)
        {
            try
            {
                using (Process p = new Process
                {
                    StartInfo =
                    {
                        FileName = filePath,
                        Arguments = args,
                    }
                })
                {
                    // The file is checked before starting, so a missing executable returns false
                    // without an exception. Disposing p afterwards only releases the handle and
                    // leaves the started program running.
                    if (File.Exists(filePath))
                    {
                        p.Start();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogInfo(string.Format("无法启动程序{0}", e));
                return false;
            }
        }
    }
}
