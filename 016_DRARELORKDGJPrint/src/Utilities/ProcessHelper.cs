/*
 * Finds running processes by exact name and ends them, either all matches or all except the
 * current process, and starts an executable from the application's startup folder. Each Process
 * from the enumeration is disposed after it is checked, whether or not it was killed. Calling
 * Start with no arguments starts a fixed update program with argument "1".
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 进程辅助操作
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 杀掉其他进程（不包括当前进程）
        /// </summary>
        /// <param name="processName"></param>
        public static void KillOther(string processName)
        {
            Process[] myProcesses = Process.GetProcesses();
            // The current id is read once and its Process object is disposed before the loop, so
            // each comparison uses a plain int.
            int currentId;
            using (Process current = Process.GetCurrentProcess())
            {
                currentId = current.Id;
            }
            foreach (Process c in myProcesses)
            {
                // ProcessName has no ".exe" suffix and the comparison is case-sensitive, so the
                // name must match exactly.
                if (c.ProcessName == processName && c.Id != currentId)
                {
                    c.Kill();
                }
                c.Dispose();
            }
        }

        /// <summary>
        /// 杀掉进程
        /// </summary>
        /// <param name="processName"></param>
        public static void Kill(string processName)
        {
            Process[] myProcesses = Process.GetProcesses();
            foreach (Process c in myProcesses)
            {
                if (c.ProcessName == processName)
                {
                    c.Kill();
                }
                c.Dispose();
            }
        }

        /// <summary>
        /// 启动自动更新
        /// </summary>
        public static void Start()
        {
            Start("DRARELOR.CyvaVik.Update", "1");
        }

        /// <summary>
        /// 启动程序
        /// </summary>
        /// <param name="processName"></param>
        public static void Start(string processName, string args)
        {
            try
            {
                Process pro = new Process();
                // For processName "App" and startup path C:\Prog, the path becomes
                // C:\Prog\App.exe.
                pro.StartInfo.FileName = Application.StartupPath + "\\" + processName + ".exe";
                pro.StartInfo.Arguments = args;
                pro.StartInfo.UseShellExecute = false;

                //如果文件存在
                if (System.IO.File.Exists(pro.StartInfo.FileName))
                {
                    pro.Start();
                }
                pro.Dispose();
            }
            catch (Exception err)
            {
                // Any exception from starting the process reaches the caller.
                throw err;
            }
        }
    }
}
