/*
 * Answers questions about running processes by name: whether any are running, how many there are,
 * and the folder that holds the first one's executable. Every method strips the extension first
 * and catches all exceptions. Each logs the exception and returns a fallback value.
 */
namespace DRARELOR.Scan.ClientData.Common
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using NewLife;

    /// <summary>进程工具类</summary>
    public class ProcessTools
    {
        /// <summary>
        /// The extension is stripped because GetProcessesByName expects a bare name, so "app.exe"
        /// and "app" match the same processes.
        /// </summary>
        /// <summary>电子秤读数程序的进程名</summary>
        public const string SCH = "SCH";

        /// <summary>
        /// Returns false both when no process matches and when enumeration throws.
        /// </summary>
        public static bool Exist(string appName)
        {
            try
            {
                return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName)).Length != 0;
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string when no process matches or any step fails.
        /// </summary>
        public static string GetAppFilePath(string appName)
        {
            string p = string.Empty;
            try
            {
                string path = string.Empty;
                var pArr = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName));
                for (int i = 0; i < pArr.Length; i++)
                {
                    // Only the first process is examined, because the loop breaks after one pass.
                    // Reading MainModule can throw, for example without sufficient rights, and
                    // then the catch returns an empty result.
                    path = pArr[i].MainModule.FileName.ToString();
                    break;
                }
                if (path.IsNotNull())
                {
                    // Cuts at the last occurrence of the resolved separator, dropping the file
                    // name. If the separator is not found, LastIndexOf gives -1, Substring throws,
                    // and the method returns an empty string.
                    p = path.Substring(0, path.LastIndexOf(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1220059970 ^ 2034326315 ^ 838464461)));
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return p;
        }

        /// <summary>
        /// Returns -1 on failure, which is distinct from 0, meaning nothing is running.
        /// </summary>
        public static int CountOfProcess(string appName)
        {
            try
            {
                return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName)).Length;
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return -1;
        }
    }
}
