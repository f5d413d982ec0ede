using System.Diagnostics;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 打印机相关操作
    /// </summary>
    public partial class PrinterHelper
    {
        /// <summary>
        /// 打开打印机的打印队列窗口(Windows 的打印机管理界面)
        /// </summary>
        public static void OpenPrinterStatusWindow(string printerName)
        {
            Process.Start("rundll32.exe", "printui.dll,PrintUIEntry /o /n \"" + printerName + "\"");
        }
    }
}
