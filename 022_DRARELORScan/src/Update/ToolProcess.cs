/*
 * Helpers that end processes by name and start programs by path. KillOther spares one process id,
 * by default the caller's own, while Kill ends every match. Start returns false when the file does
 * not exist or starting fails, and logs that failure.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// 结束进程
    /// </summary>
    public class ToolProcess
    {
        /// <summary>
        /// 结束进程
        /// </summary>
        public static void KillOther(string processName)
        {
            // Passing the current id lets an updater end its other copies without ending itself.
            var current = Process.GetCurrentProcess();
            KillOther(processName, current.Id);
        }

        /// <summary>
        /// 结束同名的其他进程，不结束processId对应的进程
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="processId">当前进程ID</param>
        public static void KillOther(string processName, int processId)
        {
            foreach (Process target in Process.GetProcesses())
            {
                // ProcessName has no ".exe" extension and == is case-sensitive, so the given name
                // must match exactly without the extension.
                if (target.ProcessName == processName)
                {
                    if (target.Id != processId)
                    {
                        // If Kill throws, for example on access denied, the loop stops and the
                        // exception goes to the caller.
                        target.Kill();
                    }
                }
            }
        }


        /// <summary>
        /// 结束进程
        /// </summary>
        public static void Kill(string processName)
        {
            Process[] processes = Process.GetProcesses();
            foreach (Process target in processes)
            {
                if (target.ProcessName == processName)
                {
                    // Kill only asks the process to end and returns without waiting, so callers
                    // that need it gone must check again.
                    target.Kill();
                }
            }
        }




        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="filePath">程序路径</param>
        public static void Start(string filePath)
        {
            // The success flag from the two-argument overload is dropped here.
            Start(filePath, "");
        }

        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="filePath">程序路径</param>
        public static bool Start(string filePath, string args)
        {
            try
            {
                // Disposing the Process component frees only its handle; the started program keeps
                // running.
                using (Process add = new Process()
                {
                    StartInfo = {
                        FileName = filePath,
                        Arguments = args
                    }
                })
                {
                    // A missing file returns false without an exception; other start errors are
                    // caught and logged below.
                    if (File.Exists(filePath))
                    {
                        add.Start();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception e1)
            { 
                XLogHelper.LogInfo($"启动进程失败:{e1}");
                return false;
            }
        }
    }
}
