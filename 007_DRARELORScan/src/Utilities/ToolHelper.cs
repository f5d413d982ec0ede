/*
 * Static helpers that start Windows programs, open a URL in a browser and round decimals by
 * working on their text. Each launcher catches failures instead of throwing. OpenBrowserUrl and
 * OpenFireFox try a named browser, then fall back to OpenIe or OpenDefaultBrowserUrl;
 * OpenDefaultBrowserUrl falls back to OpenIe, which can offer a download page through
 * OpenDefaultBrowserUrl if the user agrees. Round pads or cuts a decimal's text to toRemainIndex
 * digits and rounds halves away from zero, with CreateZeros building the zero runs.
 */
using System;
using System.Windows.Forms;
using DotNet.Utilities;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// 公共方法工具类
    /// </summary>
    public static class ToolHelper
    {
        #region 打开计算器
        /// <summary>
        /// 打开计算器
        /// </summary>
        /// <param name="arguments">参数</param>
        public static void OpenCalculator(string arguments = null)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "calc.exe"; //启动计算器
            // A null or empty argument becomes an empty string. A failed start is logged through
            // LogUtil, not thrown; OpenNotePad follows the same pattern.
            startInfo.Arguments = string.IsNullOrEmpty(arguments) ? "" : arguments;
            startInfo.WorkingDirectory = "c:/windows/";
            try
            {
                // 启动Process
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
        }
        #endregion

        #region 打开记事本
        /// <summary>
        /// 打开记事本
        /// </summary>
        /// <param name="arguments">参数</param>
        public static void OpenNotePad(string arguments = null)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = "notepad.exe"; //记事本
            startInfo.Arguments = string.IsNullOrEmpty(arguments) ? "" : arguments;
            startInfo.WorkingDirectory = "c:/windows/";
            try
            {
                // 启动Process
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
        }
        #endregion

        #region 打开浏览器


        /// <summary>
        /// 打开浏览器
        /// </summary>
        /// <param name="url"></param>
        public static void OpenBrowserUrl(string url)
        {
            try
            {
                string fireFoxPathKey = "SOFTWARE\\Wow6432Node\\Google\\Chrome";
                // IntPtr.Size is 4 in a 32-bit process, which reads the key without Wow6432Node; a
                // 64-bit process looks under Wow6432Node, where 32-bit programs register.
                if (IntPtr.Size == 4) fireFoxPathKey = "SOFTWARE\\Google\\Chrome";
                //判断Chrome
                RegistryKey firefoxKey = Registry.LocalMachine.OpenSubKey(fireFoxPathKey);
                // Both branches start the same executable; the key only picks the fallback used
                // when Process.Start returns null because no new process started. If the
                // executable cannot be found, Start throws and the catch opens the default
                // browser.
                if (firefoxKey != null)
                {
                    Process proc = Process.Start("chrome.exe", url);
                    if (proc == null) OpenIe(url);
                }
                else
                {
                    Process proc = Process.Start("chrome.exe", url);
                    if (proc == null) OpenDefaultBrowserUrl(url);
                }
            }
            catch
            {
                OpenDefaultBrowserUrl(url);
            }
        }
        /// <summary>
        /// 调用IE浏览器
        /// </summary>
        /// <param name="url"></param>
        public static void OpenIe(string url)
        {
            try
            {
                // Relies on the system finding the program by name. If that throws, the two
                // standard install folders are tried with UseShellExecute off.
                Process.Start("iexplore.exe", url);
            }
            catch (Exception)
            {
                try
                {
                    if (File.Exists(@"C:\Program Files\Internet Explorer\iexplore.exe"))
                    {
                        ProcessStartInfo info = new ProcessStartInfo { FileName = @"C:\Program Files\Internet Explorer\iexplore.exe", Arguments = url, UseShellExecute = false, CreateNoWindow = true };
                        Process.Start(info);
                    }
                    else if (File.Exists(@"C:\Program Files (x86)\Internet Explorer\iexplore.exe"))
                    {
                        ProcessStartInfo info = new ProcessStartInfo { FileName = @"C:\Program Files (x86)\Internet Explorer\iexplore.exe", Arguments = url, UseShellExecute = false, CreateNoWindow = true };
                        Process.Start(info);
                    }
                    else
                    {
                        // Only a Yes answer opens the download page; No and Cancel end quietly.
                        if (MessageBox.Show("系统未安装IE浏览器，是否下载安装？", null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            OpenDefaultBrowserUrl("http://windows.microsoft.com/zh-cn/internet-explorer/download-ie");
                        }
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }
        /// <summary>
        /// 调用默认浏览器。
        /// </summary>
        /// <param name="url"></param>
        public static void OpenDefaultBrowserUrl(string url)
        {
            try
            {
                // The default value under this key holds the command line the shell uses for http
                // links, usually a quoted executable path followed by arguments.
                using (RegistryKey browerPath = Registry.ClassesRoot.OpenSubKey("http\\shell\\open\\command\\"))//获取key 为http 的内容，
                {
                if (browerPath != null)
                {
                    string path = browerPath.GetValue("").ToString();
                    int lastPos = path.IndexOf(".exe", StringComparison.Ordinal);
                    if (lastPos == -1) lastPos = path.IndexOf(".EXE", StringComparison.Ordinal);
                    // Substring(1, lastPos + 3) drops the opening quote and stops after "exe". For
                    // the value "C:\a\b.exe" %1 with its quotes, ".exe" starts at 7, so characters
                    // 1 to 10 give C:\a\b.exe.
                    string toPath = path.Substring(1, lastPos + 3);
                    Process proc2 = Process.Start(toPath, url);
                    // When no process is returned, explorer.exe is tried with the URL, then the
                    // URL itself through the shell.
                    if (proc2 == null)
                    {
                        Process proc3 = Process.Start("explorer.exe", url);
                        if (proc3 == null) Process.Start(url);
                    }
                }
                else
                {
                    Process proc = Process.Start("explorer.exe", url);
                    if (proc == null) Process.Start(url);
                }
                }
            }
            catch
            {
                // Any exception, such as an empty key value or an executable that will not start,
                // ends in OpenIe.
                OpenIe(url);
            }
        }
        /// <summary>
        /// 打开火狐浏览器.
        /// </summary>
        /// <param name="url"></param>
        public static void OpenFireFox(string url)
        {
            try
            {
                string fireFoxPathKey = "SOFTWARE\\Wow6432Node\\Mozilla\\Mozilla Firefox";
                if (IntPtr.Size == 4) fireFoxPathKey = "SOFTWARE\\Mozilla\\Mozilla Firefox";
                //判断火狐
                RegistryKey firefoxKey = Registry.LocalMachine.OpenSubKey(fireFoxPathKey);
                if (firefoxKey != null)
                {
                    Process proc = Process.Start("firefox.exe", url);
                    if (proc == null) OpenIe(url);
                }
                else
                {
                    Process proc = Process.Start("firefox.exe", url);
                    if (proc == null) OpenDefaultBrowserUrl(url);
                }
            }
            catch
            {
                // Same steps as OpenBrowserUrl, with a different registry key and executable.
                OpenDefaultBrowserUrl(url);
            }
        }


        #endregion

        /// <summary>
        ///  保留自定义位数小数.
        /// </summary>
        /// <param name="sourceNum">要进行四舍五入操作的数。</param>
        /// <param name="toRemainIndex">保留到小数点后面的位数。</param>
        /// <returns>四舍五入后的数。</returns>
        public static decimal Round(decimal sourceNum, int toRemainIndex)
        {
            decimal remNum = sourceNum; //要返回的四舍五入后的数。
            // Works on the decimal's text, which keeps trailing zeros, so 1.50m counts as two
            // decimals.
            string sourceNumStr = sourceNum.ToString();
            if (!sourceNumStr.Contains("."))
            {
                // With no '.', the method appends '.' and toRemainIndex zeros, so Round(5m, 2)
                // returns 5.00 with scale 2.
                remNum = Convert.ToDecimal(sourceNumStr + "." + CreateZeros(toRemainIndex));
                return remNum;
            }
            else if (sourceNumStr.Length - sourceNumStr.IndexOf(".") - 1 <= toRemainIndex)
            {
                // With toRemainIndex decimals or fewer, the text is padded with zeros, so
                // Round(1.5m, 3) gives 1.500.
                remNum = Convert.ToDecimal(sourceNumStr + CreateZeros(toRemainIndex - (sourceNumStr.Length - sourceNumStr.IndexOf(".") - 1)));
                return remNum;
            }
            else
            {
                string loseStr = string.Empty;
                // Cuts to toRemainIndex decimals and looks only at the next digit. Round(2.345m,
                // 2) keeps "2.34", sees 5 and gives 2.35; Round(-2.345m, 2) gives -2.35;
                // Round(2.3449m, 2) sees 4 and gives 2.34.
                loseStr = sourceNumStr.Substring(0, sourceNumStr.IndexOf(".") + toRemainIndex + 1);
                decimal retsiNum = Convert.ToDecimal(loseStr);
                if (int.Parse(sourceNumStr.Substring(sourceNumStr.IndexOf(".") + toRemainIndex + 1, 1)) >= 5)
                {
                    // One unit in the last kept place: "0.01" for two decimals, "0.1" for one, "1"
                    // for none.
                    string addStr = toRemainIndex > 0 ? "0." + CreateZeros(toRemainIndex - 1) + "1" : "1";
                    remNum = sourceNum < 0 ? retsiNum - Convert.ToDecimal(addStr) : retsiNum + Convert.ToDecimal(addStr);
                }
                else
                {
                    remNum = retsiNum;
                }
                return remNum;
            }
        }
        /// <summary>
        ///  根据传入的整数生成相应个数n的0字符串
        /// </summary>
        /// <param name="zeroCounts">生成0字符串的0的个数。</param>
        /// <returns>生成的0字符串，如果个数为为0时返回空串。</returns>
        private static string CreateZeros(int zeroCounts)
        {
            // A count of 0 or less yields an empty string, since the loop never runs for a
            // negative count; 3 yields "000".
            string retsiStr = string.Empty;
            if (zeroCounts == 0)
            {
                retsiStr = "";
                return retsiStr;
            }
            else
            {
                for (int i = 0; i < zeroCounts; i++)
                {
                    retsiStr += "0";
                }
                return retsiStr;
            }
        }
    }
}
