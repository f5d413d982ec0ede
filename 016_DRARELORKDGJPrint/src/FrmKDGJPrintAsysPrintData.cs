using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using System.Collections.Generic;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 打印数据的批量打印任务：逐条按默认模板打印(在后台任务里调用)
    /// </summary>
    public class FrmKDGJPrintAsysPrintData
    {
        private readonly FrmKDGJPrintData printData;
        private readonly bool showPrintDialog;

        public FrmKDGJPrintAsysPrintData(FrmKDGJPrintData printData, bool showPrintDialog)
        {
            this.printData = printData;
            this.showPrintDialog = showPrintDialog;
        }

        /// <summary>
        /// 打印一条已保存的运单，打印成功返回 true
        /// </summary>
        public bool PrintManager(DrarelorPrintBillEntity bill, string printType)
        {
            // The stored bill is printed (the list row holds only the columns shown)
            DrarelorPrintBillEntity stored = new DrarelorPrintBillManager(DBConHelper.DbHelper).GetObject(bill.Id.ToString());
            return printData.PrintBills(new List<DrarelorPrintBillEntity> { stored ?? bill }, showPrintDialog);
        }
    }
}
