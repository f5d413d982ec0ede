using System.Drawing.Printing;

namespace DRARELOR.KDGJPrint.Utilities.PrinterHelperExtend
{
    /// <summary>
    /// 打印机状态
    /// </summary>
    public class Printer
    {
        /// <summary>
        /// 打印机状态文字：本机有这台打印机为"就绪"，否则"未找到打印机"
        /// </summary>
        public static string GetPrinterStatus(string printerName)
        {
            PrinterSettings settings = new PrinterSettings { PrinterName = printerName };
            return settings.IsValid ? "就绪" : "未找到打印机";
        }
    }
}
