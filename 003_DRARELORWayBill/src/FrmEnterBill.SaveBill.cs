/*
 * Validates the waybill entry form field by field in a fixed order: bill code, send date, sender,
 * receiver, goods type, amount rules, return bill, insured value and collect area. The first
 * failure shows a tooltip or message, moves focus and returns without saving. When validation
 * passes, the method fills a bill entity, a message-settings entity and one sub-bill entity per
 * '/'-separated code in PieceCountEdit.Tag. All three are written through managers that share
 * one SqLiteHelper, so they run inside a single transaction. A non-null BillCodeEdit.Tag selects
 * the update path and null selects the insert path. On success the grid is rebound and the form
 * reset; on any exception the transaction is rolled back, and ApplySmsDefaults always runs last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;
using System.Text.RegularExpressions;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        #region 事件

        #region 【录入面单号码】
        /// <summary>
        /// 【录入面单号码】
        /// </summary>
        private void BindEnterSaveEvent(string childControlName = null)
        {
            //创建数据库连接
            SqLiteHelper sqlLiteHelper = new SqLiteHelper(GetBillSqliteConnection().ToString());

            // Every exit, including each validation return, passes through the finally block, so
            // ApplySmsDefaults runs whether or not anything was saved. An exception anywhere, such
            // as a missing Tag on a phone field, lands in the catch, which rolls back the
            // transaction, even if it has not yet begun, and shows the error.
            try
            {
                // The trimmed code is used by every code-family test below and is written to both
                // the bill and the message entity. Later checks that re-read BillCodeEdit.Text
                // trim it again, so they see the same value.
                string billCode = BillCodeEdit.Text.Trim(); //运单号码
                #region 运单录入前验证
                if (billCode.Length == 0)
                {
                    // ResetTimer is stopped and then started again, so an empty submission always
                    // restarts it rather than adding a second start.
                    StopTimer(ResetTimer);
                    StartTimer(ResetTimer);
                    TooltipHelper.ShowTip(BillCodeEdit, null, "请输入运单编号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    // Every failure branch uses the same focus rule. When the call comes from the
                    // remark field's Enter key ("备注回车"), focus goes to a label-type control next
                    // to the failing field. Otherwise the failing editor itself receives focus.
                    if (childControlName == "备注回车")
                        StatusLabel2.Focus();
                    else
                    {
                        BillCodeEdit.Focus();
                    }
                    return;
                }
                // Codes are split into two families. A code that IsElectronicBill rejects must
                // pass IsBillCodeValid. A code it accepts must also pass IsElectronicBillInternal.
                // Each failure has its own warning and selects the whole code so it can be
                // retyped.
                if (IsElectronicBill(billCode) == false)
                {
                    if (IsBillCodeValid(billCode) == false)
                    {
                        if (childControlName == "备注回车")
                            StatusLabel2.Focus();
                        else
                        {
                            BillCodeEdit.Focus();
                        }
                        BillCodeEdit.SelectAll();
                        TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法单号，请举报至021-55501234，有奖励，不举报会被处罚哦！", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        return;
                    }
                }
                else if (IsElectronicBillInternal(billCode) == false)
                {
                    if (childControlName == "备注回车")
                        StatusLabel2.Focus();
                    else
                    {
                        BillCodeEdit.Focus();
                    }
                    BillCodeEdit.SelectAll();
                    TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法电子面单号，请举报至021-55501234，有奖励，不举报会被处罚哦！", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return;
                }

                // The local duplicate check applies only to new entries. A non-null
                // BillCodeEdit.Tag means an existing bill is being edited, and that bill's code is
                // expected to exist locally.
                if (BillCodeEdit.Tag == null && HasLocalBill(BillCodeEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(BillCodeEdit, null, "本地已经存在此运单号码，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        StatusLabel2.Focus();
                    else
                    {
                        BillCodeEdit.Focus();
                    }
                    BillCodeEdit.SelectAll();
                    return;
                }

                // The server duplicate check runs for both new and edited bills, unlike the local
                // check above.
                if (HasServerBill(BillCodeEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(BillCodeEdit, null, "服务器已经存在此运单号码，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        StatusLabel2.Focus();
                    else
                    {
                        BillCodeEdit.Focus();
                    }
                    BillCodeEdit.SelectAll();
                    return;
                }
                //签收验证
                string signTime = null;
                // IsSignBill fills signTime through ref, but only its boolean result is used here.
                // A bill that is already signed for cannot be entered.
                if (SignBill.IsSignBill(billCode, ref signTime) == true)
                {
                    TooltipHelper.ShowTip(BillCodeEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        StatusLabel2.Focus();
                    else
                    {
                        BillCodeEdit.Focus();
                    }
                    BillCodeEdit.SelectAll();
                    return;
                }
                //寄件日期验证
                DateTime installTime;
                // The send date must parse and must fall inside a window. The window runs from six
                // days before now, reformatted with BaseSystemInfo.DateFormat and parsed back, up
                // to the current moment. If that format holds only the date and now is the 10th at
                // 14:00, the lower bound is the 4th at 00:00. That accepts the 4th through the
                // 10th, seven calendar days.
                if (DateTime.TryParse(billDate.Text.Trim(), out installTime))
                {
                    // This conversion repeats a parse that TryParse has already shown succeeds, so
                    // it cannot throw here.
                    var startTime = Convert.ToDateTime(billDate.Text.Trim());
                    var endTime = GetCurrentDateTime();
                    endTime = endTime.AddDays(-6);
                    var endTimestr = Convert.ToDateTime(endTime.ToString(BaseSystemInfo.DateFormat));
                    // Dates in the future are rejected along with dates before the window start.
                    // The message shows both bounds in BaseSystemInfo.DateFormat.
                    if (startTime < endTimestr || startTime > GetCurrentDateTime())
                    {
                        ShowMessage($"当前寄件日期不在编辑日期七天范围之内（{endTimestr.ToString(BaseSystemInfo.DateFormat)}-{GetCurrentDateTime().ToString(BaseSystemInfo.DateFormat)}），请重新选择",
                            AppMessage.MSG0000);
                        return;
                    }
                }
                else
                {
                    // An unparsable date is replaced with today's date in the field, but the save
                    // still stops, so the user sees the new value before resubmitting.
                    TooltipHelper.ShowTip(billDate, null, "寄件日期无效，请正确填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    billDate.Text = GetCurrentDateTime().ToString(BaseSystemInfo.DateFormat);
                    return;
                }
                // SenderNameText holds the sender's name, as its message and the later
                // SetSendMan call show.
                if (SenderNameText.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(SenderNameText, null, "寄件人不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        ConsigneeNameLabel.Focus();
                    else
                    {

                        SenderNameText.Focus();
                    }
                    return;
                }
                //寄件人不允许填写*号
                if ((ClientLookupCheck.Checked == false) && (SenderNameText.Text.Trim().Contains("*")))
                {
                    // The asterisk rule applies only when ClientLookupCheck is unchecked. The
                    // field is cleared before the tooltip appears, so the name must be retyped.
                    SenderNameText.Text = string.Empty;
                    TooltipHelper.ShowTip(SenderNameText, null, "寄件人不可以包含特殊字符（*）号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        ConsigneeNameLabel.Focus();
                    else
                    {
                        SenderNameText.Focus();
                    }
                    return;
                }
                #region 发件人电话

                // SenderPhoneText.Tag must hold two regex patterns joined by '~'. A null Tag throws
                // a NullReferenceException here, and a value without '~' throws on the second
                // index below. Either exception is caught, the transaction is rolled back and
                // the error is shown.
                string[] reSubCodesDivision =
                    SenderPhoneText.Tag.ToString().Split('~');
                string senderTel = SenderPhoneText.Text.Trim();
                // An empty sender phone is replaced by a fixed default number and then validated
                // like any typed number. The sender phone is therefore never stored blank.
                if (senderTel.Length == 0)
                {
                    SenderPhoneText.Text = "4001234567";
                    senderTel = SenderPhoneText.Text.Trim();
                }

                // The phone is accepted if either pattern matches. The result of the first
                // pattern, isTel, is kept and later decides whether the sender message flag can be
                // set.
                bool isTel = IsRegexMatch(senderTel,
                    reSubCodesDivision[0]);
                bool isMobile = IsRegexMatch(senderTel,
                    reSubCodesDivision[1]);
                if (isTel == false && isMobile == false)
                {
                    TooltipHelper.ShowTip(SenderPhoneText, null, "请输入正确的寄件电话，支持座机和手机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        RequiredAreaLabel.Focus();
                    else
                    {
                        SenderPhoneText.Focus();
                    }
                    return;
                }

                #endregion
                // SenderAreaLookUp holds the sender area as province-city-county text.
                if (SenderAreaLookUp.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(SenderAreaLookUp, null, "寄件区域不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        SenderPhoneLabel.Focus();
                    else
                    {
                        SenderAreaLookUp.Focus();
                    }
                    return;
                }
                // Each area must split on '-' into exactly three parts. The entity-building code
                // indexes parts 0 to 2 of both the sender and receiver areas, so these checks
                // guard those indexes. For example, "A-B" fails and "A-B-C" passes.
                const int areaDivisionCount = 3;
                string[] sendAreaDivision =
                    SenderAreaLookUp.Text.Split('-');
                if (sendAreaDivision.Length != areaDivisionCount)
                {
                    TooltipHelper.ShowTip(SenderAreaLookUp, null, "寄件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        SenderPhoneLabel.Focus();
                    else
                    {
                        SenderAreaLookUp.Focus();
                    }
                    return;
                }
                //判断寄件省份是否是本网点区域省份
                if (string.IsNullOrEmpty(CachedValue) == false)
                {
                    // CachedValue is split the same way, but only its first segment, the province,
                    // is compared, so the sender province must equal the branch's. When
                    // CachedValue is null or empty, this check is skipped entirely.
                    string[] thisAreaDivision = CachedValue.Split('-');
                    if (sendAreaDivision[0] != thisAreaDivision[0])
                    {
                        TooltipHelper.ShowTip(SenderAreaLookUp, null, "寄件区域省份必须是当前网点所在省份（" + thisAreaDivision[0] + "），请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        if (childControlName == "备注回车")
                            SenderPhoneLabel.Focus();
                        else
                        {
                            SenderAreaLookUp.Focus();
                        }
                        return;
                    }
                }

                // The sender street must have at least three characters after trimming. The upper
                // length in the message is not checked here. The stored send address later keeps
                // at most the first 50 characters of the street.
                if (SenderAddressEdit.Text.Trim().Length < 3)
                {
                    TooltipHelper.ShowTip(SenderAddressEdit, null, "请填写寄件人街道地址，最少3个字，最多不能超过50个字，不可以全英文、全数字。", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        SenderAdress.Focus();
                    else
                    {
                        SenderAddressEdit.Focus();
                    }
                    return;
                }
                //寄件人地址不允许全部为数字
                if (IsNumericValue(SenderAddressEdit.Text.Trim())
                    || IsIntegerText(SenderAddressEdit.Text.Trim())
                    || IsDoubleValue(SenderAddressEdit.Text.Trim()))
                {
                    // An address is rejected if any of the three numeric tests accepts it.
                    TooltipHelper.ShowTip(SenderAddressEdit, null, "寄件人街道地址不能全部为数字", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        SenderAdress.Focus();
                    else
                    {
                        SenderAddressEdit.Focus();
                    }
                    return;
                }
                // The pattern matches only ASCII letters from start to end. An address that mixes
                // letters with digits, spaces or Chinese characters passes. The same Regex
                // instance is reused for the receiver address below.
                var r = new Regex(@"^[A-Za-z]+$");
                //验证寄件人地址不能全部为字母
                if (r.IsMatch(SenderAddressEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(SenderAddressEdit, null, "寄件人街道地址不能全部为字母", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        SenderAdress.Focus();
                    else
                    {
                        SenderAddressEdit.Focus();
                    }
                    return;
                }
                // ReceiverNameText holds the receiver's name, as its message and the later
                // SetReceiveMan call show.
                if (ReceiverNameText.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(ReceiverNameText, null, "收件人不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);

                    if (childControlName == "备注回车")
                        ConsigneeMobileLabel.Focus();
                    else
                    {
                        ReceiverNameText.Focus();
                    }
                    return;
                }
                if ((ClientLookupCheck.Checked == false) && (ReceiverNameText.Text.Trim().Contains("*")))
                {
                    // Unlike the other checks, this focus choice depends on EnterBillCodeText and
                    // not on childControlName.
                    if (EnterBillCodeText)

                        SenderAddressEdit.Focus();
                    else
                    {

                        ReceiverNameText.Focus();
                    }

                    TooltipHelper.ShowTip(ReceiverNameText, null, "收件人不可以包含特殊字符（*）号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return;
                }
                #region 收件电话

                // ReceiverPhoneText.Tag follows the same layout as the sender phone: two patterns
                // joined by '~'. The same null and missing-separator failures apply.
                var reSubCodesDivisionreci =
                    ReceiverPhoneText.Tag.ToString().Split('~');
                var strReceiveTel = ReceiverPhoneText.Text.Trim();
                if (strReceiveTel.Length == 0)
                {
                    // A blank receiver phone is defaulted only when ReceiverMarkCheck is checked.
                    // Otherwise the save stops and asks for a number.
                    if (ReceiverMarkCheck.Checked == true)
                    {
                        ReceiverPhoneText.Text = "4001234567";
                        strReceiveTel = ReceiverPhoneText.Text.Trim();
                    }
                    else
                    {
                        TooltipHelper.ShowTip(ReceiverPhoneText, null, "请填写收件电话", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);

                        if (childControlName == "备注回车")
                            ConsigneePhoneLabel.Focus();
                        else
                        {
                            ReceiverPhoneText.Focus();
                        }
                        return;
                    }
                }
                // The first-pattern result, isTelreci, is kept and later decides whether the
                // receive and dispatch message flags may be set.
                bool isTelreci = IsRegexMatch(strReceiveTel,
                        reSubCodesDivisionreci[0]);
                bool isMobilereci = IsRegexMatch(strReceiveTel,
                    reSubCodesDivisionreci[1]);
                if (isTelreci == false && isMobilereci == false)
                {
                    TooltipHelper.ShowTip(ReceiverPhoneText, null, "请输入正确的收件电话，支持座机和手机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);

                    if (childControlName == "备注回车")
                        ConsigneePhoneLabel.Focus();
                    else
                    {
                        ReceiverPhoneText.Focus();
                    }
                    return;
                }

                #endregion
                // ReceiverAreaLookUp holds the receiver area in the same province-city-county form as
                // the sender area.
                if (ReceiverAreaLookUp.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(ReceiverAreaLookUp, null, "收件区域不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        PhoneErrorLabel.Focus();
                    else
                    {
                        ReceiverAreaLookUp.Focus();
                    }
                    return;
                }
                if ((ReceiverAreaLookUp.Text.Split('-').Length) != areaDivisionCount)
                {
                    TooltipHelper.ShowTip(ReceiverAreaLookUp, null, "收件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        PhoneErrorLabel.Focus();
                    else
                    {
                        ReceiverAreaLookUp.Focus();
                    }
                    return;
                }
                // ReceiverAddressText holds the receiver's street address, as SetLoadDestination and
                // SetReceiveAddress show. The same three-character minimum and the same numeric
                // and letters-only rules apply as for the sender street.
                if (ReceiverAddressText.Text.Trim().Length < 3)
                {
                    TooltipHelper.ShowTip(ReceiverAddressText, null, "请填写寄件人街道地址，最少3个字，最多不能超过50个字，不可以全英文、全数字。", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        ucReceiveAdressDetail.Focus();
                    else
                    {
                        ReceiverAddressText.Focus();
                    }
                    return;
                }
                //收件人地址不允许全部为数字
                if (IsNumericValue(ReceiverAddressText.Text.Trim())
                    || IsIntegerText(ReceiverAddressText.Text.Trim())
                    || IsDoubleValue(ReceiverAddressText.Text.Trim()))
                {
                    TooltipHelper.ShowTip(ReceiverAddressText, null, "收件人街道地址不能全部为数字", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                        ucReceiveAdressDetail.Focus();
                    else
                    {
                        ReceiverAddressText.Focus();
                    }
                    return;
                }
                //验证收件人地址不能全部为字母
                if (r.IsMatch(ReceiverAddressText.Text.Trim()))
                {
                    TooltipHelper.ShowTip(ReceiverAddressText, null, "收件人街道地址不能全部为字母", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);

                    if (childControlName == "备注回车")
                        ucReceiveAdressDetail.Focus();
                    else
                    {
                        ReceiverAddressText.Focus();
                    }
                    return;
                }
                // The goods type text is stored as the goods name.
                if (GoodsNameCombo.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(GoodsNameCombo, null, "物品类型不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    GoodsNameCombo.Focus();
                    return;
                }
                // Electronic and online-mall codes enable both amount fields. A nonzero amount is
                // accepted only when AgreeCheckEdit is checked, and then only one of the two may
                // be positive. Unparsable text counts as 0, because TryParse leaves the out value
                // at 0.
                if (IsElectronicBill(billCode) ||
                    IsOnlineMallBillCode(billCode))
                {
                    GoodsPaymentText.Enabled = true;
                    ToPaymentEdit.Enabled = true;
                    double toPaymentFee = 0;
                    double.TryParse(ToPaymentEdit.Text.Trim(), out toPaymentFee);
                    double codPaymentFee = 0;
                    double.TryParse(GoodsPaymentText.Text.Trim(), out codPaymentFee);
                    if (toPaymentFee != 0 || codPaymentFee != 0)
                    {
                        if (AgreeCheckEdit.Checked == false)
                        {
                            ShowMessage("电子面单优鲜送类型不允许录入代收或到付金额", AppMessage.MSG0000);
                            return;
                        }
                        else
                        {
                            // For example, a fee of 20 with a collect amount of 30 stops here. A
                            // fee of 20 with an empty collect field goes on to the 0-5000 range
                            // check. A collect amount alone is checked against the BillAppMessage
                            // minimum and maximum.
                            if (toPaymentFee > 0 && codPaymentFee > 0)
                            {
                                TooltipHelper.ShowTip(ToPaymentEdit, null, "电子面单到付和代收金额只能录入一个，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                ToPaymentEdit.Focus();
                                ToPaymentEdit.SelectAll();
                                return;
                            }
                            else if (toPaymentFee < 0 || (toPaymentFee > 0 && codPaymentFee == 0))
                            {
                                if (toPaymentFee < 0 || toPaymentFee > 5000)
                                {
                                    TooltipHelper.ShowTip(ToPaymentEdit, null, "电子面单到付金额只能录入0-5000元，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                    ToPaymentEdit.Focus();
                                    ToPaymentEdit.SelectAll();
                                    return;
                                }
                            }
                            else if (toPaymentFee == 0 && codPaymentFee > 0)
                            {
                                if (codPaymentFee < BillAppMessage.MinElectricBillGoodsPayment || codPaymentFee > BillAppMessage.MaxElectricBillGoodsPayment)
                                {
                                    TooltipHelper.ShowTip(GoodsPaymentText, null, string.Format("电子面单代收金额只能录入{0}-{1}元，请重新填写", BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                    GoodsPaymentText.Focus();
                                    GoodsPaymentText.SelectAll();
                                    return;
                                }
                            }
                        }
                    }
                }
                // Collect-type codes force AgreeCheckEdit on, enable only the collect field and
                // clear the pay-on-arrival field. A collect bill therefore reaches the save with a
                // zero pay-on-arrival amount.
                if (IsGoodsPaymentBill(billCode))
                {
                    AgreeCheckEdit.Checked = true;
                    GoodsPaymentText.Enabled = true;
                    ToPaymentEdit.Enabled = false;
                    ToPaymentEdit.Text = string.Empty;
                    if (string.IsNullOrEmpty(GoodsPaymentText.Text.Trim()))
                    {
                        TooltipHelper.ShowTip(GoodsPaymentText, null, "代收面单必须填写代收金额，请正确填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        GoodsPaymentText.Text = string.Empty;

                        if (childControlName == "备注回车")
                        {
                            CodPaymentTextCompany.Focus();
                            GoodsPaymentText.SelectAll();
                        }
                        else
                        {
                            GoodsPaymentText.Focus();
                            GoodsPaymentText.SelectAll();
                        }
                        return;
                    }
                    // ConvertToDouble is applied to the raw text. Any value below 1 is rejected
                    // and the field is cleared.
                    if (ConvertToDouble(GoodsPaymentText.Text.Trim()) < 1)
                    {
                        TooltipHelper.ShowTip(GoodsPaymentText, null, "代收面单代收金额不能小于1，请重新输入", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        GoodsPaymentText.Text = string.Empty;

                        if (childControlName == "备注回车")
                        {
                            CodPaymentTextCompany.Focus();
                            GoodsPaymentText.SelectAll();
                        }
                        else
                        {
                            GoodsPaymentText.Focus();
                            GoodsPaymentText.SelectAll();
                        }
                        return;
                    }

                    // The zero and maximum checks run only when the text parses as a double. The
                    // ceiling is BillAppMessage.MaxElectricBillGoodsPayment, the same maximum used
                    // for electronic bills above.
                    double dCodPaymentNumber = 0;
                    if (double.TryParse(GoodsPaymentText.Text.Trim(), out dCodPaymentNumber) == true)
                    {
                        if (dCodPaymentNumber == 0)
                        {
                            TooltipHelper.ShowTip(GoodsPaymentText, null, "代收面单代收金额必填，且不能为0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            GoodsPaymentText.Text = string.Empty;

                            if (childControlName == "备注回车")
                            {
                                CodPaymentTextCompany.Focus();
                                GoodsPaymentText.SelectAll();
                            }
                            else
                            {
                                GoodsPaymentText.Focus();
                                GoodsPaymentText.SelectAll();
                            }
                            return;
                        }
                        // Tag is left as it is, so the COD-flag step near the end still reads it.
                        int maxPrice = BillAppMessage.MaxElectricBillGoodsPayment;
                        if (dCodPaymentNumber > maxPrice)
                        {
                            TooltipHelper.ShowTip(GoodsPaymentText, null, string.Format("代收货款输入有误，必须小于等于{0}", maxPrice), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            GoodsPaymentText.Focus();
                            GoodsPaymentText.SelectAll();
                            return;
                        }
                    }
                }
                else if (IsElectronicBill(billCode) == false ||
                         IsElectronicBillInternal(billCode) == false)
                {
                    // This branch is reached by non-collect codes unless both electronic tests
                    // pass. Such codes, unless they are online-mall codes, have the collect field
                    // disabled and emptied. This happens before dCodPayment is read, so these
                    // bills save with a zero collect amount.
                    if (IsOnlineMallBillCode(billCode) == false)
                    {
                        GoodsPaymentText.Enabled = false;
                        GoodsPaymentText.Text = string.Empty;
                    }
                }
                // Pay-on-arrival codes force AgreeCheckEdit on, enable only the fee field and
                // empty the collect field. The fee must then be present, nonzero and within the
                // limit.
                if (IsFreightCollectBillCode(billCode))
                {
                    AgreeCheckEdit.Checked = true;
                    ToPaymentEdit.Enabled = true;
                    GoodsPaymentText.Enabled = false;
                    GoodsPaymentText.Text = string.Empty;
                    if (string.IsNullOrEmpty(ToPaymentEdit.Text.Trim()))
                    {
                        if (childControlName == "备注回车")
                        {
                            ToPaymentFeeTextSupplier.Focus();
                            ToPaymentEdit.SelectAll();
                        }
                        else
                        {
                            ToPaymentEdit.Focus();
                            ToPaymentEdit.SelectAll();
                        }
                        TooltipHelper.ShowTip(ToPaymentEdit, null, "到付面单到付款必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        return;
                    }
                    int dToPaymentNumber = 0;
                    // The limit is written to ToPaymentEdit.Tag as 5000 and parsed straight back. This
                    // TryParse therefore always succeeds, and dToPaymentNumber is 5000.
                    ToPaymentEdit.Tag = 5000;
                    if (int.TryParse(ToPaymentEdit.Tag.ToString(), out dToPaymentNumber) == true)
                    {
                        double dNumber = 0;
                        // If the fee text does not parse as a double, neither the zero check nor
                        // the limit check runs. The text is still converted by ConvertToDecimal
                        // when TOPAYMENT is set.
                        if (double.TryParse(ToPaymentEdit.Text.Trim(), out dNumber) == true)
                        {
                            if (dNumber == 0)
                            {
                                TooltipHelper.ShowTip(ToPaymentEdit, null, "到付面单到付款必填，且不能为0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);

                                if (childControlName == "备注回车")
                                {
                                    ToPaymentFeeTextSupplier.Focus();
                                    ToPaymentEdit.SelectAll();
                                }
                                else
                                {
                                    ToPaymentEdit.Focus();
                                    ToPaymentEdit.SelectAll();
                                }
                                return;
                            }
                            if (dNumber > dToPaymentNumber)
                            {
                                TooltipHelper.ShowTip(ToPaymentEdit, null, string.Format("到付款输入有误，必须大于0，小于等于{0}", dToPaymentNumber), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                if (childControlName == "备注回车")
                                {
                                    ToPaymentFeeTextSupplier.Focus();
                                    ToPaymentEdit.SelectAll();
                                }
                                else
                                {
                                    ToPaymentEdit.Focus();
                                    ToPaymentEdit.SelectAll();
                                }
                                return;
                            }
                        }
                    }
                }
                else if (IsElectronicBill(billCode) == false ||
                         IsElectronicBillInternal(billCode) == false)
                {
                    // This mirrors the collect-field branch above: for the same code families, the
                    // fee field is disabled and emptied unless the code is an online-mall code.
                    if (IsOnlineMallBillCode(billCode) == false)
                    {
                        ToPaymentEdit.Enabled = false;
                        ToPaymentEdit.Text = string.Empty;
                    }
                }
                // A return-bill code is optional. When one is given it must satisfy IsReturnBill,
                // and the tooltip lists the accepted shapes. This tooltip stays up for 3000 ms,
                // longer than the others.
                if (string.IsNullOrEmpty(ReturnBillCodeText.Text.Trim()) == false && IsReturnBill(ReturnBillCodeText.Text.Trim()) == false)
                {
                    TooltipHelper.ShowTip(ReturnBillCodeText, null, "回单号填写有误！" + Environment.NewLine +
                                         "1.2013开头后面八位数字" + Environment.NewLine +
                                         "2.90开头后面七位数字" + Environment.NewLine +
                                         "3.80开头后面六位数字", ToolTipLocation.BottomLeft, ToolTipType.Standard, 3000, true, ToolTipIconType.None, null, 0);
                    if (childControlName == "备注回车")
                    {
                        ReTxt.Focus();
                        ReturnBillCodeText.SelectAll();
                    }
                    else
                    {
                        ReturnBillCodeText.Focus();
                        ReturnBillCodeText.SelectAll();
                    }
                    return;
                }
                // IsStoreBillCode identifies insured codes and returns their maximum insured value
                // through storePrice. Such bills need a nonzero weight and a nonzero insured
                // amount no larger than storePrice. With storePrice 2000, an amount of 2500 is
                // rejected and 2000 is accepted.
                decimal storePrice = 0;
                if (CommonValidate.IsStoreBillCode(BillCodeEdit.Text.Trim(), ref storePrice) == true)
                {
                    AgreeCheckEdit.Checked = true;
                    StorePriceEdit.Enabled = true;
                    if (string.IsNullOrEmpty(FeeWeightEdit.Text.Trim()) == false)
                    {
                        decimal dSavePrice1 = 0;
                        // Only a weight that parses to exactly 0 is rejected here. Unparsable
                        // weight text passes this check.
                        if (decimal.TryParse(FeeWeightEdit.Text.Trim(), out dSavePrice1) == true && dSavePrice1 == 0)
                        {
                            TooltipHelper.ShowTip(FeeWeightEdit, null, "保价单号重量必填，不能等于0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            if (childControlName == "备注回车")
                                SavePriceRemarkOrBzText.Focus();
                            else
                            {
                                FeeWeightEdit.Focus();
                            }
                            return;
                        }
                        decimal dSavePrice = 0;
                        if (decimal.TryParse(StorePriceEdit.Text.Trim(), out dSavePrice) == true)
                        {
                            if (dSavePrice == 0)
                            {
                                TooltipHelper.ShowTip(StorePriceEdit, null, "保价单号保价金额必填，不能等于0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                if (childControlName == "备注回车")
                                    StorePriceRemarkText.Focus();
                                else
                                {
                                    StorePriceEdit.Focus();
                                }
                                return;
                            }
                            if (dSavePrice > storePrice)
                            {
                                // The maximum is kept in StorePriceEdit.Tag when the amount exceeds
                                // it.
                                StorePriceEdit.Tag = storePrice;
                                TooltipHelper.ShowTip(StorePriceEdit, null, string.Format("当前保价单号最大保价金额是{0}元，请重新填写", storePrice), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                if (childControlName == "备注回车")
                                    StorePriceRemarkText.Focus();
                                else
                                {
                                    StorePriceEdit.Focus();
                                }
                                return;
                            }
                        }
                        else
                        {
                            TooltipHelper.ShowTip(StorePriceEdit, null, "保价面单金额必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            if (childControlName == "备注回车")
                                StorePriceRemarkText.Focus();
                            else
                            {
                                StorePriceEdit.Focus();
                            }
                            return;
                        }
                    }
                    else
                    {
                        TooltipHelper.ShowTip(FeeWeightEdit, null, "保价单号重量必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        if (childControlName == "备注回车")
                            SavePriceRemarkOrBzText.Focus();
                        else
                        {
                            FeeWeightEdit.Focus();
                        }
                        return;
                    }
                }
                else
                {
                    // Non-insured codes have the amount field emptied and disabled, so STORE_PRICE
                    // is stored as zero and BL_STORE_PRICE as 0.
                    StorePriceEdit.Text = string.Empty;
                    StorePriceEdit.Enabled = false;
                }
                //代收货款
                decimal dCodPayment =
                    string.IsNullOrEmpty(GoodsPaymentText.Text.Trim().Replace("_", string.Empty)) ? decimal.Zero :
                    ConvertToDecimal(GoodsPaymentText.Text.Trim().Replace("_", string.Empty));

                // Underscores are removed before conversion, and an empty result counts as zero;
                // every amount field below is read the same way. A positive collect amount is
                // checked against the receiver area. FilterPaymentAreaRows looks up the selected
                // area in the lookup's table, and a returned string containing "1" blocks the
                // save. A null result lets it through.
                if (dCodPayment > decimal.Zero)
                {
                    //收件区域不允许代收
                    string chk = FilterPaymentAreaRows(GetLookUpDataSource(GetLookUpProperties(ReceiverAreaLookUp)) as DataTable,
                        ReceiverAreaLookUp.Text) as string;
                    if (chk != null && chk.Contains("1"))
                    {
                        TooltipHelper.ShowTip(GoodsPaymentText, null, "当前收件区域不允许录入代收货款", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        if (childControlName == "备注回车")
                        {
                            CodPaymentTextCompany.Focus();
                            GoodsPaymentText.SelectAll();
                        }
                        else
                        {
                            GoodsPaymentText.Focus();
                            GoodsPaymentText.SelectAll();
                        }
                        return;
                    }
                }
                #endregion
                // ORDER_TYPE is 1 when AgreeCheckEdit is checked, 2 when only ReceiverMarkCheck is
                // checked, and 1 when neither is checked.
                int incomingType = AgreeCheckEdit.Checked ? 1 : (ReceiverMarkCheck.Checked ? 2 : 1);

                // The area texts are split again, this time after trimming. The three-part checks
                // above guarantee that indexes 0 to 2 exist in both arrays.
                string[] reAreaCodes = ReceiverAreaLookUp.Text.Trim().Split('-');
                string[] sendAreaCodes = SenderAreaLookUp.Text.Trim().Split('-');
                DRARELOR_BILLEntityExtend drareLor_BILLEntity = new DRARELOR_BILLEntityExtend();
                // The bill code passes through ToSafeSql before it is stored. The message entity
                // below receives the same treatment.
                SetBillCode(drareLor_BILLEntity, ToSafeSql(billCode).ToString().Trim());
                SetSendDate(drareLor_BILLEntity, Convert.ToDateTime(billDate.Text.Trim()));
                SetSendSite(drareLor_BILLEntity, GetUserCompanyName(GetSystemUserInfo()).ToString().Trim());
                SetSendSiteId(drareLor_BILLEntity, ConvertToDecimal(GetUserCompanyId(GetSystemUserInfo())));
                SetSendProvince(drareLor_BILLEntity, sendAreaCodes[0].Trim());
                // FilterAreaById maps the area text to a '-'-joined id string in the same
                // province-city-county order. Names and ids therefore line up by index, and this
                // result must also have three parts.
                string[] sendAreaIds = FilterAreaById(GetLookUpDataSource(GetLookUpProperties(SenderAreaLookUp)) as DataTable, SenderAreaLookUp.Text).ToString().Split('-');
                SetSendProvinceId(drareLor_BILLEntity, ConvertToDecimal(sendAreaIds[0]));
                SetSendCity(drareLor_BILLEntity, sendAreaCodes[1].Trim());
                SetSendCityId(drareLor_BILLEntity, ConvertToDecimal(sendAreaIds[1]));
                SetSendCounty(drareLor_BILLEntity, sendAreaCodes[2].Trim());
                SetSendCountryId(drareLor_BILLEntity, ConvertToDecimal(sendAreaIds[2]));
                SetSendMan(drareLor_BILLEntity, SenderNameText.Text.Trim());
                SetSendPhone(drareLor_BILLEntity, SenderPhoneText.Text.Trim());
                SetLoadDeparture(drareLor_BILLEntity, SenderAddressEdit.Text.Trim());
                // The stored address is the area text with its hyphens removed, followed by at
                // most the first 50 characters of the street. For example, area "A-B-C" with
                // street "D" gives "ABCD". LoadDeparture keeps the full street text.
                SetSendAddress(drareLor_BILLEntity, SenderAreaLookUp.Text.Trim().Replace("-", "") +
                    (SenderAddressEdit.Text.Trim().Length > 50 ? SenderAddressEdit.Text.Trim().Substring(0, 50) : SenderAddressEdit.Text.Trim()));
                SetLoadDestination(drareLor_BILLEntity, ReceiverAddressText.Text.Trim());
                SetReceiveProvince(drareLor_BILLEntity, reAreaCodes[0].Trim());
                string[] receiveAreaIds = FilterAreaById(GetLookUpDataSource(GetLookUpProperties(ReceiverAreaLookUp)) as DataTable, ReceiverAreaLookUp.Text).ToString().Split('-');
                SetReceiveProvinceId(drareLor_BILLEntity, ConvertToDecimal(receiveAreaIds[0]));
                SetReceiveCity(drareLor_BILLEntity, reAreaCodes[1].Trim());
                SetReceiveCityId(drareLor_BILLEntity, ConvertToDecimal(receiveAreaIds[1]));
                SetReceiveCounty(drareLor_BILLEntity, reAreaCodes[2].Trim());
                SetReceiveCountryId(drareLor_BILLEntity, ConvertToDecimal(receiveAreaIds[2]));
                SetReceiveMan(drareLor_BILLEntity, ReceiverNameText.Text.Trim());
                SetReceivePhone(drareLor_BILLEntity, ReceiverPhoneText.Text.Trim());
                SetReceiveAddress(drareLor_BILLEntity, ReceiverAreaLookUp.Text.Trim().Replace("-", "") +
                    (ReceiverAddressText.Text.Trim().Length > 50 ? ReceiverAddressText.Text.Trim().Substring(0, 50) : ReceiverAddressText.Text.Trim()));
                // TOPAYMENT is taken from the fee field as entered. For Hong Kong receivers it may
                // be converted just below.
                drareLor_BILLEntity.TOPAYMENT = string.IsNullOrEmpty(ToPaymentEdit.Text.Trim().Replace("_", string.Empty)) ? decimal.Zero :
                    ConvertToDecimal(ToPaymentEdit.Text.Trim().Replace("_", string.Empty));
                drareLor_BILLEntity.GOODS_PAYMENT = dCodPayment;

                // Conversion applies only when the receiver province is the Hong Kong entry and
                // the bill is new. Edits, where BillCodeEdit.Tag is set, skip it.
                if ("香港特别行政区".Equals(GetReceiveProvince(drareLor_BILLEntity)) && BillCodeEdit.Tag == null)  // 判断是否港澳台
                {
                    // The rate is read from the ItemsDrarelorCurrencyTransfer item details in the
                    // user-center database. The row is matched on item code, item name and an
                    // enabled flag of 1. If no value is found, both amounts stay unconverted.
                    BaseManager itemDetailsManager = new BaseItemDetailsManager(new SqLiteHelper(GetUserCenterDbConnection().ToString()), GetSystemUserInfo() as BaseUserInfo, "ItemsDrarelorCurrencyTransfer");

                    List<KeyValuePair<string, object>> findCondition = new List<KeyValuePair<string, object>>();
                    findCondition.Add(new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemCode, "港币(HKD)"));/*传入港币标准编码*/
                    findCondition.Add(new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemName, "人民币"));
                    findCondition.Add(new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldEnabled, 1));
                    string requireDistance = itemDetailsManager.GetProperty(findCondition, BaseItemDetailsEntity.FieldItemValue, null);
                    if (string.IsNullOrEmpty(requireDistance) == false)
                    {
                        if (drareLor_BILLEntity.TOPAYMENT > 0) // 判断到付款 是否大于 0
                        {
                            SetRemark(drareLor_BILLEntity, "到付款从" + drareLor_BILLEntity.TOPAYMENT + "港币转换为:");
                            // Each positive amount is multiplied by the rate and rounded to two
                            // decimals. Remark records the value before and after conversion; with
                            // a rate of 0.9, for example, 100 becomes 90.00. The rounding uses
                            // Math.Round's default mode.
                            drareLor_BILLEntity.TOPAYMENT = Math.Round(drareLor_BILLEntity.TOPAYMENT.Value * ConvertToDecimal(requireDistance), 2);
                            SetRemark(drareLor_BILLEntity, string.Concat(GetRemark(drareLor_BILLEntity), drareLor_BILLEntity.TOPAYMENT, "人民币"));
                        }
                        if (drareLor_BILLEntity.GOODS_PAYMENT > 0) // 判断代收款 是否大于 0
                        {
                            SetRemark(drareLor_BILLEntity, string.Concat(GetRemark(drareLor_BILLEntity), "代收款从" + drareLor_BILLEntity.GOODS_PAYMENT + "港币转换为:"));
                            drareLor_BILLEntity.GOODS_PAYMENT = Math.Round(drareLor_BILLEntity.GOODS_PAYMENT.Value * ConvertToDecimal(requireDistance), 2);
                            SetRemark(drareLor_BILLEntity, string.Concat(GetRemark(drareLor_BILLEntity), drareLor_BILLEntity.GOODS_PAYMENT, "人民币"));
                        }
                    }
                }

                SetGoodsName(drareLor_BILLEntity, GoodsNameCombo.Text.Trim());

                #region 重量最大值为100KG
                decimal ucWeight_P;
                // Weight is parsed with hyphens removed, so "-120" is read as 120 and rejected.
                // Unparsable text becomes 0 and passes. This check follows entity building but
                // still returns before any write.
                decimal.TryParse(FeeWeightEdit.Text.Trim().Replace("-", string.Empty), out ucWeight_P);

                if (ucWeight_P > 100)
                {
                    TooltipHelper.ShowTip(FeeWeightEdit, null, "重量的最大值为100KG，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    FeeWeightEdit.Focus();
                    FeeWeightEdit.SelectAll();
                    return;
                }

                #endregion

                // FEE_WEIGHT strips underscores, not hyphens, before conversion.
                drareLor_BILLEntity.FEE_WEIGHT = string.IsNullOrEmpty(FeeWeightEdit.Text.Trim().Replace("_", string.Empty)) == true ? decimal.Zero :
                    ConvertToDecimal(FeeWeightEdit.Text.Trim().Replace("_", string.Empty));
                drareLor_BILLEntity.TRAN_FEE = string.IsNullOrEmpty(FreightEdit.Text.Trim().Replace("_", string.Empty)) ? decimal.Zero :
                    ConvertToDecimal(FreightEdit.Text.Trim().Replace("_", string.Empty));
                drareLor_BILLEntity.BL_RETURN_BILL = ReturnBillCodeText.Text.Trim().Length > 0 ? 1 : 0;
                SetReturnBillCode(drareLor_BILLEntity, ReturnBillCodeText.Text.Trim().Replace("_", string.Empty));
                // An empty contact stores an empty string. TakeManCode comes from the contact
                // editor's Tag and is empty when that Tag is null.
                SetTakeMan(drareLor_BILLEntity, string.IsNullOrEmpty(TakeManEdit.Text.Trim()) ? "" : TakeManEdit.Text.Trim());
                SetTakeManCode(drareLor_BILLEntity, TakeManEdit.Tag == null ? "" : TakeManEdit.Tag.ToString());
                SetCustomer(drareLor_BILLEntity, CustomerButton.Text.Trim());
                // The remark text is appended to the existing Remark, so any currency-conversion
                // note comes first.
                SetRemark(drareLor_BILLEntity, string.Concat(GetRemark(drareLor_BILLEntity), RemarkEdit.Text.Trim()));
                SetCreateUserName(drareLor_BILLEntity, GetUserName(GetSystemUserInfo()).ToString().Trim());
                SetCreateUserNameId(drareLor_BILLEntity, ConvertToDecimal(GetUserId(GetSystemUserInfo())));
                SetCreateSite(drareLor_BILLEntity, GetUserCompanyCode(GetSystemUserInfo()).ToString().Trim());
                SetCreateSiteId(drareLor_BILLEntity, ConvertToDecimal(GetUserCompanyId(GetSystemUserInfo())));
                // Both the create time and the message create time come from GetCurrentDateTime.
                // The message time is read again a few lines later.
                SetCreateOn2(drareLor_BILLEntity, GetCurrentDateTime());
                drareLor_BILLEntity.STORE_PRICE = string.IsNullOrEmpty(StorePriceEdit.Text.Trim().Replace("_", string.Empty)) == true
                    ? decimal.Zero : ConvertToDecimal(StorePriceEdit.Text.Trim().Replace("_", string.Empty));
                drareLor_BILLEntity.BL_STORE_PRICE = drareLor_BILLEntity.STORE_PRICE > decimal.Zero ? 1 : 0;
                // BL_RETURN_BILL is recomputed from the stored return code, which has underscores
                // removed. This value replaces the one set from the raw field length above.
                drareLor_BILLEntity.BL_RETURN_BILL = string.IsNullOrEmpty(Convert.ToString(GetReturnBillCode(drareLor_BILLEntity))) ? 0 : 1;
                // Payment type is derived from the customer and both amounts, so it uses the
                // amounts after any currency conversion.
                SetPaymentType(drareLor_BILLEntity, CommonValidate.BackPayMentType(GetCustomer(drareLor_BILLEntity) as string, drareLor_BILLEntity.TOPAYMENT, drareLor_BILLEntity.GOODS_PAYMENT));
                // INER_NUM defaults to 1 when PieceCountEdit is blank. Otherwise its text, less
                // '_' mask characters, is converted. The same editor's Tag supplies the sub-bill codes below.
                drareLor_BILLEntity.INER_NUM = string.IsNullOrEmpty(PieceCountEdit.Text.Trim().Replace("_", string.Empty)) == true ? decimal.One : ConvertToDecimal(PieceCountEdit.Text.Trim().Replace("_", string.Empty));
                // COD flag is 1 only when GoodsPaymentText.Tag reads exactly "COD". A null Tag or
                // any other value stores 0.
                if (GoodsPaymentText.Tag != null)
                {
                    if (string.IsNullOrEmpty(GoodsPaymentText.Tag.ToString()) == false && GoodsPaymentText.Tag.ToString() == "COD")
                    {
                        SetCodFlag(drareLor_BILLEntity, 1);
                    }
                    else
                    {
                        SetCodFlag(drareLor_BILLEntity, 0);
                    }
                }
                else
                {
                    SetCodFlag(drareLor_BILLEntity, 0);
                }
                drareLor_BILLEntity.ORDER_TYPE = incomingType;
                // The send and receive guids come from ScanText and LastScanCode, converted to
                // strings and trimmed.
                SetSendGuid(drareLor_BILLEntity, ScanText.ToString().Trim());
                SetReceiveGuid(drareLor_BILLEntity, LastScanCode.ToString().Trim());

                DRARELOR_BILL_MESSAGEEntity billMessageEntity = new DRARELOR_BILL_MESSAGEEntity();
                SetMessageBillCode(billMessageEntity, ToSafeSql(billCode));
                SetCreateUserName2(billMessageEntity, GetUserName(GetSystemUserInfo()).ToString().Trim());
                SetCreateSite2(billMessageEntity, GetUserCompanyName(GetSystemUserInfo()).ToString().Trim());
                SetCreateOn(billMessageEntity, GetCurrentDateTime());
                // The sender message flag follows ManualCheck only when the sender phone matched
                // the first pattern. Otherwise it is zero.
                if (isTel)
                {
                    billMessageEntity.SEND_SIGN_TYPE = ManualCheck.Checked ? 1 : 0;
                }
                else
                {
                    billMessageEntity.SEND_SIGN_TYPE = decimal.Zero;
                }
                // The receive and dispatch flags follow their checkboxes only when the receiver
                // phone matched the first pattern. Otherwise both are zero.
                if (isTelreci)
                {
                    billMessageEntity.DISP_RECEIVE_TYPE = ReceiveCheck.Checked ? 1 : 0;
                    billMessageEntity.DISP_DISPA_TYPE = DispatchCheck.Checked ? 1 : 0;
                }
                else
                {
                    billMessageEntity.DISP_RECEIVE_TYPE = decimal.Zero;
                    billMessageEntity.DISP_DISPA_TYPE = decimal.Zero;
                }
                // BL_MESSAGE is 1 when any of the three checkboxes is checked. It does not depend
                // on which phone patterns matched, so it can be 1 while every flag on the message
                // entity is 0.
                drareLor_BILLEntity.BL_MESSAGE =
                    ManualCheck.Checked == false && ReceiveCheck.Checked == false && DispatchCheck.Checked == false
                        ? 0
                        : 1;
                // billInput carries the bill code that CreateSubBill, AddSubBill and SaveSubBill
                // use for the sub-bill entities.
                BillInput billInput = new BillInput();
                billInput.billCode = billCode;
                List<DRARELOR_BILL_SUBEntity> reBackList =
                    new List<DRARELOR_BILL_SUBEntity>();
                // Sub bills are built only when PieceCountEdit has a Tag and its text is not
                // "0". Each '/'-separated code in the Tag becomes one entity, so "X/Y" gives two.
                if (PieceCountEdit.Tag != null &&
                    PieceCountEdit.Text != "0")
                {
                    string[] reSubCodes =
                        PieceCountEdit.Tag.ToString().Split('/');
                    reBackList.AddRange(reSubCodes.Select(element => billInput.CreateSubBill(element)));
                }
                #region 多次操作处理同一数据库资源
                // All three managers are built on sqlLiteHelper, the same object the transaction
                // is begun, committed and rolled back on. Their writes therefore share one
                // transaction.
                DRARELOR_BILLManager billEnterBll = new DRARELOR_BILLManager(sqlLiteHelper);
                DRARELOR_BILL_MESSAGEManager billMessage = new DRARELOR_BILL_MESSAGEManager(sqlLiteHelper);
                billInput.subBillManager = new DRARELOR_BILL_SUBManager(sqlLiteHelper);
                //开启事务
                BeginDbTransaction(sqlLiteHelper);
                #endregion
                #region 更新面单
                if (BillCodeEdit.Tag != null)
                {
                    // The message update runs only after the bill update reports affected rows.
                    if (UpdateBill(billEnterBll, drareLor_BILLEntity) > 0)
                    {
                        if (UpdateMessageByCode(billMessage, billMessageEntity, sqlLiteHelper) > 0)
                        {
                            if (reBackList.Any() == true)
                            {
                                //修改回单与多个订单关联表
                                DeleteSubBill(billInput.subBillManager,
                                    BillCodeEdit.Text);
                                // Sub-bill links are replaced: the old links for this code are
                                // deleted, then each new entity is added. Count enumerates the
                                // lazy Select, which performs the adds. The commit happens only
                                // when every add returns a non-empty result, so with two codes,
                                // backCount must be 2.
                                int backCount =
                                    reBackList.Select(back => billInput.AddSubBill(back))
                                        .Count(back => back.Length > 0);

                                if (reBackList.Count == backCount)
                                {
                                    CommitDbTransaction(sqlLiteHelper);
                                }
                                else
                                {
                                    RollbackDbTransaction(sqlLiteHelper);
                                    ShowMessage(string.Format("{0}运单更新失败", GetBillCode(drareLor_BILLEntity)),
                                        AppMessage.MSG0000);
                                    return;
                                }
                            }
                            else
                            {
                                // With no sub-bills and PieceCountEdit reading "1", the existing
                                // links for this code are still deleted before the commit.
                                if (PieceCountEdit.Text == "1")
                                {
                                    //修改回单与多个订单关联表
                                    DeleteSubBill(billInput.subBillManager,
                                        BillCodeEdit.Text);
                                }
                                CommitDbTransaction(sqlLiteHelper);
                            }
                            // After an update, the grid is rebound from the session table
                            // "table1Name" and the view moves back to the focused row. The toolbar
                            // items are toggled and the amount fields disabled.
                            PlayBillSuccessSound();
                            SetGridDataSource(BillGrid, GetTableByName(GetDataSetTables(GetSessionInfo()), "table1Name"));
                            GetSelectedGridRows(BillGridView);
                            MoveViewBy(BillGridView, GetFocusedRowIndex(BillGridView));
                            ActionBarItem.Enabled = true;
                            clearButtonItem.Enabled = true;
                            ToolbarMenuItem.Enabled = true;
                            SaveBarButton.Enabled = false;
                            GoodsPaymentText.Enabled = false;
                            ToPaymentEdit.Enabled = false;
                            StorePriceEdit.Enabled = false;
                            BillCodeEdit.Enabled = true;
                            BillCodeEdit.Text = string.Empty;
                            // Clearing Tag returns the form to new-bill mode, so the next
                            // submission takes the insert path.
                            BillCodeEdit.Tag = null;
                            ResetForm(true, false);
                            BillCodeEdit.Focus();
                            BillCodeEdit.SelectAll();
                            //绑定按钮
                            ClickBind();
                        }
                        else
                        {
                            RollbackDbTransaction(sqlLiteHelper);
                            ShowMessage(string.Format("{0}运单更新失败", GetBillCode(drareLor_BILLEntity)),
                                AppMessage.MSG0000);
                        }
                    }
                    else
                    {
                        // A bill update that affects no rows rolls back the transaction and names
                        // the bill in the message.
                        RollbackDbTransaction(sqlLiteHelper);
                        ShowMessage(string.Format("{0}运单更新失败", GetBillCode(drareLor_BILLEntity)),
                            AppMessage.MSG0000);
                    }
                }
                #endregion
                #region 新增面单
                else if (billEnterBll.Add(drareLor_BILLEntity, false, false).Length > 0 && AddMessageRecord(billMessage, billMessageEntity, sqlLiteHelper) > 0)
                {
                    // On the insert path, the bill's Add must return a non-empty result before the
                    // message record is added, because && short-circuits. Sub bills are saved only
                    // after both succeed, and the commit requires every SaveSubBill result to be
                    // non-empty.
                    if (reBackList.Any() == true)
                    {
                        int backCount =
                            reBackList.Select(total => billInput.SaveSubBill(total))
                                .Count(back => back.Length > 0);

                        if (reBackList.Count == backCount)
                        {
                            CommitDbTransaction(sqlLiteHelper);
                        }
                        else
                        {
                            RollbackDbTransaction(sqlLiteHelper);
                            ShowMessage(string.Format("{0}运单保存失败", GetBillCode(drareLor_BILLEntity)),
                                AppMessage.MSG0000);
                            return;
                        }
                    }
                    else
                    {
                        CommitDbTransaction(sqlLiteHelper);
                    }
                    PlayBillSuccessSound();
                    // Only new bills increase the daily entry count. Edits do not.
                    CommonValidate.UpdateEnterCountByDate(GetCurrentDateTime(), 1, 1);
                    SetGridDataSource(BillGrid, GetTableByName(GetDataSetTables(GetSessionInfo()), "table1Name"));
                    // The bill-code column summary shows "小计N条", where N is the grid's current row
                    // count after rebinding.
                    SetSummaryDisplayFormat(GetColumnSummaryItem(GetColumnSummary(GetBandedColumnByName(GetBandedViewColumns(BillGridView), DRARELOR_BILLEntity.FieldBILL_CODE)), 0),
                        string.Format("小计{0}条", GetViewRowCount(BillGridView)));
                    MoveToLastRow(BillGridView);
                    BillCodeEdit.Text = string.Empty;
                    BillCodeEdit.Tag = null;
                    // The first ResetForm argument is true when the saved bill had no customer.
                    // This reset does not go through ClickBind, unlike the update path.
                    ResetForm(string.IsNullOrEmpty(GetCustomer(drareLor_BILLEntity) as string), false);
                    GoodsPaymentText.Enabled = false;
                    ToPaymentEdit.Enabled = false;
                    StorePriceEdit.Enabled = false;
                    if (childControlName == "备注回车")
                    {
                        StatusLabel2.Focus();
                    }
                    else
                    {
                        BillCodeEdit.Focus();
                    }
                }
                else
                {
                    RollbackDbTransaction(sqlLiteHelper);
                    ShowMessage(string.Format("{0}运单保存失败", GetBillCode(drareLor_BILLEntity)),
                        AppMessage.MSG0000);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception rolls back the transaction and is shown to the user.
                RollbackDbTransaction(sqlLiteHelper);
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
            }
            finally
            {
                // Runs on every exit of the method, whether it succeeded, stopped on validation or
                // failed.
                ApplySmsDefaults(this, null);

            }
        }
        #endregion


        #endregion

    } // class FrmEnterBill
} // namespace DRARELOR.WayBill
