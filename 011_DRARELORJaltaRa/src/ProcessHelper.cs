using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 进程辅助类：启动程序目录下的更新程序
    /// </summary>
    public class ProcessHelper
    {
        /// <summary>
        /// 自动更新
        /// </summary>
        public static void AutoUpdate()
        {
            Start("DRARELOR.CyvaVik.Update", "");
        }

        /// <summary>
        /// 启动EXE（程序目录下不存在时不启动）
        /// </summary>
        private static void Start(string processName, string args)
        {
            try
            {
                string fileName = Application.StartupPath + "\\" + processName + ".exe";
                if (System.IO.File.Exists(fileName))
                {
                    Process.Start(fileName, args)?.Dispose();
                }
            }
            catch (Exception err)
            {
                DotNet.Utilities.LogUtil.WriteException(err);
            }
        }
    }
}
