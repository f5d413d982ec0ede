/*
 * Validates a waybill form one field at a time in a fixed order. It stops at the first failure,
 * shows a message box or tooltip, and usually moves focus to the control at fault.
 * ValidateBillForm applies the full rule set. ValidateRegionFields repeats only the duplicate-bill
 * check and the empty-field tests, and it fails silently. Both read the same controls, whose names
 * do not always match their use: as read here, sendPhoneEdit and receivePhoneEdit hold the sender
 * and receiver phones, receiveManEdit holds the receiver name and loadDestinationEdit holds the
 * receiver street address.
 */
using System;
using System.Text.RegularExpressions;

using DevExpress.Utils;

using DotNet.Utilities;
using DotNet.WinForm;

using Newtonsoft.Json;

using DRARELOR.WayBill.WinFormUtil;

using DRARELOR.WayBill.Utilities;


namespace DRARELOR.WayBill
{
    /// <summary>
    /// 影像化运单填写界面
    /// </summary>
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// 检查运单填写内容是否正确
        /// </summary>
        private bool ValidateBillForm()
        {
            // Every check returns false at its first failure. A bill number that HasServerBill
            // reports as existing therefore blocks all later checks.
            if (HasServerBill(TrimText(GetControlText(billCodeEdit))))
            {
                ShowMessage("服务器已经存在此运单号码", AppMessage.MSG0000);
                return false;
            }

            // 寄件日期
            if (GetStringLength(GetControlText(sendDateEdit)) == 0)
            {
                ShowMessage("请输入寄件日期", AppMessage.MSG0000);
                // An empty date is replaced with the current time in BaseSystemInfo.DateFormat
                // before returning, so the user has a valid date to correct on the next attempt;
                // an unparseable date is handled the same way below.
                SetControlText(sendDateEdit, GetNow().ToString(BaseSystemInfo.DateFormat));
                return false;
            }
            DateTime sendDate;
            if (!DateTime.TryParse((string)TrimText(GetControlText(sendDateEdit)), out sendDate))
            {
                ShowMessage("寄件日期无效，请正确填写", AppMessage.MSG0000);
                SetControlText(sendDateEdit, GetNow().ToString(BaseSystemInfo.DateFormat));
                return false;
            }
            // TimeSpan.Days counts whole days only. A send date 7 days and 20 hours back gives 7
            // and passes, while 8 full days gives 8 and is rejected.
            TimeSpan span = SubtractDates(GetNow(), sendDate);
            if (span.Days > 7 || sendDate.Date > GetNow().Date)
            {
                ShowMessage("寄件日期必须为七天之内，请重新填写", AppMessage.MSG0000);
                return false;
            }

            // 寄件人
            if (GetStringLength(TrimText(GetControlText(senderNameEdit))) == 0)
            {
                ShowMessage("寄件人不能为空", AppMessage.MSG0000);
                FocusControl(senderNameEdit);
                return false;
            }
            // The asterisk is the only character this method refuses in a name; other punctuation
            // passes.
            if (ContainsText(TrimText(GetControlText(senderNameEdit)), "*"))
            {
                ShowMessage("寄件人不可以包含特殊字符（*）号", AppMessage.MSG0000);
                FocusControl(senderNameEdit);
                return false;
            }

            // 寄件电话
            string[] senderPhonePatterns = (string[])SplitText(GetControlTag(sendPhoneEdit).ToString(), new char[] { '~' });
            string senderPhone = (string)TrimText(GetControlText(sendPhoneEdit));
            if (GetStringLength(senderPhone) == 0)
            {
                ShowMessage("请填写寄件电话", AppMessage.MSG0000);
                FocusControl(sendPhoneEdit);
                return false;
            }
            bool isSenderTelephone = MatchesPattern(senderPhone, senderPhonePatterns[0]);
            bool isSenderMobile = MatchesPattern(senderPhone, senderPhonePatterns[1]);
            if (!isSenderTelephone && !isSenderMobile)
            {
                ShowMessage("请输入正确的寄件电话，支持座机和手机", AppMessage.MSG0000);
                FocusControl(sendPhoneEdit);
                return false;
            }

            // 寄件区域
            if (GetStringLength(TrimText(GetControlText(sendAreaLookUp))) == 0)
            {
                ShowMessage("寄件区域不能为空", AppMessage.MSG0000);
                FocusControl(sendAreaLookUp);
                return false;
            }
            // The region text must split on '-' into exactly three parts, province-city-county.
            // For example, "A-B-C" passes, while "A-B" or "A-B-C-D" shows a two-second tooltip
            // under the control.
            string[] sendAreas = (string[])SplitText(GetControlText(sendAreaLookUp), new char[] { '-' });
            if (sendAreas.Length != 3)
            {
                TooltipHelper.ShowTip(sendAreaLookUp, null, "寄件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                FocusControl(sendAreaLookUp);
                return false;
            }
            // When DefaultLookupText is set, only its first segment is compared. The sender
            // province must equal that province, while the city and county may differ.
            if (!IsNullOrEmptyText(DefaultLookupText))
            {
                string[] defaultAreas = (string[])SplitText(DefaultLookupText, new char[] { '-' });
                if (IsDifferentString(sendAreas[0], defaultAreas[0]))
                {
                    TooltipHelper.ShowTip(sendAreaLookUp, null, (string)ConcatThreeStrings("寄件区域省份必须是当前网点所在省份（", defaultAreas[0], "），请重新填写"), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    FocusControl(sendAreaLookUp);
                    return false;
                }
            }

            // 寄件人街道地址
            var senderAddress = TrimText(GetControlText(addressEdit));
            // Length is measured after trimming, so "  ab " counts as 2 and is rejected.
            if (GetStringLength(senderAddress) < 3)
            {
                ShowMessage("请填写寄件人街道地址，最少3个字，最多不能超过50个字，不能全部为数字或字母", AppMessage.MSG0000);
                FocusControl(addressEdit);
                return false;
            }
            // Together the three numeric tests reject digit-only text such as "123" or "12.5".
            // Mixed text like "12号" passes on to the letter test.
            if (IsNumericValue(senderAddress) || IsIntegerText(senderAddress) || IsDoubleValue(senderAddress))
            {
                ShowMessage("寄件人街道地址不能全部为数字", AppMessage.MSG0000);
                FocusControl(addressEdit);
                return false;
            }
            // The pattern matches ASCII letters only, from start to end. "abc" is rejected, but
            // "abc1" or text containing spaces passes. The same Regex is reused for the receiver
            // address below.
            Regex letterRegex = new Regex("^[a-zA-Z]+$");
            if (MatchesRegex(letterRegex, senderAddress))
            {
                ShowMessage("寄件人街道地址不能全部为字母", AppMessage.MSG0000);
                FocusControl(addressEdit);
                return false;
            }

            // 收件人
            var receiverName = TrimText(GetControlText(receiveManEdit));
            if (GetStringLength(receiverName) == 0)
            {
                ShowMessage("收件人不能为空", AppMessage.MSG0000);
                FocusControl(receiveManEdit);
                return false;
            }
            if (ContainsText(receiverName, "*"))
            {
                ShowMessage("收件人不可以包含特殊字符（*）号", AppMessage.MSG0000);
                FocusControl(receiveManEdit);
                return false;
            }

            // 收件区域
            if (GetStringLength(TrimText(GetControlText(receiveRegionLookup))) == 0)
            {
                ShowMessage("收件区域不能为空", AppMessage.MSG0000);
                FocusControl(receiveRegionLookup);
                return false;
            }

            // 收件电话
            string[] receivePhonePatterns = (string[])SplitText(GetControlTag(receivePhoneEdit).ToString(), new char[] { '~' });
            string receivePhone = (string)TrimText(GetControlText(receivePhoneEdit));
            if (GetStringLength(receivePhone) == 0)
            {
                ShowMessage("请填写收件电话", AppMessage.MSG0000);
                FocusControl(receivePhoneEdit);
                return false;
            }
            bool isReceiveTelephone = MatchesPattern(receivePhone, receivePhonePatterns[0]);
            bool isReceiveMobile = MatchesPattern(receivePhone, receivePhonePatterns[1]);
            if (!isReceiveTelephone && !isReceiveMobile)
            {
                ShowMessage("请输入正确的收件电话，支持座机和手机", AppMessage.MSG0000);
                FocusControl(receivePhoneEdit);
                return false;
            }

            // 收件人街道地址
            var receiverAddress = TrimText(GetControlText(loadDestinationEdit));
            // Same length, all-digit and all-letter rules as the sender street address.
            if (GetStringLength(receiverAddress) < 3)
            {
                ShowMessage("请填写收件人街道地址，最少3个字，最多不能超过50个字，不能全部为数字或字母", AppMessage.MSG0000);
                FocusControl(loadDestinationEdit);
                return false;
            }
            if (IsNumericValue(receiverAddress) || IsIntegerText(receiverAddress) || IsDoubleValue(receiverAddress))
            {
                ShowMessage("收件人街道地址不能全部为数字", AppMessage.MSG0000);
                FocusControl(loadDestinationEdit);
                return false;
            }
            if (MatchesRegex(letterRegex, receiverAddress))
            {
                ShowMessage("收件人街道地址不能全部为字母", AppMessage.MSG0000);
                FocusControl(loadDestinationEdit);
                return false;
            }

            // 物品类型
            if (GetStringLength(TrimText(GetControlText(goodsNameCombo))) == 0)
            {
                ShowMessage("物品类型不能为空", AppMessage.MSG0000);
                FocusControl(goodsNameCombo);
                return false;
            }

            // The receive region is split on '-' and its first three parts are passed to
            // GetToPayDate, so this line expects the text to hold at least three segments.
            string[] receiveRegions = (string[])SplitText(GetControlText(receiveRegionLookup), new char[] { '-' });
            if (receiveRegions.Length < 3)
            {
                TooltipHelper.ShowTip(receiveRegionLookup, null, "收件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                FocusControl(receiveRegionLookup);
                return false;
            }
            GetToPayDate(receiveRegions[0], receiveRegions[1], receiveRegions[2]);

            // 回单号
            if (!IsNullOrEmptyText(TrimText(GetControlText(returnBillCodeEdit)))
                && !IsReturnBill(TrimText(GetControlText(returnBillCodeEdit))))
            {
                ShowMessage("回单号填写有误，不符合规则，请重新填写", AppMessage.MSG0000);
                FocusControl(returnBillCodeEdit);
                // Selecting the whole text lets the user retype the return bill number at once.
                SelectAllText(returnBillCodeEdit);
                return false;
            }

            // 保价金额
            if (IsControlEnabled(storePriceEdit) && IsDifferentString(TrimText(GetControlText(storePriceEdit)), "0"))
            {
                decimal maxAmount = 0m;
                // Text that is not a number is refused with a message.
                decimal amount;
                if (!decimal.TryParse((string)TrimText(GetControlText(storePriceEdit)), out amount))
                {
                    ShowMessage("保价金额必须为数字，请重新填写", AppMessage.MSG0000);
                    FocusControl(storePriceEdit);
                    return false;
                }
                // IsStoreBillCode decides whether this bill number allows an insured amount and
                // writes its limit into maxAmount by ref. maxAmount starts at zero before the
                // call.
                if (!CommonValidate.IsStoreBillCode((string)TrimText(GetControlText(billCodeEdit)), ref maxAmount))
                {
                    ShowMessage("运单号不符合保价金额单号规则，无需填写", AppMessage.MSG0000);
                    // Resetting the amount to "0" makes the next validation skip this whole block.
                    // Focus then moves to remarkEdit.
                    SetControlText(storePriceEdit, "0");
                    FocusControl(remarkEdit);
                    return false;
                }
                // For example, with maxAmount 2000, an entered 2500 is refused and the message
                // shows 2000 as the limit.
                if (IsGreaterThan(amount, maxAmount))
                {
                    ShowMessage(FormatWithArg("当前运单号最大保价金额是{0}元，请重新填写", maxAmount), AppMessage.MSG0000);
                    FocusControl(storePriceEdit);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查必填项是否都已填写
        /// </summary>
        private bool ValidateRegionFields()
        {
            // Same duplicate-bill check as ValidateBillForm. After it, only the presence of each
            // required field is tested, with no format rules.
            if (HasServerBill(TrimText(GetControlText(billCodeEdit))))
            {
                ShowMessage("服务器已经存在此运单号码", AppMessage.MSG0000);
                return false;
            }
            // sendDateEdit is the only field not trimmed here, so a date field holding only spaces
            // counts as filled.
            if (GetStringLength(GetControlText(sendDateEdit)) == 0
                || GetStringLength(TrimText(GetControlText(senderNameEdit))) == 0
                || GetStringLength(TrimText(GetControlText(sendPhoneEdit))) == 0
                || GetStringLength(TrimText(GetControlText(sendAreaLookUp))) == 0
                || GetStringLength(TrimText(GetControlText(addressEdit))) == 0
                || GetStringLength(TrimText(GetControlText(receiveManEdit))) == 0
                || GetStringLength(TrimText(GetControlText(receiveRegionLookup))) == 0
                || GetStringLength(TrimText(GetControlText(receivePhoneEdit))) == 0
                || GetStringLength(TrimText(GetControlText(loadDestinationEdit))) == 0
                || GetStringLength(TrimText(GetControlText(goodsNameCombo))) == 0)
            {
                // Returns false without any message or focus change, which leaves all feedback to
                // the caller.
                return false;
            }
            return true;
        }
    }
}
