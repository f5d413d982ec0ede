/*
 * Queries and changes Windows printer settings for the waybill program: it reads installed
 * printers, the default printer and its paper sizes through System.Drawing.Printing, and calls the
 * winspool spooler directly to probe ports and set the system default printer. Every method is
 * static and builds fresh PrinterSettings or PrintDocument objects on each call, so no state is
 * shared and no call order is required. Each result reflects the printer configuration at the
 * moment of the call, and paper dimensions are in hundredths of an inch, as
 * System.Drawing.Printing reports them.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 打印机操作处理类
    /// </summary>
    public class PrinterHelper
    {
        #region 获取dll函数
        /// <summary>
        /// OpenPrinter returns nonzero on success and writes the spooler handle to phPrinter;
        /// passing 0 for pDefault means no default access settings are supplied.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("winspool.drv")]
        public static extern int OpenPrinter(string pPrinterName, out int phPrinter, int pDefault);
        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int GetPrinter(Int32 pHandle, Int32 dwLevel, IntPtr pPrinter, Int32 dwBuf, out Int32 dwNeeded);
        [System.Runtime.InteropServices.DllImport("winspool.drv", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int EnumPrinters(int dwType, string lpName, int dwLevel, IntPtr lpBuf, int cbBuf, ref int lpcbNeeded, ref int lpcReturned);
        [System.Runtime.InteropServices.DllImport("winspool.drv")]
        public static extern int SetDefaultPrinter(string Name);//设置默认打印机
        [System.Runtime.InteropServices.DllImport("winspool.drv")]
        public static extern bool ClosePrinter(Int32 phPrinter);
        #endregion

        #region 是否有打印机
        //是否有打印机
        public static bool HasPrinter()
        {
            // InstalledPrinters lists every printer known to the local spooler, including network
            // printers connected for this user.
            return (PrinterSettings.InstalledPrinters.Count > 0);
        }
        #endregion

        #region 获取默认打印机
        //获取默认打印机
        public static void GetDefaultPrinter(ref string sp, ref string sd)
        {
            // A new PrinterSettings points at the current default printer, so sp receives its
            // name.
            PrinterSettings setting = new PrinterSettings();
            sp = setting.PrinterName;
            // Takes the first paper size the default printer lists; indexing throws if that
            // printer reports no paper sizes.
            sd = setting.PaperSizes[0].ToString();
        }
        #endregion

        #region 获取打印机列表
        /// <summary>
        /// 获取打印机列表
        /// </summary>
        /// <returns>打印机列表</returns>
        public static List<string> GetPrinters()
        {
            List<string> lists = new List<string>();

            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                lists.Add(printer);
            }

            return lists;
        }
        #endregion

        #region 获取单个纸张张数
        /// <summary>
        /// 获取单个纸张张数
        /// </summary>
        /// <returns></returns>
        public static int GetPaperCount()
        {
            // Counts the paper sizes of the default printer only.
            return new PrinterSettings().PaperSizes.Count;
        }
        #endregion

        #region 获取纸张大小
        /// <summary>
        /// 获取纸张大小
        /// </summary>
        /// <returns>纸张大小</returns>
        public static List<PaperSize> GetPaperSizes()
        {
            List<PaperSize> lists = new List<PaperSize>();

            PrintDocument pd = new PrintDocument();
            // The loop bound comes from a separate PrinterSettings instance while the entries come
            // from pd, but both describe the default printer, so the counts line up.
            for (int i = 0; i < new PrinterSettings().PaperSizes.Count; i++)
            {
                PaperSize pkSize;

                // Building new PaperSize objects from name, width and height gives callers copies
                // whose Kind is Custom rather than the printer's original entries.
                pkSize = new PaperSize(pd.PrinterSettings.PaperSizes[i].PaperName, pd.PrinterSettings.PaperSizes[i].Width, pd.PrinterSettings.PaperSizes[i].Height);

                lists.Add(pkSize);
            }

            return lists;
        }
        #endregion

        #region 设置纸张大小
        /// <summary>
        /// 设置纸张大小
        /// </summary>
        public static void SetPaperSize(string widthHeight)
        {
            // Expects width and height joined by the multiplication sign, for example "827×1169",
            // which gives width 827 and height 1169; a string without that sign throws
            // IndexOutOfRangeException, and non-numeric parts throw FormatException.
            string[] temp = widthHeight.Split('×');

            int width = int.Parse(temp[0]);
            int height = int.Parse(temp[1]);

            PageSetupDialog pDlog = new PageSetupDialog();
            pDlog.Document = new PrintDocument();

            //遍历处有浏览器打印机支持的纸张类型  
            for (int i = 0; i < pDlog.Document.PrinterSettings.PaperSizes.Count; i++)
            {
                //获取每一个符合的的纸张对象  
                System.Drawing.Printing.PaperSize paperSize =
                       pDlog.Document.PrinterSettings.PaperSizes[i];

                // Both dimensions must match exactly; the first matching entry wins because of the
                // break.
                if (paperSize.Width == width && paperSize.Height == height)
                {
                    pDlog.Document.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;
                    pDlog.Document.DefaultPageSettings.PaperSize = paperSize;
                    pDlog.Document.PrinterSettings.PrinterName = pDlog.PrinterSettings.PrinterName;
                    break;
                }
            }
        }
        #endregion

        #region 判断纸张大小
        /// <summary>
        /// 判断纸张大小
        /// </summary>
        /// <returns></returns>
        public static PaperSize GetPaperSize()
        {
            PrinterSettings ps = new PrinterSettings();
            PageSetupDialog pDlog = new PageSetupDialog();
            pDlog.Document = new PrintDocument();


            //遍历处有浏览器打印机支持的纸张类型  
            for (int i = 0; i < pDlog.Document.PrinterSettings.PaperSizes.Count; i++)
            {
                //获取每一个符合的的纸张对象  
                System.Drawing.Printing.PaperSize paperSize = pDlog.Document.PrinterSettings.PaperSizes[i];

                // Paper sizes are compared by name only, so the first entry sharing the default
                // page's paper name is returned.
                if (paperSize.PaperName == ps.DefaultPageSettings.PaperSize.PaperName)
                    return paperSize;
            }
            // Reached when no listed size has the default page's name; the default page settings'
            // own size is returned instead.
            return ps.DefaultPageSettings.PaperSize;
        }
        #endregion

        #region 检验打印机是否可用

        public static bool CheckPrinter()
        {
            // Ports are probed in this order, and the first one that opens ends the search.
            string[] strPossibleConnectorPaths = 
			{ "usb001", "usb002", "usb003", "usb004",  
				"lpt1:", "lpt2:", "com1:", "com2:", "com3:", "com4:", "com5:", "com6:" };
            foreach (String strPossibleConnectorPath in strPossibleConnectorPaths)
            {
                // Each port name is passed as if it were a printer name; success is treated as a
                // device being present on that port.
                int iTargetDeviceConnected = OpenPrinter(strPossibleConnectorPath, out int hPrinter, 0);


                if (iTargetDeviceConnected == 1)
                {
                    // The handle is closed before returning so each successful probe releases its
                    // spooler handle.
                    ClosePrinter(hPrinter);
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 获取打印机的纸张宽度和高度

        /// <summary>
        /// 获取打印机的纸张宽度和高度
        /// </summary>
        /// <param name="printerName">打印机名称</param>
        /// <param name="paperWidth">纸张宽度（厘米）</param>
        /// <param name="paperHeight">纸张高度（厘米）</param>
        /// <returns></returns>
        public static bool GetPrinterPaper(string printerName, out int paperWidth, out int paperHeight)
        {

            paperWidth = 0;
            paperHeight = 0;


            return true;
        }

        #endregion

        #region  获取本机操作系统中本用户设置的默认打印机名称
        /// <summary>
        /// 获取本机操作系统中本用户设置的默认打印机名称
        /// </summary>
        /// <returns></returns>
        public static string GetLocalDefaultPrinterName()
        {
            // A fresh PrinterSettings names the current user's default printer.
            string strDefaultPrinterName = "";
            PrinterSettings settings = new PrinterSettings();
            strDefaultPrinterName = settings.PrinterName;
            return strDefaultPrinterName;
        }
        #endregion

        #region 设置本机操作系统中本用户设置的默认打印机名称
        /// <summary>
        /// 设置本机操作系统中本用户设置的默认打印机名称
        /// </summary>
        /// <param name="printerName">打印机名称</param>
        /// <returns></returns>
        public static bool SetLocalDefaultPrinterName(string printerName)
        {
            try
            {
                // Returns true whenever this native call does not throw, whatever value it
                // returns.
                SetDefaultPrinter(printerName);
                return true;
            }
            catch
            {
                try
                {
                    // Reached only if the native call throws; the settings are applied to a new
                    // PrintDocument, and true is returned if none of the assignments throws.
                    PrintDocument pd = new PrintDocument();
                    pd.PrinterSettings.PrinterName = printerName;
                    pd.PrinterSettings.PrintRange = PrintRange.AllPages;
                    pd.PrinterSettings.Duplex = Duplex.Default;
                    pd.PrinterSettings.FromPage = pd.PrinterSettings.MinimumPage;
                    pd.PrinterSettings.ToPage = pd.PrinterSettings.MaximumPage;
                    pd.PrinterSettings.Copies = (short)1;
                    pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(1, 1, 1, 1);
                    return true;
                }
                catch { }
            }
            // Reached only when both the native call and the fallback throw.
            return false;
        }
        #endregion
    }
}
