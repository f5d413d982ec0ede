/*
 * Loads a list of shipping bills into a print report, one detail record per bill, for a courier
 * label print form. InitReportFields looks up each report field by its display name once, and
 * FillReport then writes into only those fields whose lookup was not null, so a report template
 * may lack any of them. Report fields and the bill list are form-level state shared between these
 * methods. CheckPrintService only warns when the two Windows printing services are not reported as
 * started, and StartPrintTask runs the print work on a pool thread with a follow-up handler.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 新快递大头笔打印
    /// </summary>
    public partial class FrmNewAlreadyOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// 初始化报表字段
        /// </summary>
        private void InitReportFields()
        {
            // Lookups are by the exact field names in the report template; a renamed field there
            // leaves its reference null, and FillReport then skips it rather than failing.
            // InitReportFields has to run before FillReport, or every reference is still unset.
            fieldKDcode = MainReport.FieldByName("运单号");
            fieldSender = MainReport.FieldByName("寄件人姓名");
            fieldOrigin = MainReport.FieldByName("始发地");
            fieldSenderAdress = MainReport.FieldByName("寄件人详址");
            fieldSenderCompany = MainReport.FieldByName("寄件人公司");
            fieldSenderDH = MainReport.FieldByName("寄件人电话");
            fieldRecipient = MainReport.FieldByName("收件人姓名");
            fieldDestination = MainReport.FieldByName("目的地");
            fieldRecipientAdress = MainReport.FieldByName("收件人详址");
            fieldRecipientCompany = MainReport.FieldByName("收件人公司");
            fieldRecipientDH = MainReport.FieldByName("收件人电话");
            fieldGoodsInfo = MainReport.FieldByName("品名");
            fieldGoodsCount = MainReport.FieldByName("数量");
            fieldRemark = MainReport.FieldByName("备注");
            fieldPrintTime = MainReport.FieldByName("打印时间");
            fieldGoodWeight = MainReport.FieldByName("重量");
            fieldTotalFee = MainReport.FieldByName("费用总计");
            fieldBigPen = MainReport.FieldByName("大头笔");
            fieldPage = MainReport.FieldByName("Page");
            fieldCount = MainReport.FieldByName("Count");
            fieldQRCode = MainReport.FieldByName("二维码");
            fieldOrdercode = MainReport.FieldByName("订单号");
            fieldToPay = MainReport.FieldByName("到付款");
            payment = MainReport.FieldByName("代收货款");
            fieldSendSite = MainReport.FieldByName("发件网点");
        }

        #region 私有化方法==============================
        /// <summary>
        /// 循环填充报表
        /// </summary>
        private void FillReport()
        {
            // A null or empty bill list appends no records at all.
            if (m_printbilllist != null && m_printbilllist.Count > 0)
            {
                // Holds the 1-based position of the bill being written, e.g. the third bill gets
                // page 3; it counts up before each record is appended.
                int page = 0;
                foreach (var item in m_printbilllist)
                {
                    page++;
                    // Every field write for this bill sits between Append and the Post at the end
                    // of the loop body, so all of them go into the same new detail record.
                    MainReport.DetailGrid.Recordset.Append();
                    //运单号
                    if (fieldKDcode != null)
                    {
                        fieldKDcode.AsString = item.BillCode;
                    }
                    //寄件人姓名
                    if (fieldSender != null)
                    {
                        fieldSender.AsString = item.SEND_MAN;
                    }
                    //寄件人详址
                    if (fieldSenderAdress != null)
                    {
                        // Builds the detail part from town plus street address, strips every
                        // occurrence of the province, city and county text, then prefixes them
                        // once. E.g. province P, city C, county Q, town T and address "PCQ Road 1"
                        // become "T" + "PCQ Road 1", then "T Road 1", then "PCQT Road 1". Replace
                        // removes matches anywhere, including inside the town text.
                        string senderAddress = item.SEND_TOWN + item.SEND_ADDRESS;
                        if (!string.IsNullOrEmpty(senderAddress))
                        {
                            if (!string.IsNullOrEmpty(item.SEND_PROVINCE))
                            {
                                senderAddress = senderAddress.Replace(item.SEND_PROVINCE, "");
                            }
                            if (!string.IsNullOrEmpty(item.SEND_CITY))
                            {
                                senderAddress = senderAddress.Replace(item.SEND_CITY, "");
                            }
                            if (!string.IsNullOrEmpty(item.SEND_COUNTY))
                            {
                                senderAddress = senderAddress.Replace(item.SEND_COUNTY, "");
                            }
                        }
                        // When town and address are both empty, only the province, city and county
                        // are printed; null parts add nothing to the concatenation.
                        fieldSenderAdress.AsString = item.SEND_PROVINCE + item.SEND_CITY + item.SEND_COUNTY + senderAddress;
                    }
                    //寄件人公司
                    if (fieldSenderCompany != null)
                    {
                        fieldSenderCompany.AsString = item.SEND_COMPANY;
                    }
                    //寄件人电话
                    if (fieldSenderDH != null)
                    {
                        fieldSenderDH.AsString = item.getSEND_Phone();
                    }
                    //始发地
                    if (fieldOrigin != null)
                    {
                        // Origin is always written as an empty string, not taken from the bill.
                        fieldOrigin.AsString = "";
                    }
                    //收件人姓名
                    if (fieldRecipient != null)
                    {
                        fieldRecipient.AsString = item.REC_MAN;
                    }
                    //收件人详址
                    if (fieldRecipientAdress != null)
                    {
                        // Same strip-and-prefix rule as the sender address, applied to the
                        // receiver's town, address, province, city and county.
                        string receiverAddress = item.REC_TOWN + item.REC_ADDRESS;
                        if (!string.IsNullOrEmpty(receiverAddress))
                        {
                            if (!string.IsNullOrEmpty(item.REC_PROVINCE))
                            {
                                receiverAddress = receiverAddress.Replace(item.REC_PROVINCE, "");
                            }
                            if (!string.IsNullOrEmpty(item.REC_CITY))
                            {
                                receiverAddress = receiverAddress.Replace(item.REC_CITY, "");
                            }
                            if (!string.IsNullOrEmpty(item.REC_COUNTY))
                            {
                                receiverAddress = receiverAddress.Replace(item.REC_COUNTY, "");
                            }
                        }
                        fieldRecipientAdress.AsString = item.REC_PROVINCE + item.REC_CITY + item.REC_COUNTY + receiverAddress;
                    }
                    //收件人公司
                    if (fieldRecipientCompany != null)
                    {
                        fieldRecipientCompany.AsString = item.REC_COMPANY;
                    }
                    //收件人电话
                    if (fieldRecipientDH != null)
                    {
                        fieldRecipientDH.AsString = item.getRec_Phone();
                    }
                    //目的地
                    if (fieldDestination != null)
                    {
                        // Destination is always written as an empty string.
                        fieldDestination.AsString = "";
                    }
                    //品名
                    if (fieldGoodsInfo != null)
                    {
                        fieldGoodsInfo.AsString = item.PrintGoodsInfos(0);
                    }
                    //数量
                    if (fieldGoodsCount != null)
                    {
                        // Prints the number of goods entries on the bill, not a sum of their
                        // quantities.
                        fieldGoodsCount.AsString = item.GoodInfo.Count().ToString();
                    }
                    //备注
                    if (fieldRemark != null)
                    {
                        // The buyer's message wins when it has text; only otherwise is the bill's
                        // own remark printed.
                        if (!string.IsNullOrEmpty(item.BUYER_MESSAGE) && item.BUYER_MESSAGE != "")
                        {
                            fieldRemark.AsString = item.BUYER_MESSAGE;
                        }
                        else
                        {
                            fieldRemark.AsString = item.REMARK;
                        }
                    }
                    //打印时间
                    if (fieldPrintTime != null)
                    {
                        fieldPrintTime.AsString = item.PRINTDATE;
                    }
                    //重量
                    if (fieldGoodWeight != null)
                    {
                        // Weight is always printed as "0".
                        fieldGoodWeight.AsString = "0";
                    }
                    //大头笔
                    if (fieldBigPen != null)
                    {
                        fieldBigPen.AsString = item.BIGPEN;
                    }
                    //Count
                    if (fieldCount != null)
                    {
                        // Every record carries the same total, the size of the whole list, so a
                        // template can show "page of count".
                        fieldCount.AsString = m_printbilllist.Count.ToString(CultureInfo.InvariantCulture);
                    }
                    //Page
                    if (fieldPage != null)
                    {
                        fieldPage.AsString = page.ToString(CultureInfo.InvariantCulture);
                    }
                    //订单编号
                    if (fieldOrdercode != null)
                    {
                        fieldOrdercode.AsString = item.TID;
                    }
                    //到付款
                    if (fieldToPay != null)
                    {
                        // The unit is appended to whatever the amount renders as; a null amount
                        // prints as the unit alone.
                        fieldToPay.AsString = item.TOPAY_MONEY + "元";
                    }
                    //代收货款
                    if (payment != null)
                    {
                        payment.AsString = item.COLLECTION_MONEY + "元";
                    }
                    //发件网点
                    if (fieldSendSite != null)
                    {
                        // Formatting through "{0}" turns a null site name into an empty string.
                        fieldSendSite.AsString = string.Format("{0}", item.SEND_SITENAME);
                    }
                    MainReport.DetailGrid.Recordset.Post();
                }
            }
        }

        /// <summary>
        /// 检查打印服务是否启动
        /// </summary>
        private void CheckPrintService()
        {
            // Each status string is compared with one exact started message; any other text from
            // either check counts as not started.
            string rpcStatus = Utilities.PrinterHelper.CheckServerState("RpcSs");
            string spoolerStatus = Utilities.PrinterHelper.CheckServerState("Spooler");
            if (rpcStatus != "服务已经启动" || spoolerStatus != "服务已经启动")
            {
                // Only a warning is shown and nothing is returned, so the caller goes on with
                // printing either way.
                XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 启动打印任务
        /// </summary>
        private void StartPrintTask()
        {
            // printBtnHandler runs on a pool thread. handResultAction follows once it ends, whether it
            // finished, failed or was cancelled, and neither is passed back to the UI thread here.
            Task task = new Task(new Action(printBtnHandler));
            task.Start();
            // The continuation is attached after Start; if the task has already ended by then, it
            // is still scheduled and runs.
            task.ContinueWith(new Action<Task>(handResultAction));
        }
        #endregion

    }
}
