/*
 * Ends running processes that match a name, either all of them or all except the current one, and
 * launches the update program from the client's own folder. Start takes a program name and
 * arguments, builds the path, and starts it only when that file exists. Launch errors are logged
 * and not passed to the caller.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 进程辅助类
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 杀死其他的进程
        /// </summary>
        /// <param name="processName"></param>
        public static void KillOther(string processName)
        {
            Process[] pro = Process.GetProcesses();
            int currentId;
            using (Process current = Process.GetCurrentProcess())
            {
                currentId = current.Id;
            }
            for (int i = 0; i < pro.Length; i++)
            {
                if (pro[i].ProcessName == processName)
                {
                    // Skipping the current process's Id lets a caller pass its own process name
                    // without ending itself.
                    if (pro[i].Id != currentId)
                    {
                        pro[i].Kill();
                    }
                }
                pro[i].Dispose();
            }
        }

        /// <summary>
        /// 杀死所有的进程
        /// </summary>
        /// <param name="processName"></param>
        public static void Kill(string processName)
        {
            Process[] pro = Process.GetProcesses();
            for (int i = 0; i < pro.Length; i++)
            {
                if (pro[i].ProcessName == processName)
                {
                    // The current process is included here, so passing the caller's own name ends
                    // it too.
                    pro[i].Kill();
                }
                pro[i].Dispose();
            }
        }

        /// <summary>
        /// 启动程序
        /// </summary>
        public static void Start()
        {
            // The update program is passed "1" here, while AutoUpdate passes empty arguments.
            Start("DRARELOR.CyvaVik.Update", "1");
        }

        /// <summary>
        /// 自动更新
        /// </summary>
        public static void AutoUpdate()
        {
            Start("DRARELOR.CyvaVik.Update", "");
        }

        /// <summary>
        /// 启动EXE
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="args"></param>
        public static void Start(string processName, string args)
        {
            try
            {
                Process pro = new Process();
                // For example, "DRARELOR.CyvaVik.Update" resolves to
                // StartupPath\DRARELOR.CyvaVik.Update.exe.
                pro.StartInfo.FileName = Application.StartupPath + "\\" + processName + ".exe";
                if (true)
                {
                    pro.StartInfo.Arguments = args;
                }
                // When the file is missing, nothing starts and no error is raised.
                if (System.IO.File.Exists(Application.StartupPath + "\\" + processName + ".exe"))
                {
                    pro.Start();
                }
                pro.Dispose();
            }
            catch (Exception err)
            {
                // Callers never see a launch failure, because it is only written to the log.
                DotNet.Utilities.LogUtil.WriteException(err);
            }
        }
    }
}
