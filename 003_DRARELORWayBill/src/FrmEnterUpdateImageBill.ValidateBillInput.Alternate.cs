/*
 * Checks the waybill entry form before it is saved, going field by field in a fixed order and
 * stopping at the first failure. Each failed check shows a message box or a tooltip on the editor
 * at fault, usually moves focus there, and returns false. True is returned only when every check
 * has passed. Several checks also write back to the form: they refill the send date, clear amount
 * fields, and enable or disable the payment editors, so calling this changes the form even when it
 * fails. Classification helpers such as IsElectronicBillCode, IsCodBillCode, IsToPayBillCode and
 * CommonValidate.IsStoreBillCode decide which amount rules apply to the trimmed bill code.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Business;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单录入修改界面
    /// </summary>
    public partial class FrmEnterUpdateImageBill : BaseForm
    {

        #region 验证录入信息
        /// <summary>
        /// 验证录入的运单信息
        /// </summary>
        private bool Validate()
        {
            #region 判断运单号
            // The duplicate check runs first, so a code already on the server fails before any
            // other field is looked at.
            if (IsBillCodeExists(billCodeEdit.Text.Trim()))
            {
                XtraMessageBox.Show("服务器已经存在此运单号码", DotNet.Utilities.AppMessage.MSG0000);
                return false;
            }
            // signInfo is passed by ref so IsSignBill can fill it, but only the boolean result is
            // used here: a signed bill blocks entry.
            string signInfo = null;
            if (SignBill.IsSignBill(billCodeEdit.Text.Trim(), ref signInfo))
            {
                TooltipHelper.ShowTip(billCodeEdit, null, "该运单已被签收，无法录单");
                return false;
            }
            #endregion

            #region 验证寄件日期
            if (sendDateEdit.Text.Length == 0)
            {
                XtraMessageBox.Show("请输入寄件日期", DotNet.Utilities.AppMessage.MSG0000);
                // On an empty date the editor is refilled with today's date in
                // BaseSystemInfo.DateFormat, so a second attempt passes this step. This attempt
                // still returns false.
                sendDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                return false;
            }
            DateTime dt;
            // The date text is parsed with the current culture's rules. Text that does not parse
            // is replaced with today's date in the same way as an empty field.
            if (!DateTime.TryParse(sendDateEdit.Text.Trim(), out dt))
            {
                XtraMessageBox.Show("寄件日期无效，请正确填写", DotNet.Utilities.AppMessage.MSG0000);
                sendDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                return false;
            }
            // TimeSpan.Days counts whole days and drops the rest. A date 7 days and 23 hours ago
            // gives 7 and passes, and 8 full days fails. A future date gives a negative value and
            // also passes.
            TimeSpan ts = DateTime.Now - dt;
            if (ts.Days > 7)
            {
                XtraMessageBox.Show("寄件日期必须为七天之内，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                return false;
            }
            #endregion

            #region 判断寄件人
            // Whitespace-only text counts as empty. The '*' test below runs on the trimmed text.
            if (string.IsNullOrWhiteSpace(VolumeEdit.Text))
            {
                XtraMessageBox.Show("寄件人不能为空", DotNet.Utilities.AppMessage.MSG0000);
                VolumeEdit.Focus();
                return false;
            }
            if (VolumeEdit.Text.Trim().Contains("*"))
            {
                XtraMessageBox.Show("寄件人不可以包含特殊字符（*）号", DotNet.Utilities.AppMessage.MSG0000);
                VolumeEdit.Focus();
                return false;
            }
            #endregion

            #region 验证发件人电话
            // The editor's Tag must hold two regex patterns joined by '~'. The number is accepted
            // when either pattern matches. Regex.IsMatch looks for a match anywhere in the text,
            // so only anchored patterns constrain the whole number.
            string[] sSendTelArry = ContactPhoneEdit.Tag.ToString().Split('~');//支持电话或者手机
            string sSendTel = ContactPhoneEdit.Text.Trim();
            if (sSendTel.Length == 0)
            {
                XtraMessageBox.Show("请填写寄件电话", DotNet.Utilities.AppMessage.MSG0000);
                ContactPhoneEdit.Focus();
                return false;
            }
            // Both patterns are evaluated even when the first already matches.
            bool bSendTelTest = Regex.IsMatch(sSendTel, sSendTelArry[0]);
            bool bSendTelTest2 = Regex.IsMatch(sSendTel, sSendTelArry[1]);
            if (!bSendTelTest && !bSendTelTest2)
            {
                XtraMessageBox.Show("请输入正确的寄件电话，支持座机和手机", DotNet.Utilities.AppMessage.MSG0000);
                ContactPhoneEdit.Focus();
                return false;
            }
            #endregion

            #region 验证寄件区域
            if (CarrierLookUp.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show("寄件区域不能为空", DotNet.Utilities.AppMessage.MSG0000);
                CarrierLookUp.Focus();
                return false;
            }
            // The untrimmed text is split on '-'. "A-B-C" yields three parts and passes, while
            // "A-B" or "A-B-C-D" fail. "A--C" still yields three parts, one of them empty, and
            // passes.
            string[] arrSendArea = CarrierLookUp.Text.Split('-');
            if (arrSendArea.Length != 3)
            {
                TooltipHelper.ShowTip(CarrierLookUp, null, "寄件区域数据格式（省份-城市-区县）不正确");
                CarrierLookUp.Focus();
                return false;
            }
            // Only the province part is compared with defaultRegionText, as an exact ordinal
            // string match. When defaultRegionText is null or empty, any province is accepted.
            if (!string.IsNullOrEmpty(defaultRegionText))
            {
                string[] arrDefaultArea = defaultRegionText.Split('-');
                if (arrSendArea[0] != arrDefaultArea[0])
                {
                    TooltipHelper.ShowTip(CarrierLookUp, null, "寄件区域省份必须是当前网点所在省份（" + arrDefaultArea[0] + "），请重新填写");
                    CarrierLookUp.Focus();
                    return false;
                }
            }
            #endregion

            #region 验证寄件人街道地址
            // The street address is the trimmed text of WeightEdit. Length counts characters, so
            // "ab" fails and "abc" passes this step.
            string strSendAddr = WeightEdit.Text.Trim();

            if (strSendAddr.Length < 3)
            {
                XtraMessageBox.Show("请填写寄件人街道地址，最少3个字，最多不能超过50个字，不能全部为数字或字母", DotNet.Utilities.AppMessage.MSG0000);
                WeightEdit.Focus();
                return false;
            }
            // Any of the three numeric helpers returning true rejects the address.
            if (IsInteger(strSendAddr) || IsNumeric(strSendAddr) || IsDouble(strSendAddr))
            {
                XtraMessageBox.Show("寄件人街道地址不能全部为数字", DotNet.Utilities.AppMessage.MSG0000);
                WeightEdit.Focus();
                return false;
            }
            // The pattern is anchored and covers ASCII letters only. "abc" is rejected, but "abc1"
            // or text with Chinese characters passes. The same Regex instance is reused for the
            // recipient address below.
            var regexAdd = new Regex(@"^[a-zA-Z]+$");
            if (regexAdd.IsMatch(strSendAddr))
            {
                XtraMessageBox.Show("寄件人街道地址不能全部为字母", DotNet.Utilities.AppMessage.MSG0000);
                WeightEdit.Focus();
                return false;
            }
            #endregion

            #region 判断收件人
            // BillCodeEdit is a different control from billCodeEdit, which holds the bill code,
            // because C# names are case sensitive. The messages here refer to the recipient.
            if (string.IsNullOrWhiteSpace(BillCodeEdit.Text))
            {
                XtraMessageBox.Show("收件人不能为空", DotNet.Utilities.AppMessage.MSG0000);
                BillCodeEdit.Focus();
                return false;
            }
            if (BillCodeEdit.Text.Trim().Contains("*"))
            {
                XtraMessageBox.Show("收件人不可以包含特殊字符（*）号", DotNet.Utilities.AppMessage.MSG0000);
                BillCodeEdit.Focus();
                return false;
            }
            #endregion

            #region 验证收件区域
            // The receiving area is only checked for emptiness here. Its parts are split and
            // passed to CheckReceiveArea further down.
            if (ServiceTypeLookUp.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show("收件区域不能为空", DotNet.Utilities.AppMessage.MSG0000);
                ServiceTypeLookUp.Focus();
                return false;
            }
            #endregion

            #region 验证收件人电话
            // The same two-pattern '~' Tag rule as the sender phone applies to the recipient
            // phone.
            string[] sReceTelArry = TxtReceTel.Tag.ToString().Split('~');//支持电话或者手机
            string sReceTel = TxtReceTel.Text.Trim();
            if (sReceTel.Length == 0)
            {
                XtraMessageBox.Show("请填写收件电话", DotNet.Utilities.AppMessage.MSG0000);
                TxtReceTel.Focus();
                return false;
            }
            bool bReceTelTest = Regex.IsMatch(sReceTel, sReceTelArry[0]);
            bool bReceTelTest2 = Regex.IsMatch(sReceTel, sReceTelArry[1]);
            if (!bReceTelTest && !bReceTelTest2)
            {
                XtraMessageBox.Show("请输入正确的收件电话，支持座机和手机", DotNet.Utilities.AppMessage.MSG0000);
                TxtReceTel.Focus();
                return false;
            }
            #endregion

            #region 验证收件人街道地址
            // The sender address rules are repeated for the recipient address read from
            // PieceCountEdit: at least 3 characters, not numeric, and not all ASCII letters.
            string strReceAddr = PieceCountEdit.Text.Trim();

            if (strReceAddr.Length < 3)
            {
                XtraMessageBox.Show("请填写收件人街道地址，最少3个字，最多不能超过50个字，不能全部为数字或字母", DotNet.Utilities.AppMessage.MSG0000);
                PieceCountEdit.Focus();
                return false;
            }
            if (IsInteger(strReceAddr) || IsNumeric(strReceAddr) || IsDouble(strReceAddr))
            {
                XtraMessageBox.Show("收件人街道地址不能全部为数字", DotNet.Utilities.AppMessage.MSG0000);
                PieceCountEdit.Focus();
                return false;
            }
            if (regexAdd.IsMatch(strReceAddr))
            {
                XtraMessageBox.Show("收件人街道地址不能全部为字母", DotNet.Utilities.AppMessage.MSG0000);
                PieceCountEdit.Focus();
                return false;
            }
            #endregion

            #region 验证物品类型
            // Whitespace-only text counts as empty.
            if (string.IsNullOrWhiteSpace(GoodsTypeCombo.Text))
            {
                XtraMessageBox.Show("物品类型不能为空", DotNet.Utilities.AppMessage.MSG0000);
                GoodsTypeCombo.Focus();
                return false;
            }
            #endregion

            // The bill code is trimmed once and reused for every classification call that follows.
            string billCode = billCodeEdit.Text.Trim();
            // No 3-part format check is made on the receiving area, unlike the sending area. Text
            // with fewer than two '-' skips the area check. The result of CheckReceiveArea
            // is ignored, so it cannot block the save.
            string[] arrReceArea = ServiceTypeLookUp.Text.Split('-');
            if (arrReceArea.Length >= 3) CheckReceiveArea(arrReceArea[0], arrReceArea[1], arrReceArea[2]);

            #region 验证代收货款、到付款（只能录入一个且到付款不能大于5000元）
            // For electronic codes both amount editors are enabled. TryParse sets the value to 0
            // on failure, so text that does not parse counts as no amount.
            if (IsElectronicBillCode(billCode) || IsOtherElectronicBillCode(billCode))
            {
                goodsPaymentEdit.Enabled = true;
                CodAmountEdit.Enabled = true;
                //获取到付款
                double dbConvPayment = 0;
                double.TryParse(CodAmountEdit.Text.Trim(), out dbConvPayment);
                double paymentDouble = 0;
                double.TryParse(goodsPaymentEdit.Text.Trim(), out paymentDouble);
                // When both amounts are 0, the whole block is skipped, so an electronic bill may
                // carry no amount at all.
                if (dbConvPayment != 0 || paymentDouble != 0)
                {
                    // For example, 100 pay-on-arrival together with 50 collection fails, because
                    // only one of the two may be entered.
                    if (dbConvPayment > 0 && paymentDouble > 0)
                    {
                        TooltipHelper.ShowTip(CodAmountEdit, null, "电子面单到付和代收金额只能录入一个，请重新填写");
                        CodAmountEdit.Focus();
                        CodAmountEdit.SelectAll();
                        return false;
                    }
                    // With no collection amount, pay-on-arrival must lie within 0-5000, so 5000
                    // passes and 5000.01 or a negative amount fails.
                    if (paymentDouble == 0 && (dbConvPayment < 0 || dbConvPayment > 5000))
                    {
                        TooltipHelper.ShowTip(CodAmountEdit, null, "电子面单到付金额只能录入0-5000元，请重新填写");
                        CodAmountEdit.Focus();
                        CodAmountEdit.SelectAll();
                        return false;
                    }
                    // The collection range comes from BillAppMessage. Both bounds are inclusive,
                    // since only values strictly outside them fail.
                    if (dbConvPayment == 0 && paymentDouble > 0
                        && (paymentDouble < BillAppMessage.MinElectricBillGoodsPayment || paymentDouble > BillAppMessage.MaxElectricBillGoodsPayment))
                    {
                        TooltipHelper.ShowTip(goodsPaymentEdit, null, string.Format("电子面单代收金额只能录入{0}-{1}元，请重新填写", BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment));
                        goodsPaymentEdit.Focus();
                        goodsPaymentEdit.SelectAll();
                        return false;
                    }
                }
            }
            #endregion

            #region 是否填写代收货款
            // On a COD code the collection editor is enabled, and the pay-on-arrival editor is
            // disabled and cleared, so a COD bill never keeps a pay-on-arrival amount.
            if (IsCodBillCode(billCode))
            {
                goodsPaymentEdit.Enabled = true;
                CodAmountEdit.Enabled = false;
                CodAmountEdit.Text = string.Empty;
                if (string.IsNullOrEmpty(goodsPaymentEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(goodsPaymentEdit, null, "代收面单必须填写代收金额，请正确填写");
                    goodsPaymentEdit.Text = string.Empty;
                    goodsPaymentEdit.Focus();
                    goodsPaymentEdit.SelectAll();
                    return false;
                }
                double codPayment = 0;
                // Text that does not parse, or a value below 1, fails and clears the field. For
                // example, 0.5 fails and 1 passes.
                if (!double.TryParse(goodsPaymentEdit.Text.Trim(), out codPayment) || codPayment < 1)
                {
                    TooltipHelper.ShowTip(goodsPaymentEdit, null, "代收面单代收金额不能小于1，请重新输入");
                    goodsPaymentEdit.Text = string.Empty;
                    goodsPaymentEdit.Focus();
                    goodsPaymentEdit.SelectAll();
                    return false;
                }
                double dPayMent = 0;
                if (double.TryParse(goodsPaymentEdit.Text.Trim(), out dPayMent))
                {
                    if (dPayMent == 0)
                    {
                        TooltipHelper.ShowTip(goodsPaymentEdit, null, "代收面单代收金额必填，且不能为0");
                        goodsPaymentEdit.Text = string.Empty;
                        goodsPaymentEdit.Focus();
                        goodsPaymentEdit.SelectAll();
                        return false;
                    }
                    #region 代收费用最大值判断限制
                    goodsPaymentEdit.Tag = 10000;
                    // The upper bound is BillAppMessage.MaxElectricBillGoodsPayment, the same
                    // ceiling used for electronic bills. A value equal to it passes.
                    int money = BillAppMessage.MaxElectricBillGoodsPayment;
                    if (dPayMent > money)
                    {
                        TooltipHelper.ShowTip(goodsPaymentEdit, null, string.Format("代收货款输入有误，必须小于等于{0}", money));
                        goodsPaymentEdit.Focus();
                        goodsPaymentEdit.SelectAll();
                        return false;
                    }
                    #endregion
                }
            }
            else if (!(IsElectronicBillCode(billCode) && IsKeepPaymentBillCode(billCode)) && !IsOtherElectronicBillCode(billCode))
            {
                // The collection amount is cleared for codes that are not COD, not electronic with
                // keep-payment, and not other electronic. This way a stale amount is not saved
                // with such a bill.
                goodsPaymentEdit.Text = string.Empty;
            }
            #endregion

            #region 验证到付面单到付款不能为空
            // A to-pay code mirrors the COD case: pay-on-arrival is enabled and required, and the
            // collection editor is disabled and cleared.
            if (IsToPayBillCode(billCode))
            {
                CodAmountEdit.Enabled = true;
                goodsPaymentEdit.Enabled = false;
                goodsPaymentEdit.Text = string.Empty;
                if (string.IsNullOrEmpty(CodAmountEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(CodAmountEdit, null, "到付面单到付款必填");
                    CodAmountEdit.Focus();
                    CodAmountEdit.SelectAll();
                    return false;
                }
                int maxConvPayment = 0;
                // The Tag is set to 5000 just before it is parsed, so maxConvPayment is 5000 on
                // this path.
                CodAmountEdit.Tag = 5000;
                if (int.TryParse(CodAmountEdit.Tag.ToString(), out maxConvPayment))
                {
                    double ConvPayment = 0;
                    if (double.TryParse(CodAmountEdit.Text.Trim(), out ConvPayment))
                    {
                        if (ConvPayment == 0)
                        {
                            TooltipHelper.ShowTip(CodAmountEdit, null, "到付面单到付款必填，且不能为0");
                            CodAmountEdit.Focus();
                            CodAmountEdit.SelectAll();
                            return false;
                        }
                        // Negative amounts and values above the ceiling fail here, for example
                        // -1 or 5000.5.
                        if (ConvPayment < 0 || ConvPayment > maxConvPayment)
                        {
                            TooltipHelper.ShowTip(CodAmountEdit, null, string.Format("到付款输入有误，必须大于0，小于等于{0}", maxConvPayment));
                            CodAmountEdit.Focus();
                            CodAmountEdit.SelectAll();
                            return false;
                        }
                    }
                }
                else
                {
                    double dbPaymentConv = 0;
                    // This check applies the fixed 5000 ceiling only when the text parses as a
                    // number.
                    if (double.TryParse(CodAmountEdit.Text.Trim(), out dbPaymentConv) && dbPaymentConv > 5000)
                    {
                        TooltipHelper.ShowTip(CodAmountEdit, null, string.Format("到付款输入有误，必须大于0，小于等于{0}", 5000));
                        CodAmountEdit.Focus();
                        CodAmountEdit.SelectAll();
                        return false;
                    }
                }
            }
            else if (!(IsElectronicBillCode(billCode) && IsKeepPaymentBillCode(billCode)) && !IsOtherElectronicBillCode(billCode))
            {
                // The pay-on-arrival amount is cleared for codes outside the to-pay, electronic
                // keep-payment and other-electronic groups, mirroring the collection clearing
                // above.
                CodAmountEdit.Text = string.Empty;
            }
            #endregion

            #region 验证回单号
            // The receipt code is optional: an empty value skips the check, and any other value
            // must satisfy IsValidReceiptCode. The tooltip lists the accepted forms.
            string receiptCode = RemarkEdit.Text.Trim();
            if (!string.IsNullOrEmpty(receiptCode) && !IsValidReceiptCode(receiptCode))
            {
                TooltipHelper.ShowTip(RemarkEdit, null,
                    string.Concat("回单号填写有误！", Environment.NewLine, "1.2013开头后面八位数字", Environment.NewLine, "2.90开头后面七位数字", Environment.NewLine, "3.80开头后面六位数字"),
                    ToolTipLocation.BottomLeft, ToolTipType.Standard, 3000, true, ToolTipIconType.None, null, 0);
                RemarkEdit.Focus();
                RemarkEdit.SelectAll();
                return false;
            }
            #endregion

            #region 重量和保价金额要么有，要么没有
            decimal maxInsured = 0;
            // IsStoreBillCode reports whether the code is an insured code and returns that code's
            // insured ceiling through maxInsured. The ceiling is only used when the call returns
            // true.
            if (CommonValidate.IsStoreBillCode(billCodeEdit.Text.Trim(), ref maxInsured))
            {
                storePriceEdit.Enabled = true;
                // On insured codes the trimmed FreightEdit text is required. An empty value fails
                // before parsing is tried.
                if (string.IsNullOrEmpty(FreightEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(FreightEdit, null, "保价单号重量必填");
                    FreightEdit.Focus();
                    return false;
                }
                decimal weight = 0;
                // A weight that cannot be parsed, or that parses to exactly 0, is rejected.
                if (!decimal.TryParse(FreightEdit.Text.Trim(), out weight) || weight == 0)
                {
                    TooltipHelper.ShowTip(FreightEdit, null, "保价单号重量必填，不能等于0");
                    FreightEdit.Focus();
                    return false;
                }
                //验证保价金额
                decimal insuredvalue = 0;
                // Text that does not parse, including an empty field, fails with the "required"
                // tip.
                if (!decimal.TryParse(storePriceEdit.Text.Trim(), out insuredvalue))
                {
                    TooltipHelper.ShowTip(storePriceEdit, null, "保价面单金额必填");
                    storePriceEdit.Focus();
                    return false;
                }
                if (insuredvalue == 0)
                {
                    TooltipHelper.ShowTip(storePriceEdit, null, "保价单号保价金额必填，不能等于0");
                    storePriceEdit.Focus();
                    return false;
                }
                //判断最大保价金额
                if (insuredvalue > maxInsured)
                {
                    // The ceiling is stored in the editor's Tag only when it is exceeded. For
                    // example, with a ceiling of 2000, 2000 passes and 2000.01 fails.
                    storePriceEdit.Tag = maxInsured;
                    TooltipHelper.ShowTip(storePriceEdit, null, string.Format("当前保价单号最大保价金额是{0}元，请重新填写", maxInsured));
                    storePriceEdit.Focus();
                    return false;
                }
            }
            else
            {
                // For codes that are not insured, the insured value is cleared. The editor's
                // Enabled state is left as it was.
                storePriceEdit.Text = string.Empty;
            }
            #endregion

            #region 收件区域是否允许代收货款
            // Underscores are stripped first, likely left over from a mask editor's placeholders.
            // Text that is still non-numeric counts as zero.
            string goodsPayment = goodsPaymentEdit.Text.Trim().Replace("_", string.Empty);
            decimal payMoney = decimal.Zero;
            decimal.TryParse(goodsPayment, out payMoney);
            if (payMoney > decimal.Zero)
            {
                // GetAreaCodFlag receives the lookup's DataSource cast with "as", which yields
                // null when it is not a DataTable, together with the area text. A flag containing
                // "1" anywhere blocks a collection amount, and a null flag allows it.
                string areaFlag = GetAreaCodFlag(ServiceTypeLookUp.Properties.DataSource as DataTable, ServiceTypeLookUp.Text);
                if (areaFlag != null && areaFlag.Contains("1"))
                {
                    TooltipHelper.ShowTip(goodsPaymentEdit, null, "当前收件区域不允许录入代收货款");
                    goodsPaymentEdit.Focus();
                    goodsPaymentEdit.SelectAll();
                    return false;
                }
            }
            #endregion

            // True is reached only after every section has passed. The editors may have been
            // enabled, disabled or cleared along the way.
            return true;
        }

        #endregion

    }
}
