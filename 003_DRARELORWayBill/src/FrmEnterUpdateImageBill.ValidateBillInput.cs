/*
 * Validates a waybill entry form in a fixed order and stops at the first failed check. On failure
 * it shows a message box or a two-second tooltip on the offending editor, usually moves focus
 * there, and returns false. Several steps also change the form as they go: they enable or disable
 * the cash-on-delivery and pay-on-arrival editors, clear amounts that do not apply to the bill
 * type, and write limits into editor Tag values. The caller should therefore expect the form's
 * state to differ after a call, even when it returns false. Bill-type tests, numeric parsing and
 * the area filter come from helper methods elsewhere in the class.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        /// <summary>
        /// 验证必填
        /// </summary>
        /// <returns>true 验证通过 false 验证失败</returns>
        private bool ValidateBillInput()
        {
            // The bill number is checked against the server before anything else, so a duplicate
            // number is reported even if every other field is also wrong.
            if (ServerBillExists(this.billNoEdit.Text.Trim()))
            {
                ShowMessageBox("服务器已经存在此运单号码", AppMessage.MSG0000);
                return false;
            }

            // IsSignBill fills signInfo by reference, but this method only uses the boolean
            // result.
            string signInfo = null;
            if (DRARELOR.WayBill.Utilities.SignBill.IsSignBill(this.billNoEdit.Text.Trim(), ref signInfo))
            {
                DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.billNoEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                return false;
            }

            //寄件日期验证
            if (this.BillDate.Text.Length == 0)
            {
                ShowMessageBox("请输入寄件日期", AppMessage.MSG0000);
                // An empty date is replaced with today's date in the configured format so the user
                // has a starting value, but validation still fails and must be run again.
                this.BillDate.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                return false;
            }
            DateTime billDate;
            // DateTime.TryParse follows the current culture's date rules, and the failure branch
            // again resets the field to today.
            if (!DateTime.TryParse(this.BillDate.Text.Trim(), out billDate))
            {
                ShowMessageBox("寄件日期无效，请正确填写", AppMessage.MSG0000);
                this.BillDate.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                return false;
            }
            // TimeSpan.Days keeps only whole days, so a date 7 days and 20 hours back has Days
            // equal to 7 and passes, while one 8 days back fails, as does a date after today.
            TimeSpan span = DateTime.Now - billDate;
            if (span.Days > 7 || billDate.Date > DateTime.Now.Date)
            {
                ShowMessageBox("寄件日期必须为七天之内，请重新填写", AppMessage.MSG0000);
                return false;
            }

            //寄件人验证
            if (this.NameEdit.Text.Trim().Length == 0)
            {
                ShowMessageBox("寄件人不能为空", AppMessage.MSG0000);
                this.NameEdit.Focus();
                return false;
            }
            // Names are trimmed before testing, so a name made only of spaces counts as empty, and
            // any asterisk anywhere in the name is rejected.
            if (this.NameEdit.Text.Trim().Contains("*"))
            {
                ShowMessageBox("寄件人不可以包含特殊字符（*）号", AppMessage.MSG0000);
                this.NameEdit.Focus();
                return false;
            }

            //寄件电话验证
            string[] senderPhoneRules = this.PhoneEdit.Tag.ToString().Split('~');
            // The editor's Tag must hold at least two regular expressions joined by '~'; index 0
            // is tried as a landline pattern and index 1 as a mobile pattern.
            string senderPhone = this.PhoneEdit.Text.Trim();
            if (senderPhone.Length == 0)
            {
                ShowMessageBox("请填写寄件电话", AppMessage.MSG0000);
                this.PhoneEdit.Focus();
                return false;
            }
            // Regex.IsMatch matches anywhere in the text unless the Tag pattern itself is
            // anchored, and the phone passes if either pattern matches.
            bool isSenderTel = Regex.IsMatch(senderPhone, senderPhoneRules[0]);
            bool isSenderMobile = Regex.IsMatch(senderPhone, senderPhoneRules[1]);
            if (!isSenderTel && !isSenderMobile)
            {
                ShowMessageBox("请输入正确的寄件电话，支持座机和手机", AppMessage.MSG0000);
                this.PhoneEdit.Focus();
                return false;
            }

            //寄件区域验证
            if (this.SenderAreaLookUp.Text.Trim().Length == 0)
            {
                ShowMessageBox("寄件区域不能为空", AppMessage.MSG0000);
                this.SenderAreaLookUp.Focus();
                return false;
            }
            // The sender area must split on '-' into exactly three parts, for example "A-B-C";
            // "A-B" or "A-B-C-D" is rejected.
            string[] addressSj = this.SenderAreaLookUp.Text.Split('-');
            if (addressSj.Length != 3)
            {
                DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.SenderAreaLookUp, null, "寄件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                this.SenderAreaLookUp.Focus();
                return false;
            }
            // When ConfigKey is set, its first '-' part must equal the sender area's first part,
            // which keeps the sender province fixed to the current outlet's province.
            if (!string.IsNullOrEmpty(ConfigKey))
            {
                string[] configArea = ConfigKey.Split('-');
                if (addressSj[0] != configArea[0])
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.SenderAreaLookUp, null, "寄件区域省份必须是当前网点所在省份（" + configArea[0] + "），请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.SenderAreaLookUp.Focus();
                    return false;
                }
            }

            //寄件人街道地址验证
            if (this.AddressEdit.Text.Trim().Length < 3)
            {
                // Only the lower bound of three characters after trimming is enforced at this
                // point.
                ShowMessageBox("请填写寄件人街道地址，最少3个字，最多不能超过50个字，不能全部为数字或字母", AppMessage.MSG0000);
                this.AddressEdit.Focus();
                return false;
            }
            // The address is rejected if any of the three numeric helpers accepts the whole
            // trimmed text.
            if (IsNumericValue(this.AddressEdit.Text.Trim()) || IsIntegerText(this.AddressEdit.Text.Trim()) || IsDoubleValue(this.AddressEdit.Text.Trim()))
            {
                ShowMessageBox("寄件人街道地址不能全部为数字", AppMessage.MSG0000);
                this.AddressEdit.Focus();
                return false;
            }
            // The pattern covers only ASCII letters from start to end, so an address mixing
            // letters with digits or other characters passes; the same Regex object is reused for
            // the receiver address.
            Regex re1 = new Regex("^[a-zA-Z]+$");
            if (re1.IsMatch(this.AddressEdit.Text.Trim()))
            {
                ShowMessageBox("寄件人街道地址不能全部为字母", AppMessage.MSG0000);
                this.AddressEdit.Focus();
                return false;
            }

            //收件人验证
            if (this.ConsigneeNameEdit.Text.Trim().Length == 0)
            {
                ShowMessageBox("收件人不能为空", AppMessage.MSG0000);
                this.ConsigneeNameEdit.Focus();
                return false;
            }
            // The receiver name follows the same rules as the sender name: it must not be empty
            // after trimming and must not contain '*'.
            if (this.ConsigneeNameEdit.Text.Trim().Contains("*"))
            {
                ShowMessageBox("收件人不可以包含特殊字符（*）号", AppMessage.MSG0000);
                this.ConsigneeNameEdit.Focus();
                return false;
            }

            //收件区域验证
            if (this.ReceiverAreaLookUp.Text.Trim().Length == 0)
            {
                ShowMessageBox("收件区域不能为空", AppMessage.MSG0000);
                this.ReceiverAreaLookUp.Focus();
                return false;
            }

            //收件电话验证
            string[] receiverPhoneRules = this.ReceivePhoneEdit.Tag.ToString().Split('~');
            // The receiver phone uses its own editor's Tag with the same '~'-separated,
            // landline-then-mobile layout as the sender phone.
            string receiverPhone = this.ReceivePhoneEdit.Text.Trim();
            if (receiverPhone.Length == 0)
            {
                ShowMessageBox("请填写收件电话", AppMessage.MSG0000);
                this.ReceivePhoneEdit.Focus();
                return false;
            }
            bool isReceiverTel = Regex.IsMatch(receiverPhone, receiverPhoneRules[0]);
            bool isReceiverMobile = Regex.IsMatch(receiverPhone, receiverPhoneRules[1]);
            if (!isReceiverTel && !isReceiverMobile)
            {
                ShowMessageBox("请输入正确的收件电话，支持座机和手机", AppMessage.MSG0000);
                this.ReceivePhoneEdit.Focus();
                return false;
            }

            //收件人街道地址验证
            if (this.ReceiverAddressEdit.Text.Trim().Length < 3)
            {
                ShowMessageBox("请填写收件人街道地址，最少3个字，最多不能超过50个字，不能全部为数字或字母", AppMessage.MSG0000);
                this.ReceiverAddressEdit.Focus();
                return false;
            }
            if (IsNumericValue(this.ReceiverAddressEdit.Text.Trim()) || IsIntegerText(this.ReceiverAddressEdit.Text.Trim()) || IsDoubleValue(this.ReceiverAddressEdit.Text.Trim()))
            {
                ShowMessageBox("收件人街道地址不能全部为数字", AppMessage.MSG0000);
                this.ReceiverAddressEdit.Focus();
                return false;
            }
            if (re1.IsMatch(this.ReceiverAddressEdit.Text.Trim()))
            {
                ShowMessageBox("收件人街道地址不能全部为字母", AppMessage.MSG0000);
                this.ReceiverAddressEdit.Focus();
                return false;
            }

            //物品类型不能为空
            if (this.goodsTypeCombo.Text.Trim().Length == 0)
            {
                ShowMessageBox("物品类型不能为空", AppMessage.MSG0000);
                this.goodsTypeCombo.Focus();
                return false;
            }

            // The destination text is split on '-' and indexes 0 to 2 are read directly, so it
            // must contain at least three parts; only emptiness was checked above.
            string billCode = this.billNoEdit.Text.Trim();
            string[] addressSd = this.ReceiverAreaLookUp.Text.Split('-');
            if (addressSd.Length < 3)
            {
                DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.ReceiverAreaLookUp, null, "收件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                this.ReceiverAreaLookUp.Focus();
                return false;
            }
            // GetToPaymentDate receives the destination province, city and district, and runs
            // before any amount checks.
            GetToPaymentDate(addressSd[0], addressSd[1], addressSd[2]);

            //电子面单到付和代收金额验证
            if (IsElectronicBill(billCode) || IsDangDangBill(billCode))
            {
                this.collectOnDeliveryEdit.Enabled = true;
                this.paymentAmountEdit.Enabled = true;
                double toPaymentValue = 0d;
                double.TryParse(this.paymentAmountEdit.Text.Trim(), out toPaymentValue);
                double goodsPaymentValue = 0d;
                double.TryParse(this.collectOnDeliveryEdit.Text.Trim(), out goodsPaymentValue);
                // Both amounts at zero skip all limit checks. Otherwise only one of them may be
                // positive.
                if (toPaymentValue != 0d || goodsPaymentValue != 0d)
                {
                    if (toPaymentValue > 0d && goodsPaymentValue > 0d)
                    {
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.paymentAmountEdit, null, "电子面单到付和代收金额只能录入一个，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                        this.paymentAmountEdit.Focus();
                        this.paymentAmountEdit.SelectAll();
                        return false;
                    }
                    // For example, a pay-on-arrival amount of 6000 or -1 with no collection amount
                    // fails here, while 5000 passes.
                    if ((toPaymentValue < 0d || toPaymentValue > 5000d) && goodsPaymentValue == 0d)
                    {
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.paymentAmountEdit, null, "电子面单到付金额只能录入0-5000元，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                        this.paymentAmountEdit.Focus();
                        this.paymentAmountEdit.SelectAll();
                        return false;
                    }
                    // A collection amount alone must lie within the BillAppMessage electronic-bill
                    // minimum and maximum, both inclusive.
                    if (toPaymentValue == 0d && goodsPaymentValue > 0d
                        && (goodsPaymentValue < DRARELOR.WayBill.Utilities.BillAppMessage.MinElectricBillGoodsPayment || goodsPaymentValue > DRARELOR.WayBill.Utilities.BillAppMessage.MaxElectricBillGoodsPayment))
                    {
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.collectOnDeliveryEdit, null, string.Format("电子面单代收金额只能录入{0}-{1}元，请重新填写", DRARELOR.WayBill.Utilities.BillAppMessage.MinElectricBillGoodsPayment, DRARELOR.WayBill.Utilities.BillAppMessage.MaxElectricBillGoodsPayment), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                        this.collectOnDeliveryEdit.Focus();
                        this.collectOnDeliveryEdit.SelectAll();
                        return false;
                    }
                }
            }

            //代收面单验证
            if (IsGoodsPayment(billCode))
            {
                // A cash-on-delivery bill may not carry a pay-on-arrival amount, so that editor is
                // disabled and cleared before its own amount is checked.
                this.collectOnDeliveryEdit.Enabled = true;
                this.paymentAmountEdit.Enabled = false;
                this.paymentAmountEdit.Text = string.Empty;
                if (string.IsNullOrEmpty(this.collectOnDeliveryEdit.Text.Trim()))
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.collectOnDeliveryEdit, null, "代收面单必须填写代收金额，请正确填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.collectOnDeliveryEdit.Text = string.Empty;
                    this.collectOnDeliveryEdit.Focus();
                    this.collectOnDeliveryEdit.SelectAll();
                    return false;
                }
                // Trimmed text that is not a number, or any value below 1, rejects the amount and
                // clears the editor.
                double collectValue;
                if (!double.TryParse(this.collectOnDeliveryEdit.Text.Trim(), out collectValue) || collectValue < 1d)
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.collectOnDeliveryEdit, null, "代收面单代收金额不能小于1，请重新输入", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.collectOnDeliveryEdit.Text = string.Empty;
                    this.collectOnDeliveryEdit.Focus();
                    this.collectOnDeliveryEdit.SelectAll();
                    return false;
                }
                double collectMoney = 0d;
                if (double.TryParse(this.collectOnDeliveryEdit.Text.Trim(), out collectMoney))
                {
                    if (collectMoney == 0d)
                    {
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.collectOnDeliveryEdit, null, "代收面单代收金额必填，且不能为0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                        this.collectOnDeliveryEdit.Text = string.Empty;
                        this.collectOnDeliveryEdit.Focus();
                        this.collectOnDeliveryEdit.SelectAll();
                        return false;
                    }
                    this.collectOnDeliveryEdit.Tag = 10000;
                    // The upper bound applied here is BillAppMessage.MaxElectricBillGoodsPayment.
                    // An amount equal to it passes and anything above fails.
                    int intMax = DRARELOR.WayBill.Utilities.BillAppMessage.MaxElectricBillGoodsPayment;
                    if (collectMoney > intMax)
                    {
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.collectOnDeliveryEdit, null, string.Format("代收货款输入有误，必须小于等于{0}", intMax), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                        this.collectOnDeliveryEdit.Focus();
                        this.collectOnDeliveryEdit.SelectAll();
                        return false;
                    }
                }
            }
            else if (!(IsElectronicBill(billCode) && IsElectronicBillInternal(billCode)) && !IsDangDangBill(billCode))
            {
                // Bills that are neither cash-on-delivery, nor electronic and internal, nor
                // DangDang lose any collection amount. Bills in those exempt groups keep the
                // amount that was validated above.
                this.collectOnDeliveryEdit.Text = string.Empty;
            }

            //到付面单验证
            if (IsToPaymentBill(billCode))
            {
                // A pay-on-arrival bill mirrors the cash-on-delivery case: the collection editor
                // is disabled and cleared, and a pay-on-arrival amount is required.
                this.paymentAmountEdit.Enabled = true;
                this.collectOnDeliveryEdit.Enabled = false;
                this.collectOnDeliveryEdit.Text = string.Empty;
                if (string.IsNullOrEmpty(this.paymentAmountEdit.Text.Trim()))
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.paymentAmountEdit, null, "到付面单到付款必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.paymentAmountEdit.Focus();
                    this.paymentAmountEdit.SelectAll();
                    return false;
                }
                int maxToPayment = 0;
                // The limit is written to Tag and then read back, so maxToPayment is always 5000
                // at this point.
                this.paymentAmountEdit.Tag = 5000;
                int.TryParse(this.paymentAmountEdit.Tag.ToString(), out maxToPayment);
                double toPaymentMoney = 0d;
                if (double.TryParse(this.paymentAmountEdit.Text.Trim(), out toPaymentMoney))
                {
                    if (toPaymentMoney == 0d)
                    {
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.paymentAmountEdit, null, "到付面单到付款必填，且不能为0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                        this.paymentAmountEdit.Focus();
                        this.paymentAmountEdit.SelectAll();
                        return false;
                    }
                    // For example, 5000 passes and 5000.01 or -1 fails. The test is strictly
                    // greater than, so the limit itself is allowed.
                    if (toPaymentMoney < 0d || toPaymentMoney > maxToPayment)
                    {
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.paymentAmountEdit, null, string.Format("到付款输入有误，必须大于0，小于等于{0}", maxToPayment), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                        this.paymentAmountEdit.Focus();
                        this.paymentAmountEdit.SelectAll();
                        return false;
                    }
                }
            }
            else if (!(IsElectronicBill(billCode) && IsElectronicBillInternal(billCode)) && !IsDangDangBill(billCode))
            {
                // This uses the same exemption as the collection amount: only
                // electronic-and-internal or DangDang bills keep a pay-on-arrival amount when the
                // bill is not a pay-on-arrival type.
                this.paymentAmountEdit.Text = string.Empty;
            }

            //回单号验证
            if (!string.IsNullOrEmpty(this.returnBillCodeEdit.Text.Trim()) && !IsReturnBill(this.returnBillCodeEdit.Text.Trim()))
            {
                // The return slip number is optional and is checked with IsReturnBill only when it
                // is non-empty. The tooltip lists the accepted formats and stays for three
                // seconds, longer than the others.
                DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.returnBillCodeEdit, null,
                    "回单号填写有误！" + Environment.NewLine + "1.2013开头后面八位数字" + Environment.NewLine + "2.90开头后面七位数字" + Environment.NewLine + "3.80开头后面六位数字",
                    ToolTipLocation.BottomLeft, ToolTipType.Standard, 3000);
                this.returnBillCodeEdit.Focus();
                this.returnBillCodeEdit.SelectAll();
                return false;
            }

            //保价单号验证
            decimal maxDeclaredValue = decimal.Zero;
            // IsStoreBillCode both decides whether this is an insured bill and returns that bill's
            // maximum insured value through the ref argument.
            if (DRARELOR.WayBill.Utilities.CommonValidate.IsStoreBillCode(this.billNoEdit.Text.Trim(), ref maxDeclaredValue))
            {
                this.declaredValueEdit.Enabled = true;
                if (string.IsNullOrEmpty(this.feeWeightEdit.Text.Trim()))
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.feeWeightEdit, null, "保价单号重量必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.feeWeightEdit.Focus();
                    return false;
                }
                decimal weight = decimal.Zero;
                // A weight that does not parse, or parses as exactly zero, is rejected here.
                if (!decimal.TryParse(this.feeWeightEdit.Text.Trim(), out weight) || weight == decimal.Zero)
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.feeWeightEdit, null, "保价单号重量必填，不能等于0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.feeWeightEdit.Focus();
                    return false;
                }
                decimal declaredValue = decimal.Zero;
                // The insured value must parse as a decimal, must not be zero, and must not exceed
                // the maximum returned above.
                if (!decimal.TryParse(this.declaredValueEdit.Text.Trim(), out declaredValue))
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.declaredValueEdit, null, "保价面单金额必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.declaredValueEdit.Focus();
                    return false;
                }
                if (declaredValue == decimal.Zero)
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.declaredValueEdit, null, "保价单号保价金额必填，不能等于0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.declaredValueEdit.Focus();
                    return false;
                }
                // For example, with a maximum of 2000 an entry of 2500 fails and the maximum is
                // stored in the editor's Tag, while 2000 passes.
                if (declaredValue > maxDeclaredValue)
                {
                    this.declaredValueEdit.Tag = maxDeclaredValue;
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.declaredValueEdit, null, string.Format("当前保价单号最大保价金额是{0}元，请重新填写", maxDeclaredValue), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.declaredValueEdit.Focus();
                    return false;
                }
            }
            else
            {
                // Bills that are not insured have any insured value cleared, so a stale amount is
                // not saved with them.
                this.declaredValueEdit.Text = string.Empty;
            }

            //当前收件区域是否允许录入代收货款
            decimal goodsPayment = string.IsNullOrEmpty(this.collectOnDeliveryEdit.Text.Trim().Replace("_", string.Empty))
                ? decimal.Zero
                : ConvertToDecimal(this.collectOnDeliveryEdit.Text.Trim().Replace("_", string.Empty));
            // Underscores are removed from the collection text before conversion, and an empty
            // result counts as zero, so the area restriction applies only to a positive collection
            // amount.
            if (goodsPayment > decimal.Zero)
            {
                // FilterGoodsPaymentAreas gets the destination editor's data source as a DataTable
                // together with the displayed text. A flag containing '1' bars cash collection for
                // that area, while a null flag allows it.
                string areaFlag = (string)FilterGoodsPaymentAreas(this.ReceiverAreaLookUp.Properties.DataSource as DataTable, this.ReceiverAreaLookUp.Text);
                if (areaFlag != null && areaFlag.Contains("1"))
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(this.collectOnDeliveryEdit, null, string.Format("当前收件区域不允许录入代收货款"), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    this.collectOnDeliveryEdit.Focus();
                    this.collectOnDeliveryEdit.SelectAll();
                    return false;
                }
            }

            // Reached only when every earlier check has passed, and the editor changes made along
            // the way remain on the form.
            return true;
        }
    }
}
