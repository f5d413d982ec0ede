/*
 * Fills the print form's template pickers and report fields from stored express and template
 * records, then fills one report row per bill to be printed and reports printer status.
 * InitMailNoPrintTemplate reads express records and their templates into the electronic and normal
 * combo boxes and into lookup maps keyed by "expressId-templateId". InitCurrentVariables looks up
 * named fields of the axGrdes5 report once; InitMailNoPrintArgumentNoTemplates then writes each
 * entry of billItemListTemps into those fields, skipping any field that came back null.
 * InitPrinterState logs the submission, warns when the RpcSs or Spooler service is not started,
 * and makes the report's printer the system default.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 打印窗口
    /// </summary>
    public partial class FrmPrintDataCXDYMD : BaseForm
    {

        /// <summary>
        /// Builds the template choices for each express. Valid "电子面单" templates feed
        /// comboBoxEditElectronic and billPrinters, and valid "普通面单" templates feed
        /// comboBoxEditNormal and billPrinters_ZZ. Templates matching the stored completed print go
        /// into mailNo_MapTemplateNames. Nothing is filled when no express records exist.
        /// </summary>
        private void InitMailNoPrintTemplate()
        {
            List<BaseExpressEntity> expresss = this.expressManager.GetList<BaseExpressEntity>();
            if (expresss.Any())
            {
                // The stored completed-print record is read by the ORDER_ID of the first pending
                // bill, so billItemListTemps must already be filled; this record is only used by
                // the matching loop further down.
                this.printBillComplete = this.printBillCompleteManager.GetObject(this.billItemListTemps.FirstOrDefault().ORDER_ID);

                #region 菜鸟信息
                foreach (var expressEntity in expresss)
                {
                    List<BaseTemplateEntity> printTemplates = this.templateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, expressEntity.Id));
                    //菜鸟电子面单模板
                    List<BaseTemplateEntity> printCN_DZMD_Templates = printTemplates.FindAll(t => t.CODE.Equals("电子面单") && t.STATUS.Equals("有效"));
                    //菜鸟普通模板
                    List<BaseTemplateEntity> printCN_ZZ_Templates = printTemplates.FindAll(t => t.CODE.Equals("普通面单") && t.STATUS.Equals("有效"));

                    if (printCN_DZMD_Templates.Any())
                    {
                        foreach (BaseTemplateEntity baseTemplate in printCN_DZMD_Templates)
                        {
                            // Combo items and map keys share one format, for example express Id 5
                            // and template ID 12 give "5-12", so a selected combo text can be used
                            // directly as the map key.
                            this.comboBoxEditElectronic.Properties.Items.Add(expressEntity.Id + "-" + baseTemplate.ID);
                            // The value packs printer and template location as
                            // "PrinterName|PrintTemplateUrl", for example "P1|c:\t.grf", so
                            // readers must split on the first '|'.
                            this.billPrinters.Add(expressEntity.Id + "-" + baseTemplate.ID,
                                 baseTemplate.PrinterName + "|" + baseTemplate.PrintTemplateUrl);
                        }
                    }
                    if (printCN_ZZ_Templates.Any())
                    {
                        foreach (BaseTemplateEntity baseTemplate in printCN_ZZ_Templates)
                        {
                            this.comboBoxEditNormal.Properties.Items.Add(expressEntity.Id + "-" + baseTemplate.ID);
                            this.billPrinters_ZZ.Add(expressEntity.Id + "-" + baseTemplate.ID,
                                baseTemplate.PrinterName + "|" + baseTemplate.PrintTemplateUrl);
                        }
                    }

                    // This pass ignores CODE and STATUS: any template of this express whose ID and
                    // printer name both equal those of the stored completed print is recorded, so
                    // earlier settings can be preselected.
                    if (printTemplates.Any())
                    {
                        foreach (BaseTemplateEntity baseTemplate in printTemplates)
                        {
                            if (baseTemplate.ID == this.printBillComplete.TEMPLATE_ID
                                && baseTemplate.PrinterName.ToString() == this.printBillComplete.PRINTER_NAME)
                            {
                                this.mailNo_MapTemplateNames.Add(expressEntity.Id + "-" + baseTemplate.ID,
                                    baseTemplate.PrinterName + "|" + baseTemplate.PrintTemplateUrl);
                            }
                        }

                    }
                }
                #endregion
            }
        }

        private void InitMailNoPrintArgumentTemplates()
        {
        }

        /// <summary>
        /// 公用设置T-标签（提取为公用参数）
        /// </summary>
        private void InitCurrentVariables()
        {
            // Each lookup is kept in a field so the fill loop does not search by name for every
            // bill; the fill method checks every field for null, so a template lacking a name
            // simply leaves that value unprinted. This must run before
            // InitMailNoPrintArgumentNoTemplates.
            waybillNoField = axGrdes5.FieldByName("运单号");

            #region 基础类数据
            senderNameField = axGrdes5.FieldByName("寄件人姓名");
            originField = axGrdes5.FieldByName("始发地");
            senderAddressField = axGrdes5.FieldByName("寄件人详址");
            senderCompanyField = axGrdes5.FieldByName("寄件人公司");
            senderPhoneField = axGrdes5.FieldByName("寄件人电话");

            receiverNameField = axGrdes5.FieldByName("收件人姓名");
            destinationField = axGrdes5.FieldByName("目的地");
            receiverAddressField = axGrdes5.FieldByName("收件人详址");
            receiverCompanyField = axGrdes5.FieldByName("收件人公司");
            receiverPhoneField = axGrdes5.FieldByName("收件人电话");

            goodsNameField = axGrdes5.FieldByName("品名");
            quantityField = axGrdes5.FieldByName("数量");
            remarkField = axGrdes5.FieldByName("备注");
            printTimeField = axGrdes5.FieldByName("打印时间");
            weightField = axGrdes5.FieldByName("重量");
            totalFeeField = axGrdes5.FieldByName("费用总计");
            bigPenField = axGrdes5.FieldByName("大头笔");

            pageField = axGrdes5.FieldByName("Page");
            countField = axGrdes5.FieldByName("Count");
            #endregion

            qrCodeField = axGrdes5.FieldByName("二维码");
            orderNoField = axGrdes5.FieldByName("订单号");
            toPaymentField = axGrdes5.FieldByName("到付款");
            goodsPaymentField = axGrdes5.FieldByName("代收货款");
            sendSiteField = axGrdes5.FieldByName("发件网点");
        }

        /// <summary>
        /// 公用参数代入菜鸟面单
        /// </summary>    
        private void InitMailNoPrintArgumentNoTemplates()
        {
            // With no bills there is nothing to append, so the report keeps no detail rows.
            if (this.billItemListTemps == null || this.billItemListTemps.Count <= 0)
            {
                return;
            }

            // n is the 1-based position of the current bill and becomes its page number.
            int n = 0;
            // The site details come from the cache; if they are absent, the sending-site field is
            // left empty rather than failing.
            var userInfoExtend = CacheHelper.Get(CacheKey.UserInfoExtend) as DrarelorElecUserInfoExtendEntity;

            foreach (DrarelorPrintBillEntity item in this.billItemListTemps)
            {
                n++;
                // Append opens a new detail record; every field assignment below lands in that
                // record until Post is called.
                this.axGrdes5.DetailGrid.Recordset.Append();

                if (this.waybillNoField != null)
                {
                    this.waybillNoField.AsString = item.BILL_CODE;
                }

                #region 省市区+详细地址
                if (this.senderNameField != null)
                {
                    this.senderNameField.AsString = item.SENDER_NAME;
                }
                if (this.senderAddressField != null)
                {
                    string senderAddress = item.SENDER_ADDRESS;
                    // Province, city, area and street address are joined with no separator, for
                    // example "浙江" + "杭州" + "西湖区" + "文三路1号".
                    this.senderAddressField.AsString = item.SENDER_PROVINCE + item.SENDER_CITY + item.SENDER_AREA + senderAddress;
                }
                if (this.senderCompanyField != null)
                {
                    this.senderCompanyField.AsString = item.SENDER_COMPANY;
                }
                if (this.senderPhoneField != null)
                {
                    this.senderPhoneField.AsString = item.SENDER_PHONE;
                }
                if (this.originField != null)
                {
                    this.originField.AsString = item.START_PLACE;
                }

                if (this.receiverNameField != null)
                {
                    this.receiverNameField.AsString = item.RECEIVER_NAME;
                }
                if (this.receiverAddressField != null)
                {
                    string receiverAddress = item.RECEIVER_ADDRESS;
                    this.receiverAddressField.AsString = item.RECEIVER_PROVINCE + item.RECEIVER_CITY + item.RECEIVER_AREA + receiverAddress;
                }
                if (this.receiverCompanyField != null)
                {
                    this.receiverCompanyField.AsString = item.RECEIVER_COMPANY;
                }
                if (this.receiverPhoneField != null)
                {
                    this.receiverPhoneField.AsString = item.RECEIVER_PHONE;
                }
                if (this.destinationField != null)
                {
                    this.destinationField.AsString = item.DESTINATION;
                }
                #endregion

                #region 类基础数据
                if (this.goodsNameField != null)
                {
                    this.goodsNameField.AsString = item.GOODS_NAME;
                }
                if (this.quantityField != null)
                {
                    this.quantityField.AsString = item.GOODS_NUMBER;
                }
                if (this.remarkField != null)
                {
                    this.remarkField.AsString = item.REMARK;
                }
                if (this.printTimeField != null)
                {
                    this.printTimeField.AsString = item.PRINT_TIME;
                }
                if (this.weightField != null)
                {
                    this.weightField.AsString = item.WEIGHT;
                }

                #region 大头笔
                if (this.bigPenField != null)
                {
                    this.bigPenField.AsString = item.BIG_PEN;
                }
                #endregion

                if (this.countField != null)
                {
                    // Every row gets the total number of bills, while pageField gets n, so three
                    // bills print as 1/3, 2/3 and 3/3.
                    this.countField.AsString = this.billItemListTemps.Count.ToString(CultureInfo.InvariantCulture);
                }
                if (this.pageField != null)
                {
                    this.pageField.AsString = n.ToString(CultureInfo.InvariantCulture);
                }

                //订单号
                if (this.orderNoField != null)
                {
                    this.orderNoField.AsString = item.ORDER_ID;
                }
                if (this.toPaymentField != null)
                {
                    // The amount is printed as stored with "元" appended, for example "20" becomes
                    // "20元"; an empty value prints just "元".
                    this.toPaymentField.AsString = item.TOPAYMENT + "元";
                }
                if (this.goodsPaymentField != null)
                {
                    this.goodsPaymentField.AsString = item.GOODS_PAYMENT + "元";
                }
                if (this.sendSiteField != null && userInfoExtend != null)
                {
                    // Printed as site name followed by site code in brackets, for example
                    // "西湖站(0571)".
                    this.sendSiteField.AsString = string.Format("{0}({1})", userInfoExtend.SITE_NAME, userInfoExtend.SITE_CODE);
                }
                #endregion

                // Post commits the record filled since Append; the next bill then starts its own
                // row.
                this.axGrdes5.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 构造打印机状态
        /// </summary>
        private void InitPrinterState()
        {
            // The message records the printer name, the number of bills and the submission time in
            // BaseSystemInfo.DateTimeFormat.
            string des = this.axGrdes5.Printer.PrinterName + "正在打印" + this.billItemListTemps.Count + "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            this.messageNotice.Write(this, AppMessage.MSG0000, des);

            // Both print services are queried by name; each state is compared against the text
            // "服务已经启动".
            var rpcSpool = CommonHelper.ServiceState("RpcSs");
            var spoolerState = CommonHelper.ServiceState("Spooler");

            // Either stopped service shows the same warning, and RpcSs is checked first; after the
            // warning the method still goes on to check the printer and set it as default.
            if (rpcSpool != "服务已经启动")
            {
                MessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (spoolerState != "服务已经启动")
            {
                MessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // The printer's current state is written to the message area, not shown as a dialog.
            string printerState = PrintBasicHelper.CheckPrinterState(this.axGrdes5.Printer.PrinterName);
            this.messageNotice.Write(this, AppMessage.MSG0000, this.axGrdes5.Printer.PrinterName + "打印机状态：" + printerState);

            // The report's printer is made the system default printer.
            PrintBasicHelper.SetDefaultPrinter(this.axGrdes5.Printer.PrinterName);
        }
    }
}
