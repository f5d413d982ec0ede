/*
 * Checks the waybill entry form before it is accepted, using the form's controls and the
 * EmptyRegionText value shared across the partial class. validateChangeMethod walks the fields in
 * a fixed order. It stops at the first failure, tells the user with a message box or tooltip, and
 * usually moves focus to that control. IsInputComplete is a quieter test of the same required
 * fields. It checks only that they are non-empty. Both methods ask the server through
 * ExistsBillCode first, so a duplicate bill number is reported before any field is looked at.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// Returns true only when every check passes, or when every check up to the receipt number
        /// passes and the insured-amount block is skipped. Each failing branch returns at once, so
        /// later checks never run.
        /// </summary>
        private Boolean validateChangeMethod()
        {
            if (ExistsBillCode(this.BillNo.Text.Trim()))
            {
                MessageBox.Show("服务器已经存在此运单号码", AppMessage.MSG0000);
                return false;
            }
            if (this.BillDateEdit.Text.Length == 0)
            {
                MessageBox.Show("请输入寄件日期", AppMessage.MSG0000);
                // Today's date is written in BaseSystemInfo.DateFormat before returning false, so
                // a second attempt passes this emptiness check.
                this.BillDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                return false;
            }
            //设置日期边界，寄件日期为当前日期，或者为今天之前的七天
            DateTime valueDate;
            if (!DateTime.TryParse(this.BillDateEdit.Text.Trim(), out valueDate))
            {
                MessageBox.Show("寄件日期无效，请正确填写", AppMessage.MSG0000);
                // An unparsable date is replaced with today's date, in the same way as an empty
                // one.
                this.BillDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                return false;
            }
            // TimeSpan.Days drops the partial day, so the limit is about seven whole days.
            // Example: sent day 3 at 00:00 and checked day 10 at 18:00 gives 7 days 18 hours, Days
            // = 7, which passes. A date later than today is rejected.
            var betweenDays = DateTime.Now - valueDate;
            if (betweenDays.Days > 7 || valueDate.Date > DateTime.Now.Date)
            {
                MessageBox.Show("寄件日期必须为七天之内，请重新填写", AppMessage.MSG0000);
                return false;
            }

            //寄件人姓名为必填项
            if (this.SenderName.Text.Trim().Length == 0)
            {
                MessageBox.Show("寄件人不能为空", AppMessage.MSG0000);
                SenderName.Focus();
                return false;
            }
            //寄件人姓名不能包含“*”特殊字符
            if (this.SenderName.Text.Trim().Contains("*"))
            {
                MessageBox.Show("寄件人不可以包含特殊字符（*）号", AppMessage.MSG0000);
                SenderName.Focus();
                return false;
            }
            // The Tag text holds two regex patterns joined by '~'. Index 0 is used for mobile
            // numbers and index 1 for landlines, so the Tag must contain at least one '~'.
            string[] array_sender = this.ReceiptNo.Tag.ToString().Split('~');
            string strPhone = this.ReceiptNo.Text.Trim();
            if (strPhone.Length == 0)
            {
                MessageBox.Show("请填写寄件电话", AppMessage.MSG0000);
                ReceiptNo.Focus();
                return false;
            }
            //手机号码验证
            Boolean mobile_match = CommonValidate.MyRegexMath(strPhone, array_sender[0]);
            //座机号码验证
            Boolean tel_match = CommonValidate.MyRegexMath(strPhone, array_sender[1]);

            // The phone is accepted if either pattern matches. It fails only when both reject it.
            if (tel_match == false && mobile_match == false)
            {
                MessageBox.Show("请输入正确的寄件电话，支持座机和手机", AppMessage.MSG0000);
                ReceiptNo.Focus();
                return false;
            }
            if (this.LookUpSenderRegion.Text.Trim().Length == 0)
            {
                MessageBox.Show("寄件区域不能为空", AppMessage.MSG0000);
                LookUpSenderRegion.Focus();
                return false;
            }
            // The untrimmed region text must split into exactly three parts
            // (province-city-district). For example, "A-B-C" passes and "A-B" gives two parts and
            // fails.
            var senderAreaSplit = this.LookUpSenderRegion.Text.Split('-');
            if (senderAreaSplit.Length != 3)
            {
                TooltipHelper.ShowTip(this.LookUpSenderRegion, null, "寄件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                LookUpSenderRegion.Focus();
                return false;
            }
            // When a branch region is set, only its first '-' part is compared. The sender's
            // province must equal it exactly, and city and district are not compared.
            if (!string.IsNullOrEmpty(EmptyRegionText))
            {
                var branchRegionSplit = EmptyRegionText.Split('-');
                if (senderAreaSplit[0] != branchRegionSplit[0])
                {
                    TooltipHelper.ShowTip(this.LookUpSenderRegion, null, "寄件区域省份必须是当前网点所在省份（" + branchRegionSplit[0] + "），请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    LookUpSenderRegion.Focus();
                    return false;
                }
            }
            // After trimming, at least three characters are required.
            if (this.SenderAddress.Text.Trim().Length < 3)
            {
                MessageBox.Show("请填写寄件人街道地址，最少3个字，最多不能超过50个字，不能全部为数字或字母", AppMessage.MSG0000);
                SenderAddress.Focus();
                return false;
            }
            // Three CommonValidate tests reject an address that reads as an integer, a number or a
            // decimal.
            if (CommonValidate.IsInt(this.SenderAddress.Text.Trim()) || CommonValidate.IsNumber(this.SenderAddress.Text.Trim()) || CommonValidate.IsDecimal(this.SenderAddress.Text.Trim()))
            {
                MessageBox.Show("寄件人街道地址不能全部为数字", AppMessage.MSG0000);
                SenderAddress.Focus();
                return false;
            }
            // This pattern matches text made only of ASCII letters, so "abc" is rejected and
            // "abc1" passes. It is reused for the receiver address.
            Regex rg = new Regex("^[a-zA-Z]+$");
            if (rg.IsMatch(this.SenderAddress.Text.Trim()))
            {
                MessageBox.Show("寄件人街道地址不能全部为字母", AppMessage.MSG0000);
                SenderAddress.Focus();
                return false;
            }
            //收件人信息
            if (this.GoodsNameEdit.Text.Trim().Length == 0)
            {
                MessageBox.Show("收件人不能为空", AppMessage.MSG0000);
                GoodsNameEdit.Focus();
                return false;
            }
            // The receiver name follows the same empty and '*' rules as the sender name.
            if (this.GoodsNameEdit.Text.Trim().Contains("*"))
            {
                MessageBox.Show("收件人不可以包含特殊字符（*）号", AppMessage.MSG0000);
                GoodsNameEdit.Focus();
                return false;
            }
            if (this.LookUpReceiverRegion.Text.Trim().Length == 0)
            {
                MessageBox.Show("收件区域不能为空", AppMessage.MSG0000);
                LookUpReceiverRegion.Focus();
                return false;
            }
            // PriceRule's Tag uses the same '~'-joined mobile and landline pattern layout as the
            // sender phone.
            string[] array_receiver = this.PriceRule.Tag.ToString().Split('~');
            string strReceiverPhone = this.PriceRule.Text.Trim();
            if (strReceiverPhone.Length == 0)
            {
                MessageBox.Show("请填写收件电话", AppMessage.MSG0000);
                PriceRule.Focus();
                return false;
            }
            //手机号码验证
            Boolean mobile_match_receiver = CommonValidate.MyRegexMath(strReceiverPhone, array_receiver[0]);
            //座机号码验证
            Boolean tel_match_receiver = CommonValidate.MyRegexMath(strReceiverPhone, array_receiver[1]);

            if (tel_match_receiver == false && mobile_match_receiver == false)
            {
                MessageBox.Show("请输入正确的收件电话，支持座机和手机", AppMessage.MSG0000);
                PriceRule.Focus();
                return false;
            }
            if (this.ReceiverAddress.Text.Trim().Length < 3)
            {
                MessageBox.Show("请填写收件人街道地址，最少3个字，最多不能超过50个字，不能全部为数字或字母", AppMessage.MSG0000);
                ReceiverAddress.Focus();
                return false;
            }
            if (CommonValidate.IsInt(this.ReceiverAddress.Text.Trim()) || CommonValidate.IsNumber(this.ReceiverAddress.Text.Trim()) || CommonValidate.IsDecimal(this.ReceiverAddress.Text.Trim()))
            {
                MessageBox.Show("收件人街道地址不能全部为数字", AppMessage.MSG0000);
                ReceiverAddress.Focus();
                return false;
            }
            if (rg.IsMatch(this.ReceiverAddress.Text.Trim()))
            {
                MessageBox.Show("收件人街道地址不能全部为字母", AppMessage.MSG0000);
                ReceiverAddress.Focus();
                return false;
            }
            if (this.statusComboBox.Text.Trim().Length == 0)
            {
                MessageBox.Show("物品类型不能为空", AppMessage.MSG0000);
                statusComboBox.Focus();
                return false;
            }
            // The receiver region must also have three parts. Unlike the sender region, its
            // province is not compared with the branch region.
            var receiverAreaSplit = this.LookUpReceiverRegion.Text.Split('-');
            if (receiverAreaSplit.Length != 3)
            {
                TooltipHelper.ShowTip(this.LookUpReceiverRegion, null, "收件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                LookUpReceiverRegion.Focus();
                return false;
            }
            // Province, city and district are passed in that order.
            CheckReceiverArea(receiverAreaSplit[0], receiverAreaSplit[1], receiverAreaSplit[2]);
            // The receipt number is optional, and only non-empty text goes through
            // IsValidReceiptNo.
            if (!string.IsNullOrEmpty(this.InsuredValue.Text.Trim()) && !IsValidReceiptNo(this.InsuredValue.Text.Trim()))
            {
                MessageBox.Show("回单号填写有误，不符合规则，请重新填写", AppMessage.MSG0000);
                InsuredValue.Focus();
                InsuredValue.SelectAll();
                return false;
            }
            // The insured-amount checks are skipped with a true result when the field is disabled
            // or its trimmed text is exactly "0". Text such as "0.00" is not skipped and parses as
            // zero below.
            if (!this.ReceiverPhone.Enabled || this.ReceiverPhone.Text.Trim() == "0")
            {
                return true;
            }
            // This is filled by IsStoreBillCode through its ref parameter and then serves as the
            // upper limit.
            decimal maxInsuredValue = 0;
            // Non-numeric text is rejected with a message.
            decimal insuredValue;
            if (!decimal.TryParse(this.ReceiverPhone.Text.Trim(), out insuredValue))
            {
                MessageBox.Show("保价金额必须为数字，请重新填写", AppMessage.MSG0000);
                ReceiverPhone.Focus();
                return false;
            }
            // If the bill number does not fit the insured-bill rules, the amount is reset to "0".
            // The next call then takes the early return above.
            if (!CommonValidate.IsStoreBillCode(this.BillNo.Text.Trim(), ref maxInsuredValue))//运单号与保价单号是否符合规则
            {
                MessageBox.Show("运单号不符合保价金额单号规则，无需填写", AppMessage.MSG0000);
                this.ReceiverPhone.Text = "0";
                ProductCodeEdit.Focus();
                return false;
            }
            //验证保价金额是否大于择取到的保价运单号的最大面值
            if (insuredValue > maxInsuredValue)
            {
                MessageBox.Show(string.Format("当前运单号最大保价金额是{0}元，请重新填写", maxInsuredValue), AppMessage.MSG0000);
                ReceiverPhone.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false without any message or focus change for an empty field. Only a duplicate
        /// bill number produces a message. No format, range or pattern rules are applied, so true
        /// here does not mean validateChangeMethod will pass.
        /// </summary>
        private bool IsInputComplete()
        {
            if (ExistsBillCode(this.BillNo.Text.Trim()))
            {
                MessageBox.Show("服务器已经存在此运单号码", AppMessage.MSG0000);
                return false;
            }
            // The date length is tested untrimmed, so whitespace-only text counts as filled here.
            if (this.BillDateEdit.Text.Length == 0)
            {
                return false;
            }
            if (this.SenderName.Text.Trim().Length == 0)
            {
                return false;
            }
            // This is the sender phone field that validateChangeMethod checks against the patterns
            // in ReceiptNo's Tag.
            if (this.ReceiptNo.Text.Trim().Length == 0)
            {
                return false;
            }
            if (this.LookUpSenderRegion.Text.Trim().Length == 0)
            {
                return false;
            }
            // Any non-empty address passes here, while validateChangeMethod needs at least three
            // characters that are not all digits or all letters.
            if (this.SenderAddress.Text.Trim().Length == 0)
            {
                return false;
            }
            if (this.GoodsNameEdit.Text.Trim().Length == 0)
            {
                return false;
            }
            if (this.LookUpReceiverRegion.Text.Trim().Length == 0)
            {
                return false;
            }
            // This is the receiver phone field, checked against the patterns in PriceRule's Tag in
            // validateChangeMethod.
            if (this.PriceRule.Text.Trim().Length == 0)
            {
                return false;
            }
            if (this.ReceiverAddress.Text.Trim().Length == 0)
            {
                return false;
            }
            if (this.statusComboBox.Text.Trim().Length == 0)
            {
                return false;
            }
            // The receipt number and insured amount are not required for completeness.
            return true;
        }
    }
}
