using System.Collections.Generic;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.Utilities
{
    public partial class PrintManager
    {
        /// <summary>
        /// 按模板打印订单：报表初始化时取模板字段，取记录时逐单填入(printSheet 打印)
        /// </summary>
        public PrintManager(List<DrarelorNewOrderPrintBillEntity> bills, string templatePath, string printerName)
        {
            m_objReport = new grproLib.GridppReport();
            listBillData = bills;
            templateFilePath = templatePath;
            strPrinterName = printerName;
            totalNum = bills.Count;
            if (!string.IsNullOrEmpty(printerName))
            {
                m_objReport.Printer.PrinterName = printerName;
            }
            m_objReport.Initialize += templateFieldAssignment;
            m_objReport.FetchRecord += printModelHandle;
        }
    }
}
