/*
 * Prints electronic waybills for the orders typed into the memo box, and builds a lookup of active
 * electronic-waybill templates. PrintZTODZMD reads the default printer, sender and template
 * settings, then filters the grid with the typed order numbers through cmdStr, dbParameters and
 * QueryData. It loads each ticked row's bill from the SQLite bill store and checks for blank 大头笔
 * values, duplicate order numbers and the remaining waybill count. The bills then go to a
 * multi-threaded helper, which calls FrmPrintDataDZMDAction with the finished list. That callback
 * prints the list and re-runs the same query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    {
        #region //电子打印
        private void PrintZTODZMD()
        {
            var printerName = AppSetting.GetValue("DZMD");
            var sendManSetting = DrarelorElecBillHelper.GetDefaultSendManSetting("DZMD");
            var elecTemplate = DrarelorElecBillHelper.GetDefaultElecTemplate();
            if (string.IsNullOrWhiteSpace(printerName) || string.IsNullOrWhiteSpace(sendManSetting) || string.IsNullOrWhiteSpace(elecTemplate))
            {
                MessageBoxHelper.ShowMessage(@"请先前往【基础设置】-【打印设置】里面设置默认电子面单打印信息。",
                    AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The template setting must hold at least two '-'-separated parts; for example "T1-C9"
            // gives template name "T1" and company id "C9", and any later parts are ignored.
            if (elecTemplate.Split('-').Length < 2)
            {
                MessageBoxHelper.ShowMessage(@"请先前往【基础设置】-【打印设置】里面设置默认电子面单打印信息。",
                    AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            var ExpressTemplateName = elecTemplate.Split('-')[0];
            var CompanyId = elecTemplate.Split('-')[1];

            string infoStr = memoEdit.Text;
            var parameters = new List<KeyValuePair<string, object>>();
            var whereList = new List<string>();
            whereList.Add(" 1=1 ");
            // Removing "\r" and turning "\n" into "," turns "A\r\nB" into "A,B" and then
            // ["A","B"]. Blank lines become empty entries, which also count toward the 500 limit.
            var orderNumbers = infoStr.Replace("\r", "").Replace("\n", ",").Split(',');
            var dbHelper = DBConHelper.DbHelper;
            if (!string.IsNullOrEmpty(infoStr))
            {
                if (orderNumbers.Count() > 500)
                {
                    MessageBoxHelper.ShowMessage("订单号查询最多500个", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The IN list is built from generated parameter names prefixed "order", and the
                // next line adds the matching values, so the typed numbers stay out of the SQL
                // text.
                whereList.Add(string.Format("  and {0} in {1} ", DrarelorPrintBillEntity.FieldOrderNumber, StringExtent.GetStringParameterName(orderNumbers, "order", 0)));
                parameters.AddRange((List<KeyValuePair<string, object>>)StringExtent.GetStringParameterValue(orderNumbers, "order", 0));
            }

            var queryParameters = dbHelper.MakeParameters(parameters);
            // QueryData reads cmdStr and dbParameters, so both must be set before it runs; with no
            // input the grid shows every order.
            cmdStr = string.Join(" ", whereList);
            dbParameters = queryParameters;
            QueryData();

            // A filter that matches nothing stops here, before the bill store is opened.
            if (gridView.RowCount <= 0)
            {
                alertControl.Show(this, new DevExpress.XtraBars.Alerter.AlertInfo(AppMessage.MSG0000, "未查询到相关订单信息"));
                return;
            }

            var printList = new List<DrarelorPrintBillEntity>();
            using (var billDbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
            {
                try
                {
                    var manager = new DrarelorPrintBillManager(billDbHelper);
                    // Every ticked row is still loaded before a blank count rejects the whole
                    // batch, so the message reports the full number of blanks.
                    var emptyBigPenCount = 0;
                    for (var i = 0; i < gridView.RowCount; i++)
                    {
                        var check = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                        // Rows whose Check cell is null or unticked are skipped and never printed.
                        if (check == null || check is DBNull || !Convert.ToBoolean(check))
                            continue;
                        var id = gridView.GetRowCellValue(i, "Id");
                        var bigPen = gridView.GetRowCellValue(i, "大头笔");
                        if (bigPen == null || string.IsNullOrEmpty(bigPen.ToString()))
                            emptyBigPenCount++;
                        // Each bill is read again from the bill store by the grid row's Id, so the
                        // printed data comes from that store rather than from the grid cells.
                        printList.Add(manager.GetObject(id.ToString()));
                    }

                    if (emptyBigPenCount > 0)
                    {
                        MessageBoxHelper.ShowMessage(string.Format("订单有 {0} 条大头笔为空 请点击系统右上角更新大头笔", emptyBigPenCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    ProcessException(ex);
                    return;
                }
            }

            var repeatMsg = "";
            var repeatCount = 0;
            // Only order numbers shared by two or more loaded bills form a group. For example, two
            // bills both numbered "123" add 2 to repeatCount. Blank numbers can group together,
            // but the check below never counts them.
            var repeatGroups = printList.GroupBy(p => p.OrderNumber).Where(g => g.Count() > 1).ToList();
            if (repeatGroups.Any())
            {
                foreach (var group in repeatGroups)
                {
                    foreach (var bill in group)
                    {
                        if (!string.IsNullOrEmpty(bill.OrderNumber))
                        {
                            repeatCount++;
                            repeatMsg += "姓名：" + bill.ReceiveMan + "  -- 订单号：" + bill.OrderNumber + Environment.NewLine;
                        }
                    }
                }
            }

            if (repeatCount > 0)
            {
                XtraMessageBox.Show(string.Format("存在{0}个相同的订单号，请立刻右击重新生成订单号，明细如下:" + Environment.NewLine, repeatCount) + repeatMsg, AppMessage.MSG0000);
                return;
            }

            DrarelorElecUserInfoEntity entity = DrarelorElecBillHelper.GetDefaultElecUserInfo();

            // The helper returns the remaining count as text, and any text that is not an integer
            // is shown to the user as an error message.
            string CountMsg = DrarelorElecBillHelper.GetElecBillCountNew(entity, ExpressTemplateName, CompanyId);
            int elecBillCount;
            if (!int.TryParse(CountMsg, out elecBillCount))
            {
                MessageBoxHelper.ShowMessage(CountMsg, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A shortfall, for example 3 remaining with 5 to print, only warns the user. Printing
            // still continues.
            if (elecBillCount < printList.Count)
            {
                MessageBoxHelper.ShowMessage(string.Format("剩余电子面单数量不足,需打印{1},剩余电子面单{0}。", elecBillCount, printList.Count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            var sendMan = "";
            var sendPhone = "";
            var sendAddress = "";
            // A single timestamp is taken once and passed for the whole batch.
            var printTime = DateTime.Now;
            // The sender setting is split into name, phone and address through the ref arguments.
            GetSendManInfo(sendManSetting, ref sendMan, ref sendPhone, ref sendAddress);
            gridppReport.Printer.PrinterName = printerName;

            // This is reached with an empty list when the query found rows but none were ticked.
            if (!printList.Any())
                return;

            // The work runs through the helper with the progress bar and alert control.
            // FrmPrintDataDZMDAction receives the finished bill list when the helper is done.
            DrarelorElecBillHelper.GetDrarelorBillAndBigPenAndSetDataByMultiThread(printList, entity, this, progressBar,
                FrmPrintDataDZMDAction, sendMan, sendPhone, sendAddress,
                printTime, alertControl, entity.CompanyName,
                true, ExpressTemplateName, CompanyId, false);
        }

        /// <summary>
        /// 电子面单打印回调
        /// </summary>
        /// <param name="outList"></param>
        public void FrmPrintDataDZMDAction(List<DrarelorPrintBillEntity> outList)
        {
            // The list is stored in the form field before PrintEx runs, which opens a preview of
            // all pages.
            printBillList = outList;
            gridppReport.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll,false);
            // Re-running the query uses the cmdStr and dbParameters left by PrintZTODZMD, so the
            // grid is refreshed with the same filter.
            QueryData();
        }

        #endregion

        #region //通用方法
        /// <summary>
        /// For each express entry, only templates whose type is 电子面单 and whose use flag is 有效 are
        /// kept. Each one adds a key of the form "express code-print mode" with a value of the form
        /// "template name|template type|express id".
        /// </summary>
        private void InitPrintQrCodeData()
        {
            var list = expressManager.GetList<BaseExpressEntity>(0);
            if (!list.Any()) return;
            foreach (var item in list)
            {
                var templateList = templateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item.Id), 0);
                templateList =
                    templateList.FindAll(f => f.TemplateType.Equals("电子面单") && f.IntendToUse.Equals("有效"));
                var res = templateList.Any();
                if (res)
                {
                    foreach (var model in templateList)
                    {
                        fieldMapping.Add(item.Code + "-" + model.TemplatePrintMode, model.Name + "|" + model.TemplateType + "|" + item.Id);
                    }
                }
            }
        }
        #endregion

#pragma warning restore 618
    }
}
