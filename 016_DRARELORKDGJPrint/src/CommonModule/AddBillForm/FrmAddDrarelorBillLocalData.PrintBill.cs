/*
 * Turns what the user typed on the add-bill form into a print-bill entity and passes it to the
 * electronic waybill print dialog. The click handler checks three things first: that a shop is
 * selected, that a default printer and template are set, and that CheckData passes. Only then does
 * it build the entity. PrintBillId is shared state that every step reads: when it is non-empty,
 * the stored bill is loaded and edited and the form is closed with OK; when it is empty, a new
 * bill with a generated order number is built. Two helpers copy bill fields elsewhere: one puts an
 * address summary into Surplus1, the other fills a new-order print entity with one goods line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    /// <summary>
    /// 添加订单
    /// </summary>
    public partial class FrmAddDrarelorBillLocalData : BaseForm
    {
        #region 窗体方法
        /// <summary>
        /// Reads the form controls into the entity. In edit mode the stored bill is loaded and
        /// overwritten, so any field this method does not set keeps its saved value. A new bill
        /// starts from the entity's defaults.
        /// </summary>
        private DrarelorPrintBillEntity GetPrintBillEntity()
        {
            var entity = new DrarelorPrintBillEntity();
            var isEdit = !string.IsNullOrEmpty(PrintBillId);
            if (isEdit)
            {
                entity = drarelorPrintBillM.GetObject(PrintBillId);
                entity.ModifiedOn = DateTime.Now;
            }
            else
            {
                // a new bill is kept locally, not yet uploaded (Surplus3 "1", upload sets "2"), with the user's code as
                // creator (the log-on sets none, so it stays empty)
                entity.Surplus3 = "1";
                entity.CreateUserName = BaseSystemInfo.UserInfo.Code;
                entity.CreateOn = DateTime.Now;
            }
            entity.ReceiveMan = txtReceiveMan.Text.Trim();
            entity.ReceivePhone = txtReceivePhone.Text.Trim();
            entity.ReceiveCompany = txtReceiveCompany.Text.Trim();
            entity.ReceiveAddress = txtReceiveAddress.Text.Trim();
            entity.ReceivePostcode = btnReceivePostcode.Text.Trim();
            // The area text must have the form "province-city-county". For example, "A-B-C" gives
            // province A, city B and county C. Parts after the third are ignored, and fewer than
            // three parts throw IndexOutOfRangeException. A blank area leaves all three fields as
            // they were.
            var hasArea = !string.IsNullOrEmpty(dgvReceiveArea.Text.Trim());
            if (hasArea)
            {
                string[] areas = dgvReceiveArea.Text.Split('-');
                entity.ReceiveProvince = areas[0].Trim();
                entity.ReceiveCity = areas[1].Trim();
                entity.ReceiveCounty = areas[2].Trim();
            }
            entity.GoodsName = cmbGoodsName.Text.Trim();
            entity.TotalNumber = txtTotalNumber.Text.Trim();
            // Each pay-type button stores its own code in Surplus4: "1|0", "1|1", "1|3" or "1|4".
            // Only rdoPayType1 puts the amount into GOODS_PAYMENT, which later becomes
            // COLLECTION_MONEY. The other buttons put it into TOPAYMENT. If no button is checked,
            // Surplus4 and both amounts keep their loaded or default values.
            if (rdoPayType0.Checked)
            {
                entity.Surplus4 = "1|0";
                var hasMoney = !string.IsNullOrEmpty(txtMoney.Text.ToString());
                if (hasMoney)
                {
                    // Convert.ToDecimal parses with the current culture. Text that is not a number
                    // throws FormatException, which reaches the click handler's catch and
                    // ProcessException.
                    entity.TOPAYMENT = Convert.ToDecimal(txtMoney.Text.Trim());
                    entity.GOODS_PAYMENT = 0;
                }
                else
                {
                    entity.TOPAYMENT = 0;
                    entity.GOODS_PAYMENT = 0;
                }
            }
            else if (rdoPayType1.Checked)
            {
                entity.Surplus4 = "1|1";
                var hasMoney = !string.IsNullOrEmpty(txtMoney.Text.ToString());
                // An empty amount sets both GOODS_PAYMENT and TOPAYMENT to 0.
                if (hasMoney)
                {
                    entity.GOODS_PAYMENT = Convert.ToDecimal(txtMoney.Text.Trim());
                    entity.TOPAYMENT = 0;
                }
                else
                {
                    entity.TOPAYMENT = 0;
                    entity.GOODS_PAYMENT = 0;
                }
            }
            else if (rdoPayType3.Checked)
            {
                entity.Surplus4 = "1|3";
                var hasMoney = !string.IsNullOrEmpty(txtMoney.Text.ToString());
                if (hasMoney)
                {
                    entity.TOPAYMENT = Convert.ToDecimal(txtMoney.Text.Trim());
                    entity.GOODS_PAYMENT = 0;
                }
                else
                {
                    entity.TOPAYMENT = 0;
                    entity.GOODS_PAYMENT = 0;
                }
            }
            else if (rdoPayType4.Checked)
            {
                entity.Surplus4 = "1|4";
                var hasMoney = !string.IsNullOrEmpty(txtMoney.Text.ToString());
                if (hasMoney)
                {
                    entity.TOPAYMENT = Convert.ToDecimal(txtMoney.Text.Trim());
                    entity.GOODS_PAYMENT = 0;
                }
                else
                {
                    entity.TOPAYMENT = 0;
                    entity.GOODS_PAYMENT = 0;
                }
            }
            entity.Remark = txtRemark.Text.Trim();
            // FillNewOrderPrintBill later reads the store id as SHOP_ID and the shop's platform
            // name as ORDERSOURCE.
            entity.Surplus2 = getStoreId();
            entity.Surplus5 = GetSelectOrderInfo(cmbShop).PaltformName;
            // not printed yet: 本地打印数据 lists the bills without a print status
            entity.PrintStatus = null;
            // The bill code is cleared each time, so an edited bill goes to the print dialog
            // without the code it had before.
            entity.BillCode = null;
            if (!isEdit) entity.CreateOn = DateTime.Now;
            return entity;
        }

        /// <summary>
        /// Builds a single text of the receiving and sending addresses and stores it in Surplus1.
        /// </summary>
        private void BuildAddressSummary(DrarelorPrintBillEntity c)
        {
            var receiveParts = new List<string> { c.ReceiveProvince, c.ReceiveCity, c.ReceiveCounty };
            var sendParts = new List<string> { c.SendProvince, c.SendCity, c.SendCounty };
            // Province, city and county are comma-joined, but the four pieces are concatenated
            // with no separator. For example, receiving parts P, C, X with address "Rd 1" and
            // sending parts Q, D, Y with address "St 2" give "P,C,XRd 1Q,D,YSt 2". Joining three
            // items always yields at least ",," even when all are null, so the summary is never
            // empty and Surplus1 is replaced on every call.
            string summary = string.Concat(string.Join(",", receiveParts), c.ReceiveAddress, string.Join(",", sendParts), c.SendAddress);
            var hasSummary = !string.IsNullOrEmpty(summary);
            if (hasSummary)
            {
                c.Surplus1 = summary;
            }
        }
        #endregion
        #region 窗体事件

        /// <summary>
        /// Prints the current form data as an electronic waybill. The button is disabled during the
        /// work so it cannot be clicked again, and the finally block always re-enables it.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            var printed = false;
            try
            {
                simpleButton1.Enabled = false;
                string printType = "0";
                // EditValue is null or blank when no shop is chosen. A return here still runs the
                // finally block.
                object shop = cmbShop.EditValue;
                if (shop == null || string.IsNullOrWhiteSpace(shop.ToString()))
                {
                    XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    simpleButton1.Enabled = true;
                    return;
                }
                // Both the printer and the template come from the default-printer settings stored
                // under "DZMD". If either is missing, the user is sent to set them up.
                string printerName = ManagerHelper.GetMDDefaultPrinter("DZMD");
                string templateName = ManagerHelper.GetMDDefaultTemplatePath("DZMD");
                if (string.IsNullOrWhiteSpace(printerName) || string.IsNullOrWhiteSpace(templateName))
                {
                    XtraMessageBox.Show("请先前往【其他】-【默认打印机】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    simpleButton1.Enabled = true;
                    return;
                }
                if (CheckData())
                {
                    bool isEdit;
                    // GetPrintBillEntity runs only after CheckData accepts the input.
                    DrarelorPrintBillEntity entity = GetPrintBillEntity();
                    if (!string.IsNullOrEmpty(PrintBillId))
                    {
                        isEdit = true;
                        // In edit mode PrintBillId must parse as a decimal, because it becomes the
                        // entity's key.
                        entity.Id = Convert.ToDecimal(PrintBillId);
                    }
                    else
                    {
                        isEdit = false;
                        // The order number is "GJ", then a 16-digit timestamp down to hundredths
                        // of a second, then a random number from 1 to 999,999,999 padded to 10
                        // digits. For example, a random value of 42 adds "0000000042", giving 28
                        // characters in total.
                        entity.OrderNumber = string.Concat("GJ", DateTime.Now.ToString("yyyyMMddHHmmssff"), new Random().Next(1, 1000000000).ToString().PadLeft(10, '0'));
                    }
                    if (entity != null)
                    {
                        var printForm = new FrmBgElecprintData(GetSelectOrderInfo(cmbShop), printType, entity, isEdit);
                        printForm.Owner = this;
                        printForm.ShopInfos = ShopInfos;
                        // Only an OK result from the print dialog counts as printed. Any other
                        // result leaves SBColse to be re-enabled in finally.
                        if (printForm.ShowDialog() == DialogResult.OK)
                        {
                            printed = true;
                        }
                        printForm.Dispose();
                        entity.OrderNumber = "";
                    }
                    else
                    {
                        XtraMessageBox.Show("操作对象为空,请关闭重新操作", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        simpleButton1.Enabled = true;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                simpleButton1.Enabled = true;
                ProcessException(ex);
            }
            finally
            {
                // This also runs after the early returns and after exceptions. In edit mode
                // DialogResult becomes OK even when a check failed or printing was cancelled,
                // which closes the form if it is shown modally.
                simpleButton1.Enabled = true;
                if (!printed)
                {
                    SBColse.Enabled = true;
                }
                if (!string.IsNullOrEmpty(PrintBillId))
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies a print bill into a new-order print entity; both objects are cast, so other types
        /// throw InvalidCastException. The status, express name, express number and template type
        /// are fixed values, and PRINTDATE is the current time. ReceivePhone fills both REC_MOBILE
        /// and REC_PHONE, and SendPhone fills both SEND_MOBILE and SEND_PHONE. COLLECTION_MONEY
        /// comes from GOODS_PAYMENT and TOPAY_MONEY from TOPAYMENT, each "0" when the value is
        /// null.
        /// </summary>
        private static void FillNewOrderPrintBill(object bill, List<DrarelorNewGoodsInfoEntity> ListgoodInfo, object newOrder)
        {
            ((DrarelorNewOrderPrintBillEntity)newOrder).PRINT_STATUS = "3";
            ((DrarelorNewOrderPrintBillEntity)newOrder).EXPRESS_NAME = "中通快递";
            ((DrarelorNewOrderPrintBillEntity)newOrder).EXPRESS_NO = "DRARELOR";
            ((DrarelorNewOrderPrintBillEntity)newOrder).TEMPLATE_TYPE = "电子面单";
            ((DrarelorNewOrderPrintBillEntity)newOrder).PRINTDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ((DrarelorNewOrderPrintBillEntity)newOrder).ORDERSOURCE = ((DrarelorPrintBillEntity)bill).Surplus5;
            ((DrarelorNewOrderPrintBillEntity)newOrder).ORDERDATE = ((DrarelorPrintBillEntity)bill).CreateOn.ToString();
            ((DrarelorNewOrderPrintBillEntity)newOrder).SHOP_ID = ((DrarelorPrintBillEntity)bill).Surplus2;
            ((DrarelorNewOrderPrintBillEntity)newOrder).TID = ((DrarelorPrintBillEntity)bill).OrderNumber;
            ((DrarelorNewOrderPrintBillEntity)newOrder).PrintGoodsInfos(0);
            // Adds one goods line to the caller's list, using the bill's goods name and total
            // number, and assigns that same list to GoodInfo. Any entries already in the list stay
            // in front of the new one.
            ListgoodInfo.Add(new DrarelorNewGoodsInfoEntity
            {
                TITLE = ((DrarelorPrintBillEntity)bill).GoodsName,
                NUM = ((DrarelorPrintBillEntity)bill).TotalNumber
            });
            ((DrarelorNewOrderPrintBillEntity)newOrder).GoodInfo = ListgoodInfo;
            ((DrarelorNewOrderPrintBillEntity)newOrder).STATUS_REMARK = "已付款";
            ((DrarelorNewOrderPrintBillEntity)newOrder).BIGPEN = ((DrarelorPrintBillEntity)bill).BigPen;
            ((DrarelorNewOrderPrintBillEntity)newOrder).BILL_CODE = ((DrarelorPrintBillEntity)bill).BillCode;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_MAN = ((DrarelorPrintBillEntity)bill).ReceiveMan;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_MOBILE = ((DrarelorPrintBillEntity)bill).ReceivePhone;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_PHONE = ((DrarelorPrintBillEntity)bill).ReceivePhone;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_PROVINCE = ((DrarelorPrintBillEntity)bill).ReceiveProvince;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_CITY = ((DrarelorPrintBillEntity)bill).ReceiveCity;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_COUNTY = ((DrarelorPrintBillEntity)bill).ReceiveCounty;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_ADDRESS = ((DrarelorPrintBillEntity)bill).ReceiveAddress;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_COMPANY = ((DrarelorPrintBillEntity)bill).ReceiveCompany;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REC_ZIP = ((DrarelorPrintBillEntity)bill).ReceivePostcode;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_MAN = ((DrarelorPrintBillEntity)bill).SendMan;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_MOBILE = ((DrarelorPrintBillEntity)bill).SendPhone;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_PHONE = ((DrarelorPrintBillEntity)bill).SendPhone;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_PROVINCE = ((DrarelorPrintBillEntity)bill).SendProvince;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_CITY = ((DrarelorPrintBillEntity)bill).SendCity;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_COUNTY = ((DrarelorPrintBillEntity)bill).SendCounty;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_ADDRESS = ((DrarelorPrintBillEntity)bill).SendAddress;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_COMPANY = ((DrarelorPrintBillEntity)bill).SendCompany;
            ((DrarelorNewOrderPrintBillEntity)newOrder).SEND_ZIP = ((DrarelorPrintBillEntity)bill).SendPostcode;
            ((DrarelorNewOrderPrintBillEntity)newOrder).REMARK = ((DrarelorPrintBillEntity)bill).Remark;
            ((DrarelorNewOrderPrintBillEntity)newOrder).COLLECTION_MONEY = ((DrarelorPrintBillEntity)bill).GOODS_PAYMENT.HasValue ? ((DrarelorPrintBillEntity)bill).GOODS_PAYMENT.ToString() : "0";
            ((DrarelorNewOrderPrintBillEntity)newOrder).TOPAY_MONEY = ((DrarelorPrintBillEntity)bill).TOPAYMENT.HasValue ? ((DrarelorPrintBillEntity)bill).TOPAYMENT.ToString() : "0";
        }
    }
}
