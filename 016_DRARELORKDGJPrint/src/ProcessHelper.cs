using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 进程管理
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 杀掉当前进程外的其他进程
        /// </summary>
        /// <param name="processName"></param>
        public static void KillOther(string processName)
        {
            Process[] p = Process.GetProcesses();
            int currentId;
            using (Process current = Process.GetCurrentProcess())
            {
                currentId = current.Id;
            }
            foreach (Process pc in p)
            {
                // Process names carry no ".exe" suffix, so pass the bare name. The current process
                // is skipped so a caller can clear duplicate copies of itself.
                if (pc.ProcessName == processName && pc.Id != currentId)
                {
                    // Kill throws if the process has already exited or access is denied, and that
                    // aborts the rest of the loop.
                    pc.Kill();
                }
                pc.Dispose();
            }
        }
        /// <summary>
        /// 杀掉进程
        /// </summary>
        /// <param name="processName"></param>
        public static void Kill(string processName)
        {
            // By name: a process that ends while the list is read has no name to read (Mono reads it late and throws).
            Process[] p = Process.GetProcessesByName(processName);
            foreach (Process pc in p)
            {
                // Unlike KillOther, this also matches and kills the calling process if its name is
                // the same.
                if (pc.ProcessName == processName )
                {
                    pc.Kill();
                }
                pc.Dispose();
            }
        }

        /// <summary>
        /// 启动进程
        /// </summary>
        public static void Start()
        {
            Start("DRARELOR.CyvaVik.Update","1");
        }

        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="args"></param>
        public static void Start(string processName,string args)
        {
            try
            {
                using (Process p = new Process())
                {
                    p.StartInfo.Arguments = args;
                    // If the executable is missing from the program folder, nothing starts and no
                    // error is logged.
                    if (File.Exists(Application.StartupPath + "\\" + processName + ".exe"))
                    {
                        p.StartInfo.FileName = Application.StartupPath + "\\" + processName + ".exe";
                        p.Start();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Start failures are only logged; the caller gets no sign that nothing ran.
                LogUtil.WriteException(ex);
            }
        }

        
    }
}
