using System;
using System.Runtime.InteropServices;

namespace DRARELOR.KDGJPrint.Utilities
{
    public partial class PrinterHelper
    {
        [DllImport("winspool.drv", EntryPoint = "SetDefaultPrinterW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDefaultPrinterApi(string name);

        /// <summary>
        /// 打印机状态文字
        /// </summary>
        public static string GetStatusMsg(string printerName)
        {
            return PrinterHelperExtend.Printer.GetPrinterStatus(printerName);
        }

        /// <summary>
        /// 设为系统默认打印机(没有 Windows 打印后台时不设)
        /// </summary>
        public static bool SetDefaultPrinter(string printerName)
        {
            try
            {
                return SetDefaultPrinterApi(printerName);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
