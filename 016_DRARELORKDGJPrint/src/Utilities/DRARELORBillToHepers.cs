using System.Collections.Generic;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 订单打印
    /// </summary>
    public static class DRARELORBillToHepers
    {
        /// <summary>
        /// 用给定模板把订单打印到电子面单默认打印机
        /// </summary>
        public static void PrintORderHot(List<DrarelorNewOrderPrintBillEntity> bills, string templatePath)
        {
            new PrintManager(bills, templatePath, ManagerHelper.GetMDDefaultPrinter("DZMD")).printSheet();
        }
    }
}
