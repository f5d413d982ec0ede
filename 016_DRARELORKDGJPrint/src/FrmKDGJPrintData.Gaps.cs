using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 打印数据：构造、打印和其余各部分调用的方法
    /// </summary>
    public partial class FrmKDGJPrintData
    {
        public FrmKDGJPrintData()
        {
            gridppReport = new grproLib.GridppReport();
            printBillList = new List<DrarelorPrintBillEntity>();
            InitializeComponent();
            // 打开时按空条件查询
            Load += btnClearData_Click;
        }

        /// <summary>创建时间: the boxes hold the chosen date as text (yyyy-MM-dd), as 查询 reads them</summary>
        private void dateEdit_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value is DateTime d) { e.Value = d.ToString("yyyy-MM-dd"); e.Handled = true; }
        }

        /// <summary>
        /// 按默认模板打印运单(模板、字段、记录由 LoadTemplet 之外的默认模板、BindReportFields、FillReportData 完成)
        /// </summary>
        internal bool PrintBills(List<DrarelorPrintBillEntity> bills, bool showPrintDialog)
        {
            if (bills == null || bills.Count == 0)
            {
                return false;
            }
            lock (gridppReport)
            {
                string template = ManagerHelper.GetDefaultTemplatePath();
                if (string.IsNullOrEmpty(template) || !File.Exists(template))
                {
                    template = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
                List<DrarelorPrintBillEntity> list = printBillList;
                printBillList = bills;
                try
                {
                    gridppReport.LoadFromFile(template);
                    reportContent = template;
                    string printerName = ManagerHelper.GetDefaultPrinter();
                    if (!string.IsNullOrEmpty(printerName))
                    {
                        gridppReport.Printer.PrinterName = printerName;
                    }
                    BindReportFields();
                    FillReportData();
                    gridppReport.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll, showPrintDialog);
                }
                finally
                {
                    printBillList = list;
                }
            }
            DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            Business.DrarelorPrintBillCompleteManager completeManager = new Business.DrarelorPrintBillCompleteManager(DBConHelper.DbHelper);
            foreach (DrarelorPrintBillEntity bill in bills)
            {
                manager.SetProperty(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldId, bill.Id),
                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldPrintStatus, "打印完成"));
                // 每打印一张记一条打印完成记录，如打印对话框(FrmPrintDataPTMD)所记
                completeManager.Add(new DrarelorPrintBillCompleteEntity
                {
                    BillCode = bill.BillCode,
                    OrderNumber = bill.OrderNumber,
                    CreateOn = DateTime.Now,
                    CreateUserName = BaseSystemInfo.CurrentNickName,
                    Layer = "普通面单",
                    Templatename = Path.GetFileNameWithoutExtension(reportContent.Replace('\\', '/'))
                });
            }
            return true;
        }

        /// <summary>
        /// 线上打印选中的运单
        /// </summary>
        private void PrintOnline(List<DrarelorPrintBillEntity> billList)
        {
            if (PrintBills(billList, false))
            {
                QueryData();
            }
        }

        /// <summary>
        /// 扫描打印：按输入的订单号查询并打印
        /// </summary>
        private void ScanPrint()
        {
            btnQuery_Click(this, EventArgs.Empty);
            selectAll(gridView);
            List<DrarelorPrintBillEntity> bills = new List<DrarelorPrintBillEntity>();
            DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            for (int i = 0; i < gridView.RowCount; i++)
            {
                bills.Add(manager.GetObject(gridView.GetRowCellValue(i, "Id").ToString()));
            }
            PrintOnline(bills);
        }

        /// <summary>
        /// 打印或更新结束：刷新列表
        /// </summary>
        private void EndPrint()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(QueryData));
            }
            else
            {
                QueryData();
            }
        }

        /// <summary>
        /// 上传选中的运单(printBillList)到服务器，成功的条数记入 count，每条前进一格进度
        /// </summary>
        private void UploadCheckedRecords(DrarelorPrintBillManager printBillManager, ref int count)
        {
            foreach (DrarelorPrintBillEntity bill in printBillList)
            {
                var result = Utilities.DRARELORBillLocalPrintUpload.UpLoadState(new List<DrarelorPrintBillEntity> { printBillManager.GetObject(bill.Id.ToString()) ?? bill });
                if (result != null && result.status)
                {
                    count++;
                }
                Invoke(new Action(StepProgress));
            }
            int uploaded = count;
            Invoke(new Action(() => alertControl.Show(this, AppMessage.MSG0000, "上传成功" + uploaded + "条")));
        }

        /// <summary>
        /// 回收箱记录的数据来源(本地数据)
        /// </summary>
        private string GetSite()
        {
            return "0";
        }

        private void SetGridFont(GridView view, Font font)
        {
            view.Appearance.Row.Font = font;
            view.Appearance.HeaderPanel.Font = font;
        }

        /// <summary>
        /// 系统服务的状态文字
        /// </summary>
        private string GetServiceStatus(string serviceName)
        {
            try
            {
                using (var service = new System.ServiceProcess.ServiceController(serviceName))
                {
                    return service.Status == System.ServiceProcess.ServiceControllerStatus.Running ? "服务已经启动" : "服务未启动";
                }
            }
            catch (Exception)
            {
                return "服务未启动";
            }
        }

        /// <summary>
        /// 打印机状态文字
        /// </summary>
        private string GetPrinterStatus(string printerName)
        {
            PrinterSettings settings = new PrinterSettings { PrinterName = printerName };
            return settings.IsValid ? "就绪" : "未找到打印机";
        }

        /// <summary>
        /// 打印机状态写入打印状态栏
        /// </summary>
        private void MonitorPrinter(string printerName)
        {
            alertControl.Show(this, AppMessage.MSG0000, printerName + "打印机状态：" + GetPrinterStatus(printerName));
        }

        /// <summary>
        /// 清除打印状态栏
        /// </summary>
        private void ProcessPrintStatusMemo(MemoEdit memo)
        {
            memo.Text = string.Empty;
        }
    }
}
