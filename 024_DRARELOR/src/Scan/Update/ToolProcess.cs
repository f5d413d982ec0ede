/*
 * Wraps killing and launching processes by name or path. Kill ends every process with the given
 * name. KillOther does the same but spares one process ID, by default the caller's own. Start
 * launches an executable only if the file exists and reports the result as a bool. It logs any
 * exception and returns false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DRARELOR.Scan.Update
{
    public class ToolProcess
    {
        /// <summary>
        /// 杀死 processName 的进程
        /// </summary>
        /// <param name="processName">进程名</param>
        public static void KillOther(string processName)
        {
            // For example, an updater calling KillOther("DRARELOR.Scan.Update") ends other copies
            // of itself but not itself.
            int processId = Process.GetCurrentProcess().Id;
            KillOther(processName, processId);
        }

        /// <summary>
        /// 除过指定进程ID 外，杀死 processName 的进程
        /// </summary>
        /// <param name="processName">进程名</param>
        /// <param name="processId">除外的进程ID</param>
        public static void KillOther(string processName, int processId)
        {
            foreach (Process p in Process.GetProcesses())
            {
                // ProcessName has no ".exe" extension, so names must be passed without it.
                if (p.ProcessName == processName && p.Id != processId)
                {
                    // Kill is not guarded here, so an exception from it goes to the caller and
                    // later matches are not visited.
                    p.Kill();
                }
            }

        }

        /// <summary>
        /// 杀死 processName进程
        /// </summary>
        /// <param name="processName"></param>
        public static void Kill(string processName)
        {
            foreach (Process p in Process.GetProcesses())
            {
                // Matches every process with this name, including the caller itself if its name is
                // the same.
                if (p.ProcessName != processName)
                {
                    continue;
                }

                p.Kill();
            }
        }

        /// <summary>  
        /// 启动可执行程序  
        /// </summary>  
        /// <param name="filePath">可执行程序路径（绝对路径）</param>  
        public static void Start(string filePath)
        {
            // The bool result of the two-argument overload is discarded here.
            Start(filePath, "");
        }

        /// <summary>  
        /// 启动可执行程序，并带参数  
        /// </summary>  
        /// <param name="filePath">可执行程序路径（绝对路径）</param>  
        /// <param name="args">可执行程序参数</param>  
        public static bool Start(string filePath, string args)
        {
            try
            {
                // Disposing the Process object only releases its handle; the started program keeps
                // running.
                using (var process = new Process()) //创建进程对象    
                {
                    process.StartInfo.FileName = filePath;  // 设定需要执行的文件名    
                    process.StartInfo.Arguments = args; //设定参数    

                    // Checking existence first turns a missing file into a plain false instead of
                    // an exception from Start.
                    if (File.Exists(filePath))
                    {
                        //初始化该进程的新实例，启动指定的进程
                        process.Start();
                        return true;
                    }
                    else { return false; }
                }
            }
            catch (Exception e)
            {
                //启动进程失败
                XLogHelper.LogInfo($"启动进程失败:{e}");
                return false;
            }
        }
    }
}
