/*
 * Validates the waybill entry form field by field in a fixed order, then stores the bill, its
 * message flags and any sub-bill rows in one SQLite transaction. Most failed checks show a
 * tooltip, move focus to the offending editor (or to a neighbouring control when tabToName is
 * "备注回车"), and return before anything is written. BillCodeEdit.Tag acts as the mode flag: when it
 * is null the bill is added as new and also checked against local duplicates, otherwise the
 * existing row is updated. Some checks also enable, disable or clear the amount editors according
 * to the bill code pattern, and these changes stay on the form even when a later check fails.
 * EndLoading2 in the finally block runs on every exit, including the early validation returns.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Business;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;
    using DRARELOR.WayBill.WinFormUtil;

    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Validates the form and saves one bill. tabToName only steers focus after a failed check:
        /// when it equals "备注回车", most failures focus a related label or *NextControl instead of
        /// the editor that failed. With the default null, focus goes to the failing editor itself.
        /// </summary>
        private void SaveBill(string tabToName = null)
        {
            // The helper is created outside the try so the catch block can roll back on it. The
            // bill, message and sub-bill managers built further down all share this one helper,
            // which is what lets a single Begin/Commit/Rollback cover all three tables.
            SqLiteHelper dbHelper = new SqLiteHelper(GetSqliteConnection());
            try
            {
                // BillInputState carries the trimmed bill code through the method. Later it also
                // holds the sub-bill manager, and supplies the BuildBillSubEntity, SaveSubBill and
                // SaveSubBillRetry methods that are passed as delegates to the LINQ Select calls.
                BillInputState agentBillOrder2 = new BillInputState();
                agentBillOrder2.billCode = this.BillCodeEdit.Text.Trim();
                if (agentBillOrder2.billCode.Length == 0)
                {
                    // Stopping and then starting the timer restarts its interval from zero, so a
                    // repeated empty submit does not let an earlier countdown finish early.
                    this.FocusTimer.Stop();
                    this.FocusTimer.Start();
                    TooltipHelper.ShowTip(BillCodeEdit, null, "请输入运单编号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    // The same focus choice appears after nearly every check below. The "备注回车"
                    // value sends focus to a neighbouring control rather than back into the bill
                    // code editor.
                    if (tabToName == "备注回车")
                    {
                        this.StatusLabel2.Focus();
                    }
                    else
                    {
                        this.BillCodeEdit.Focus();
                    }
                    return;
                }
                // Bill numbers take one of two paths. Numbers matching standardDRARELOR must also
                // match standardeOrderDRARELOR. Numbers that do not match it must instead match
                // NoHasStandardDRARELOR. Any other number is rejected before the duplicate checks
                // run.
                if (!standardDRARELOR.IsMatch(agentBillOrder2.billCode))
                {
                    if (!NoHasStandardDRARELOR.IsMatch(agentBillOrder2.billCode))
                    {
                        if (tabToName == "备注回车")
                        {
                            this.StatusLabel2.Focus();
                        }
                        else
                        {
                            this.BillCodeEdit.Focus();
                        }
                        // Selecting the rejected text lets the user overwrite it with the next
                        // keystroke. The same SelectAll pattern follows most of the bill code
                        // checks below.
                        this.BillCodeEdit.SelectAll();
                        TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法单号，请举报至021-55501234，有奖励，不举报会被处罚哦！", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        return;
                    }
                }
                else if (!standardeOrderDRARELOR.IsMatch(agentBillOrder2.billCode))
                {
                    if (tabToName == "备注回车")
                    {
                        this.StatusLabel2.Focus();
                    }
                    else
                    {
                        this.BillCodeEdit.Focus();
                    }
                    this.BillCodeEdit.SelectAll();
                    TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法电子面单号，请举报至021-55501234，有奖励，不举报会被处罚哦！", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return;
                }
                // The local duplicate lookup runs only for a new bill (Tag null). In edit mode the
                // code already exists locally by definition, so this lookup is skipped there.
                if ((this.BillCodeEdit.Tag == null) && this.Find(this.BillCodeEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(BillCodeEdit, null, "本地已经存在此运单号码，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.StatusLabel2.Focus();
                    }
                    else
                    {
                        this.BillCodeEdit.Focus();
                    }
                    this.BillCodeEdit.SelectAll();
                    return;
                }
                // The server check runs in both modes. Any non-empty string returned by IsExists
                // counts as "already on the server", whatever its text.
                string message = new DRARELOR_BILLBLL().IsExists(this.BillCodeEdit.Text.Trim());
                if (!string.IsNullOrEmpty(message))
                {
                    TooltipHelper.ShowTip(BillCodeEdit, null, "服务器已经存在此运单号码，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.StatusLabel2.Focus();
                    }
                    else
                    {
                        this.BillCodeEdit.Focus();
                    }
                    this.BillCodeEdit.SelectAll();
                    return;
                }
                string strNewBillCode = null;
                // A bill that IsSignBill reports as already signed cannot be entered. The ref
                // argument is filled by that call and is not read again in this method.
                if (SignBill.IsSignBill(agentBillOrder2.billCode, ref strNewBillCode))
                {
                    TooltipHelper.ShowTip(BillCodeEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.StatusLabel2.Focus();
                    }
                    else
                    {
                        this.BillCodeEdit.Focus();
                    }
                    this.BillCodeEdit.SelectAll();
                    return;
                }
                DateTime time;
                // The pickup date must parse. An unparseable date is replaced with today's date in
                // BaseSystemInfo.DateFormat, and the save stops so the user sees the corrected
                // value.
                if (DateTime.TryParse(this.PickupDateEdit.Text.Trim(), out time))
                {
                    DateTime time2 = CommonValidate.StringToDate(this.PickupDateEdit.Text.Trim());
                    // The lower bound is built by formatting "now minus 6 days" and parsing it
                    // back. Formatting with a date-only format would drop the time of day.
                    // Example: run on day D, and any pickup date from D−6 up to the current moment
                    // passes, which is seven calendar days counting D.
                    DateTime time3 = CommonValidate.StringToDate(DateTime.Now.AddDays(-6.0).ToString(BaseSystemInfo.DateFormat));
                    if ((time2 < time3) || (time2 > DateTime.Now))
                    {
                        // Unlike most checks, this one uses a modal message box and leaves focus
                        // where it was.
                        MessageBoxEx.Show(string.Format("当前寄件日期不在编辑日期七天范围之内（{0}-{1}），请重新选择", time3.ToString(BaseSystemInfo.DateFormat), DateTime.Now.ToString(BaseSystemInfo.DateFormat)), AppMessage.MSG0000);
                        return;
                    }
                }
                else
                {
                    TooltipHelper.ShowTip(this.PickupDateEdit, null, "寄件日期无效，请正确填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    this.PickupDateEdit.EditValue = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                    return;
                }
                // Sender name is required. An asterisk anywhere in the name is rejected at 154,
                // and that check also empties the editor.
                if (this.ContactEdit.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(ContactEdit, null, "寄件人不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.SenderNameNextControl.Focus();
                    }
                    else
                    {
                        this.ContactEdit.Focus();
                    }
                    return;
                }
                if (this.ContactEdit.Text.Trim().Contains("*"))
                {
                    this.ContactEdit.EditValue = string.Empty;
                    TooltipHelper.ShowTip(ContactEdit, null, "寄件人不可以包含特殊字符（*）号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.SenderNameNextControl.Focus();
                    }
                    else
                    {
                        this.ContactEdit.Focus();
                    }
                    return;
                }
                // ExtraInfoEdit holds the sender phone. Its Tag must hold two regular expressions
                // joined by '~'. A null Tag, or a Tag without a '~', throws here and ends in the
                // catch block.
                string[] strArray4 = this.ExtraInfoEdit.Tag.ToString().Split(new char[] { '~' });
                string input = this.ExtraInfoEdit.Text.Trim();
                // An empty sender phone is not an error. It is replaced by the fixed number shown,
                // and that value is then tested against the patterns like any typed number.
                if (input.Length == 0)
                {
                    this.ExtraInfoEdit.EditValue = "4001234567";
                    input = this.ExtraInfoEdit.Text.Trim();
                }
                // The phone passes if either pattern matches. flag3 (first pattern) is read again
                // at 874, where it decides whether the sender sign-type flag is stored.
                bool flag3 = Regex.IsMatch(input, strArray4[0]);
                bool flag4 = Regex.IsMatch(input, strArray4[1]);
                if (!flag3 && !flag4)
                {
                    TooltipHelper.ShowTip(ExtraInfoEdit, null, "请输入正确的寄件电话，支持座机和手机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.SenderLabel.Focus();
                    }
                    else
                    {
                        this.ExtraInfoEdit.Focus();
                    }
                    return;
                }
                if (this.senderAreaLookup.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(senderAreaLookup, null, "寄件区域不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.SenderAreaNextControl.Focus();
                    }
                    else
                    {
                        this.senderAreaLookup.Focus();
                    }
                    return;
                }
                // The area text must split on '-' into exactly three parts, read later as
                // province, city and county. Example: "P-C-X" passes; "P-C" or "P-C-X-Y" is
                // rejected.
                string[] strArray5 = this.senderAreaLookup.Text.Split(new char[] { '-' });
                if (strArray5.Length != 3)
                {
                    TooltipHelper.ShowTip(senderAreaLookup, null, "寄件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.SenderAreaNextControl.Focus();
                    }
                    else
                    {
                        this.senderAreaLookup.Focus();
                    }
                    return;
                }
                // When the form has a default area, the sender province (first part) must equal
                // the default's first part by ordinal, case-sensitive comparison. Example: default
                // "A-B-C" accepts "A-Q-R" and rejects "D-B-C". With no default, any province
                // passes.
                if (!string.IsNullOrWhiteSpace(this.DefaultLookupValue))
                {
                    string[] strArray6 = this.DefaultLookupValue.Split(new char[] { '-' });
                    if (string.CompareOrdinal(strArray5[0], strArray6[0]) != 0)
                    {
                        TooltipHelper.ShowTip(senderAreaLookup, null, "寄件区域省份必须是当前网点所在省份（" + strArray6[0] + "），请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        if (tabToName == "备注回车")
                        {
                            this.SenderAreaNextControl.Focus();
                        }
                        else
                        {
                            this.senderAreaLookup.Focus();
                        }
                        return;
                    }
                }
                // The street address must be at least 3 characters after trimming. There is no
                // upper limit here; text over 50 characters is cut when the full address is built
                // at 782.
                if (this.AddressEdit.Text.Trim().Length < 3)
                {
                    TooltipHelper.ShowTip(AddressEdit, null, "请填写寄件人街道地址，最少3个字，最多不能超过50个字，不可以全英文、全数字。", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.SenderAddressNextControl.Focus();
                    }
                    else
                    {
                        this.AddressEdit.Focus();
                    }
                    return;
                }
                // The address is rejected if any of the three numeric helpers accepts it, so it
                // cannot be purely a number in whatever form those helpers recognise.
                if (IsNumericValue(this.AddressEdit.Text.Trim()) || IsIntegerText(this.AddressEdit.Text.Trim()) || IsDoubleValue(this.AddressEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(AddressEdit, null, "寄件人街道地址不能全部为数字", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.SenderAddressNextControl.Focus();
                    }
                    else
                    {
                        this.AddressEdit.Focus();
                    }
                    return;
                }
                // This pattern matches text made only of ASCII letters. The same instance is
                // reused for the receiver address at 391.
                Regex regex = new Regex("^[A-Za-z]+$");
                if (MatchesRegex(regex, this.AddressEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(AddressEdit, null, "寄件人街道地址不能全部为字母", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.SenderAddressNextControl.Focus();
                    }
                    else
                    {
                        this.AddressEdit.Focus();
                    }
                    return;
                }
                // ConsigneeMobileEdit holds the receiver name; it is stored as RECEIVER_NAME at
                // 791.
                if (this.ConsigneeMobileEdit.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(ConsigneeMobileEdit, null, "收件人不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.ReceiverNameNextControl.Focus();
                    }
                    else
                    {
                        this.ConsigneeMobileEdit.Focus();
                    }
                    return;
                }
                if (this.ConsigneeMobileEdit.Text.Trim().Contains("*"))
                {
                    // For the asterisk case, focus is chosen by EnterBillCodeText rather than
                    // tabToName. Unlike the sender check, the editor is not cleared.
                    if (this.EnterBillCodeText)
                    {
                        this.AddressEdit.Focus();
                    }
                    else
                    {
                        this.ConsigneeMobileEdit.Focus();
                    }
                    TooltipHelper.ShowTip(ConsigneeMobileEdit, null, "收件人不可以包含特殊字符（*）号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return;
                }
                // BillNoTextEdit holds the receiver phone (stored as RECEIVER_PHONE). Its Tag
                // carries the same '~'-joined pair of patterns as the sender phone.
                string[] strArray7 = this.BillNoTextEdit.Tag.ToString().Split(new char[] { '~' });
                string str4 = this.BillNoTextEdit.Text.Trim();
                if (str4.Length == 0)
                {
                    // An empty receiver phone is filled with the fixed number only while
                    // ShowDetailCheckEdit is checked. Otherwise it is required. The same checkbox
                    // also feeds the order type at 764.
                    if (this.ShowDetailCheckEdit.Checked)
                    {
                        this.BillNoTextEdit.EditValue = "4001234567";
                        str4 = this.BillNoTextEdit.Text.Trim();
                    }
                    else
                    {
                        TooltipHelper.ShowTip(BillNoTextEdit, null, "请填写收件电话", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        if (tabToName == "备注回车")
                        {
                            this.ReceiverLabel.Focus();
                        }
                        else
                        {
                            this.BillNoTextEdit.Focus();
                        }
                        return;
                    }
                }
                // As for the sender phone, either pattern is enough. flag5 (first pattern) is read
                // again at 882 to decide whether the two dispatch flags are stored.
                bool flag5 = Regex.IsMatch(str4, strArray7[0]);
                bool flag6 = Regex.IsMatch(str4, strArray7[1]);
                if (!flag5 && !flag6)
                {
                    TooltipHelper.ShowTip(BillNoTextEdit, null, "请输入正确的收件电话，支持座机和手机", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.ReceiverLabel.Focus();
                    }
                    else
                    {
                        this.BillNoTextEdit.Focus();
                    }
                    return;
                }
                if (this.receiverAreaLookup.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(receiverAreaLookup, null, "收件区域不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.ReceiverAreaNextControl.Focus();
                    }
                    else
                    {
                        this.receiverAreaLookup.Focus();
                    }
                    return;
                }
                // Same three-part rule as the sender area. No same-province rule is applied to the
                // receiver.
                string[] strArray9 = this.receiverAreaLookup.Text.Split(new char[] { '-' });
                if (strArray9.Length != 3)
                {
                    TooltipHelper.ShowTip(receiverAreaLookup, null, "收件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.ReceiverAreaNextControl.Focus();
                    }
                    else
                    {
                        this.receiverAreaLookup.Focus();
                    }
                    return;
                }
                // DeclaredValueEdit holds the receiver street address (RECEIVER_ADDRESS at 783).
                // It gets the same length, all-numeric and all-letter checks as the sender
                // address.
                if (this.DeclaredValueEdit.Text.Trim().Length < 3)
                {
                    TooltipHelper.ShowTip(DeclaredValueEdit, null, "请填写寄件人街道地址，最少3个字，最多不能超过50个字，不可以全英文、全数字。", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.ReceiverAddressNextControl.Focus();
                    }
                    else
                    {
                        this.DeclaredValueEdit.Focus();
                    }
                    return;
                }
                if (IsNumericValue(this.DeclaredValueEdit.Text.Trim()) || IsIntegerText(this.DeclaredValueEdit.Text.Trim()) || IsDoubleValue(this.DeclaredValueEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(DeclaredValueEdit, null, "收件人街道地址不能全部为数字", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.ReceiverAddressNextControl.Focus();
                    }
                    else
                    {
                        this.DeclaredValueEdit.Focus();
                    }
                    return;
                }
                if (MatchesRegex(regex, this.DeclaredValueEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(DeclaredValueEdit, null, "收件人街道地址不能全部为字母", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.ReceiverAddressNextControl.Focus();
                    }
                    else
                    {
                        this.DeclaredValueEdit.Focus();
                    }
                    return;
                }
                // Goods type is required. This check always focuses the combo, ignoring tabToName.
                if (this.GoodsTypeCombo.Text.Trim().Length == 0)
                {
                    TooltipHelper.ShowTip(GoodsTypeCombo, null, "物品类型不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    this.GoodsTypeCombo.Focus();
                    return;
                }
                double num;
                double num2;
                int num3;
                double num4;
                // For electronic bill codes (standardDRARELOR), or codes that
                // IsExistYouXinSongBill reports, both amount editors are enabled. MobileEdit holds
                // the to-pay amount and CodAmountEdit the collect-on-delivery amount. Text that
                // does not parse counts as 0.
                if (standardDRARELOR.IsMatch(agentBillOrder2.billCode) || this.IsExistYouXinSongBill(agentBillOrder2.billCode))
                {
                    this.CodAmountEdit.EnabledOrDisable(true);
                    this.MobileEdit.EnabledOrDisable(true);
                    num = 0.0;
                    double.TryParse(this.MobileEdit.Text.Trim(), out num);
                    num2 = 0.0;
                    double.TryParse(this.CodAmountEdit.Text.Trim(), out num2);
                    // Any non-zero amount needs OrderTypeCheck ticked. At most one of the two may
                    // be positive. To-pay must lie in 0–5000, and COD must lie within
                    // BillAppMessage's electronic-bill min and max. Example: to-pay 6000 with COD
                    // 0 is rejected; to-pay 100 with COD 50 is rejected as both entered.
                    if ((num != 0.0) || (num2 != 0.0))
                    {
                        if (!this.OrderTypeCheck.Checked)
                        {
                            MessageBoxEx.Show("电子面单优鲜送类型不允许录入代收或到付金额", AppMessage.MSG0000);
                            return;
                        }
                        if ((num > 0.0) && (num2 > 0.0))
                        {
                            TooltipHelper.ShowTip(MobileEdit, null, "电子面单到付和代收金额只能录入一个，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            this.MobileEdit.Focus();
                            this.MobileEdit.SelectAll();
                            return;
                        }
                        if ((num != 0.0) && (num2 == 0.0))
                        {
                            if ((num < 0.0) || (num > 5000.0))
                            {
                                TooltipHelper.ShowTip(MobileEdit, null, "电子面单到付金额只能录入0-5000元，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                this.MobileEdit.Focus();
                                this.MobileEdit.SelectAll();
                                return;
                            }
                        }
                        else if ((num == 0.0) && (num2 > 0.0))
                        {
                            if ((num2 < BillAppMessage.MinElectricBillGoodsPayment) || (num2 > BillAppMessage.MaxElectricBillGoodsPayment))
                            {
                                TooltipHelper.ShowTip(CodAmountEdit, null, string.Format("电子面单代收金额只能录入{0}-{1}元，请重新填写", BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                this.CodAmountEdit.Focus();
                                this.CodAmountEdit.SelectAll();
                                return;
                            }
                        }
                    }
                }
                // Codes matching hashDeliverD are COD bills. This forces OrderTypeCheck on,
                // enables only the COD editor and clears the to-pay editor, and these changes
                // happen before the COD amount is checked.
                if (hashDeliverD.IsMatch(agentBillOrder2.billCode))
                {
                    this.OrderTypeCheck.Checked = true;
                    this.CodAmountEdit.EnabledOrDisable(true);
                    this.MobileEdit.EnabledOrDisable(false);
                    this.MobileEdit.EditValue = string.Empty;
                    if (string.IsNullOrWhiteSpace(this.CodAmountEdit.Text.Trim()))
                    {
                        TooltipHelper.ShowTip(CodAmountEdit, null, "代收面单必须填写代收金额，请正确填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        this.CodAmountEdit.EditValue = string.Empty;
                        if (tabToName == "备注回车")
                        {
                            this.CodAmountNextControl.Focus();
                            this.CodAmountEdit.SelectAll();
                            return;
                        }
                        this.CodAmountEdit.Focus();
                        this.CodAmountEdit.SelectAll();
                        return;
                    }
                    // A COD below 1 is rejected. Example: 0.5 fails here; 1 moves on to the zero
                    // and maximum checks.
                    if (ConvertToDouble(this.CodAmountEdit.Text.Trim()) < 1.0)
                    {
                        TooltipHelper.ShowTip(CodAmountEdit, null, "代收面单代收金额不能小于1，请重新输入", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        this.CodAmountEdit.EditValue = string.Empty;
                        if (tabToName == "备注回车")
                        {
                            this.CodAmountNextControl.Focus();
                            this.CodAmountEdit.SelectAll();
                            return;
                        }
                        this.CodAmountEdit.Focus();
                        this.CodAmountEdit.SelectAll();
                        return;
                    }
                    num4 = 0.0;
                    // If the text does not parse as a double, the zero and maximum checks below
                    // are skipped. Convert.ToDecimal at 744 then throws and the catch block
                    // reports it.
                    if (double.TryParse(this.CodAmountEdit.Text.Trim(), out num4))
                    {
                        if (num4 == 0.0)
                        {
                            TooltipHelper.ShowTip(CodAmountEdit, null, "代收面单代收金额必填，且不能为0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            this.CodAmountEdit.EditValue = string.Empty;
                            if (tabToName == "备注回车")
                            {
                                this.CodAmountNextControl.Focus();
                                this.CodAmountEdit.SelectAll();
                                return;
                            }
                            this.CodAmountEdit.Focus();
                            this.CodAmountEdit.SelectAll();
                            return;
                        }
                        // An empty Tag is set to 10000 just before it is read, so the first branch
                        // always runs and the limit applied is MaxElectricBillGoodsPayment.
                        if ((this.CodAmountEdit.Tag == null) || string.IsNullOrWhiteSpace(this.CodAmountEdit.Tag.ToString()))
                        {
                            // Storing 10000 here also affects 852: the Tag then reads "10000", not
                            // "COD", so IsCod is stored as 0 unless something else set the Tag to
                            // "COD" first.
                            this.CodAmountEdit.Tag = 10000;
                        }
                        if (!string.IsNullOrWhiteSpace(this.CodAmountEdit.Tag.ToString()))
                        {
                            int maxGoodsPayment = BillAppMessage.MaxElectricBillGoodsPayment;
                            // Example: with a maximum of M, exactly M passes and anything above M
                            // is rejected.
                            if (num4 > maxGoodsPayment)
                            {
                                TooltipHelper.ShowTip(CodAmountEdit, null, string.Format("代收货款输入有误，必须小于等于{0}", maxGoodsPayment), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                this.CodAmountEdit.Focus();
                                this.CodAmountEdit.SelectAll();
                                return;
                            }
                        }
                        else
                        {
                            double num5 = BillAppMessage.MaxElectricBillGoodsPayment;
                            if (!string.IsNullOrWhiteSpace(this.CodAmountEdit.Tag.ToString()))
                            {
                                num5 = Convert.ToDouble(this.CodAmountEdit.Tag.ToString());
                            }
                            if (num4 > num5)
                            {
                                if (tabToName == "备注回车")
                                {
                                    this.CodAmountNextControl.Focus();
                                    this.CodAmountEdit.SelectAll();
                                    return;
                                }
                                this.CodAmountEdit.Focus();
                                this.CodAmountEdit.SelectAll();
                                return;
                            }
                        }
                    }
                }
                else if (!standardDRARELOR.IsMatch(agentBillOrder2.billCode) || !standardeOrderDRARELOR.IsMatch(agentBillOrder2.billCode))
                {
                    if (!this.IsExistYouXinSongBill(agentBillOrder2.billCode))
                    {
                        this.CodAmountEdit.EnabledOrDisable(false);
                        this.CodAmountEdit.EditValue = string.Empty;
                    }
                }
                // Codes matching yuntongHandOrElectricDelivery are to-pay bills. This forces
                // OrderTypeCheck on, enables the to-pay editor, and disables and clears the COD
                // editor. A to-pay amount is required.
                if (yuntongHandOrElectricDelivery.IsMatch(agentBillOrder2.billCode))
                {
                    this.OrderTypeCheck.Checked = true;
                    this.MobileEdit.EnabledOrDisable(true);
                    this.CodAmountEdit.EnabledOrDisable(false);
                    this.CodAmountEdit.EditValue = string.Empty;
                    if (string.IsNullOrWhiteSpace(this.MobileEdit.Text.Trim()))
                    {
                        if (tabToName == "备注回车")
                        {
                            this.ToPaymentNextControl.Focus();
                            this.MobileEdit.SelectAll();
                        }
                        else
                        {
                            this.MobileEdit.Focus();
                            this.MobileEdit.SelectAll();
                        }
                        TooltipHelper.ShowTip(MobileEdit, null, "到付面单到付款必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        return;
                    }
                    num3 = 0;
                    // The Tag is set to 5000 immediately before being parsed, so the parse always
                    // succeeds and num3 is 5000. Example: 5000 is accepted, 5000.01 is rejected,
                    // and 0 is rejected as missing.
                    this.MobileEdit.Tag = 5000;
                    if (int.TryParse(this.MobileEdit.Tag.ToString(), out num3))
                    {
                        num4 = 0.0;
                        // Text that does not parse skips these checks. Convert.ToDecimal at 794
                        // then throws and the catch block shows the error.
                        if (double.TryParse(this.MobileEdit.Text.Trim(), out num4))
                        {
                            if (num4 == 0.0)
                            {
                                TooltipHelper.ShowTip(MobileEdit, null, "到付面单到付款必填，且不能为0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                if (tabToName == "备注回车")
                                {
                                    this.ToPaymentNextControl.Focus();
                                    this.MobileEdit.SelectAll();
                                }
                                else
                                {
                                    this.MobileEdit.Focus();
                                    this.MobileEdit.SelectAll();
                                }
                                return;
                            }
                            if (num4 > num3)
                            {
                                TooltipHelper.ShowTip(MobileEdit, null, string.Format("到付款输入有误，必须大于0，小于等于{0}", num3), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                if (tabToName == "备注回车")
                                {
                                    this.ToPaymentNextControl.Focus();
                                    this.MobileEdit.SelectAll();
                                }
                                else
                                {
                                    this.MobileEdit.Focus();
                                    this.MobileEdit.SelectAll();
                                }
                                return;
                            }
                        }
                    }
                    else
                    {
                        num4 = 0.0;
                        if (double.TryParse(this.MobileEdit.Text.Trim(), out num4) && (num4 > 5000.0))
                        {
                            TooltipHelper.ShowTip(MobileEdit, null, string.Format("到付款输入有误，必须大于0，小于等于{0}", 5000), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            if (tabToName == "备注回车")
                            {
                                this.ToPaymentNextControl.Focus();
                                this.MobileEdit.SelectAll();
                            }
                            else
                            {
                                this.MobileEdit.Focus();
                                this.MobileEdit.SelectAll();
                            }
                            return;
                        }
                    }
                }
                else if (!standardDRARELOR.IsMatch(agentBillOrder2.billCode) || !standardeOrderDRARELOR.IsMatch(agentBillOrder2.billCode))
                {
                    if (!this.IsExistYouXinSongBill(agentBillOrder2.billCode))
                    {
                        this.MobileEdit.EnabledOrDisable(false);
                        this.MobileEdit.EditValue = string.Empty;
                    }
                }
                // ConsigneeEdit holds the optional return-bill number (RETURN_BILL_NO). It is
                // validated only when filled in, and CheckReturnBillCode decides the format. This
                // tooltip stays up for 3000 ms instead of 2000 because of its longer text.
                if (!string.IsNullOrWhiteSpace(this.ConsigneeEdit.Text.Trim()) && !CheckReturnBillCode(this.ConsigneeEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(ConsigneeEdit, null, "回单号填写有误！" + GetNewLine() + "1.2013开头后面八位数字" + GetNewLine() + "2.90开头后面七位数字" + GetNewLine() + "3.80开头后面六位数字", ToolTipLocation.BottomLeft, ToolTipType.Standard, 3000, true, ToolTipIconType.None, null, 0);
                    if (tabToName == "备注回车")
                    {
                        this.ReturnBillNextControl.Focus();
                        this.ConsigneeEdit.SelectAll();
                    }
                    else
                    {
                        this.ConsigneeEdit.Focus();
                        this.ConsigneeEdit.SelectAll();
                    }
                    return;
                }
                decimal minValue = 0M;
                // IsStoreBillCode returns the insured-value ceiling through the ref argument.
                // Insured bills force OrderTypeCheck on and require both a weight and an insured
                // amount. Example: with a ceiling of 1000, entering 1200 is rejected and 1000 is
                // accepted.
                if (CommonValidate.IsStoreBillCode(this.BillCodeEdit.Text.Trim(), ref minValue))
                {
                    this.OrderTypeCheck.Checked = true;
                    this.AmountEdit.EnabledOrDisable(true);
                    if (!string.IsNullOrWhiteSpace(this.FeeWeightEdit.Text.Trim()))
                    {
                        decimal weightValue = 0M;
                        // Only a weight that parses to exactly 0 is rejected here. Text that does
                        // not parse passes this check and fails later when Convert.ToDecimal at
                        // 831 throws.
                        if (decimal.TryParse(this.FeeWeightEdit.Text.Trim(), out weightValue) && (weightValue == 0M))
                        {
                            TooltipHelper.ShowTip(FeeWeightEdit, null, "保价单号重量必填，不能等于0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            if (tabToName == "备注回车")
                            {
                                this.WeightNextControl.Focus();
                            }
                            else
                            {
                                this.FeeWeightEdit.Focus();
                            }
                            return;
                        }
                        decimal storePrice = 0M;
                        if (decimal.TryParse(this.AmountEdit.Text.Trim(), out storePrice))
                        {
                            if (storePrice == 0M)
                            {
                                TooltipHelper.ShowTip(AmountEdit, null, "保价单号保价金额必填，不能等于0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                if (tabToName == "备注回车")
                                {
                                    this.StorePriceNextControl.Focus();
                                }
                                else
                                {
                                    this.AmountEdit.Focus();
                                }
                                return;
                            }
                            if (storePrice > minValue)
                            {
                                // The ceiling is kept in the amount editor's Tag when the amount
                                // exceeds it.
                                this.AmountEdit.Tag = minValue;
                                TooltipHelper.ShowTip(AmountEdit, null, string.Format("当前保价单号最大保价金额是{0}元，请重新填写", minValue), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                                if (tabToName == "备注回车")
                                {
                                    this.StorePriceNextControl.Focus();
                                }
                                else
                                {
                                    this.AmountEdit.Focus();
                                }
                                return;
                            }
                        }
                        else
                        {
                            TooltipHelper.ShowTip(AmountEdit, null, "保价面单金额必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                            if (tabToName == "备注回车")
                            {
                                this.StorePriceNextControl.Focus();
                            }
                            else
                            {
                                this.AmountEdit.Focus();
                            }
                            return;
                        }
                    }
                    else
                    {
                        TooltipHelper.ShowTip(FeeWeightEdit, null, "保价单号重量必填", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        if (tabToName == "备注回车")
                        {
                            this.WeightNextControl.Focus();
                        }
                        else
                        {
                            this.FeeWeightEdit.Focus();
                        }
                        return;
                    }
                }
                else
                {
                    // For non-insured codes, the amount is cleared and locked, so STORE_PRICE and
                    // BL_STORE_PRICE come out as 0 at 844–848.
                    this.AmountEdit.EditValue = string.Empty;
                    this.AmountEdit.EnabledOrDisable(false);
                }
                // Underscores are stripped before converting, and empty text becomes 0.
                // Non-numeric text throws and is handled by the catch block. num6 is reused as
                // GOODS_PAYMENT at 795.
                decimal num6 = string.IsNullOrEmpty(this.CodAmountEdit.Text.Trim().Replace("_", string.Empty)) ? 0M : Convert.ToDecimal(this.CodAmountEdit.Text.Trim().Replace("_", string.Empty));
                if (num6 > 0M)
                {
                    // The receiver area's remark is looked up in the lookup's DataTable. A remark
                    // containing the character '1' blocks any positive COD amount for that area.
                    string areaRemark = GetAreaRemark(this.receiverAreaLookup.Properties.DataSource as DataTable, this.receiverAreaLookup.Text);
                    if ((areaRemark != null) && areaRemark.Contains("1"))
                    {
                        TooltipHelper.ShowTip(CodAmountEdit, null, "当前收件区域不允许录入代收货款", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        if (tabToName == "备注回车")
                        {
                            this.CodAmountNextControl.Focus();
                            this.CodAmountEdit.SelectAll();
                        }
                        else
                        {
                            this.CodAmountEdit.Focus();
                            this.CodAmountEdit.SelectAll();
                        }
                        return;
                    }
                }
                // Order type is 1 when OrderTypeCheck is ticked. Otherwise it is 2 if
                // ShowDetailCheckEdit is ticked, and 1 if not.
                int num7 = this.OrderTypeCheck.Checked ? 1 : (this.ShowDetailCheckEdit.Checked ? 2 : 1);
                string[] strArray10 = this.senderAreaLookup.Text.Trim().Split(new char[] { '-' });
                string[] strArray11 = this.receiverAreaLookup.Text.Trim().Split(new char[] { '-' });
                DRARELOR_BILLEntityExtend entity = new DRARELOR_BILLEntityExtend();
                // From here on, the validated form values are copied into the bill entity. No
                // further user input is read except the weight limit at 824.
                entity.BILL_CODE = ToSqlSafeText(agentBillOrder2.billCode).Trim();
                entity.INVOICE_DATE = new DateTime?(CommonValidate.StringToDate(this.PickupDateEdit.Text.Trim()));
                SetSendSite(entity, LoginUserInfo.CompanyName.Trim());
                SetSendSiteId(entity, Convert.ToDecimal(LoginUserInfo.CompanyId));
                entity.SMALL_AREA_CODE = strArray10[0].Trim();
                // FilterAreaById returns the numeric ids of the chosen area joined by '-', in the
                // same province-city-county order as the text. Fewer than three parts or a
                // non-numeric id throws into the catch block.
                string[] senderAreaIds = FilterAreaById(this.senderAreaLookup.Properties.DataSource as DataTable, this.senderAreaLookup.Text).Split(new char[] { '-' });
                SetSendProvinceId(entity, Convert.ToDecimal(senderAreaIds[0]));
                entity.SMALL_CITY_CODE = strArray10[1].Trim();
                SetSendCityId(entity, Convert.ToDecimal(senderAreaIds[1]));
                entity.SMALL_REGION_CODE = strArray10[2].Trim();
                SetSendCountyId(entity, Convert.ToDecimal(senderAreaIds[2]));
                entity.SENDER_NAME = this.ContactEdit.Text.Trim();
                entity.SENDER_PHONE = this.ExtraInfoEdit.Text.Trim();
                entity.SENDER_ADDRESS = this.AddressEdit.Text.Trim();
                // The full address is the area text with its dashes removed, followed by at most
                // the first 50 characters of the street address. Example: area "P-C-X" with a
                // 60-character street gives "PCX" plus the first 50 characters.
                SetSendAddress(entity, this.senderAreaLookup.Text.Trim().Replace("-", "") + (this.AddressEdit.Text.Trim().Length > 50 ? this.AddressEdit.Text.Trim().Substring(0, 50) : this.AddressEdit.Text.Trim()));
                entity.RECEIVER_ADDRESS = this.DeclaredValueEdit.Text.Trim();
                entity.BIG_AREA_CODE = strArray11[0].Trim();
                string[] receiverAreaIds = FilterAreaById(this.receiverAreaLookup.Properties.DataSource as DataTable, this.receiverAreaLookup.Text).Split(new char[] { '-' });
                SetReceiveProvinceId(entity, Convert.ToDecimal(receiverAreaIds[0]));
                entity.BIG_CITY_CODE = strArray11[1].Trim();
                SetReceiveCityId(entity, Convert.ToDecimal(receiverAreaIds[1]));
                entity.BIG_REGION_CODE = strArray11[2].Trim();
                SetReceiveCountyId(entity, Convert.ToDecimal(receiverAreaIds[2]));
                entity.RECEIVER_NAME = this.ConsigneeMobileEdit.Text.Trim();
                entity.RECEIVER_PHONE = this.BillNoTextEdit.Text.Trim();
                SetReceiveAddress(entity, this.receiverAreaLookup.Text.Trim().Replace("-", "") + (this.DeclaredValueEdit.Text.Trim().Length > 50 ? this.DeclaredValueEdit.Text.Trim().Substring(0, 50) : this.DeclaredValueEdit.Text.Trim()));
                entity.TOPAYMENT = new decimal?(string.IsNullOrEmpty(this.MobileEdit.Text.Trim().Replace("_", string.Empty)) ? 0M : Convert.ToDecimal(this.MobileEdit.Text.Trim().Replace("_", string.Empty)));
                entity.GOODS_PAYMENT = new decimal?(num6);
                // Hong Kong receivers on new bills (Tag null) have their positive amounts
                // converted with the rate stored under HKD→RMB in the item-details table. Results
                // are rounded to 2 places and the before/after values are written to REMARK.
                // Example: to-pay 100 at a rate of 0.9 becomes 90.00. A missing or blank rate
                // leaves the amounts unchanged.
                if ((entity.BIG_AREA_CODE == "香港特别行政区") && (this.BillCodeEdit.Tag == null))
                {
                    BaseItemDetailsManager itemDetailsManager = new BaseItemDetailsManager(new SqLiteHelper(GetUserCenterConnection()), LoginUserInfo, "ItemsDrarelorCurrencyTransfer");
                    List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemCode, "港币(HKD)"), new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemName, "人民币"), new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldEnabled, 1) };
                    string exchangeRate = itemDetailsManager.GetProperty(parameters, BaseItemDetailsEntity.FieldItemValue, null);
                    if (!string.IsNullOrWhiteSpace(exchangeRate))
                    {
                        decimal? tOPAYMENT = entity.TOPAYMENT;
                        decimal num12 = 0M;
                        if ((tOPAYMENT.GetValueOrDefault() > num12) && tOPAYMENT.HasValue)
                        {
                            entity.REMARK = "到付款从" + entity.TOPAYMENT + "港币转换为:";
                            entity.TOPAYMENT = new decimal?(RoundDecimal(MultiplyDecimal(entity.TOPAYMENT.Value, Convert.ToDecimal(exchangeRate)), 2));
                            entity.REMARK = entity.REMARK + entity.TOPAYMENT + "人民币";
                        }
                        tOPAYMENT = entity.GOODS_PAYMENT;
                        num12 = 0M;
                        if ((tOPAYMENT.GetValueOrDefault() > num12) && tOPAYMENT.HasValue)
                        {
                            entity.REMARK = "到付款从" + entity.GOODS_PAYMENT + "港币转换为:";
                            entity.GOODS_PAYMENT = new decimal?(RoundDecimal(MultiplyDecimal(entity.GOODS_PAYMENT.Value, Convert.ToDecimal(exchangeRate)), 2));
                            entity.REMARK = entity.REMARK + entity.GOODS_PAYMENT + "人民币";
                        }
                    }
                }
                entity.GOODS_NAME = this.GoodsTypeCombo.Text.Trim();
                decimal result = 0M;
                // The weight limit is checked only now, after the entity is partly filled but
                // before anything is written. Dashes are stripped first, so "-150" reads as 150
                // and is rejected. Text that does not parse counts as 0 and passes.
                decimal.TryParse(this.FeeWeightEdit.Text.Trim().Replace("-", string.Empty), out result);
                if (result > 100M)
                {
                    TooltipHelper.ShowTip(FeeWeightEdit, null, "重量的最大值为100KG，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    this.FeeWeightEdit.Focus();
                    this.FeeWeightEdit.SelectAll();
                    return;
                }
                entity.FEE_WEIGHT = new decimal?(string.IsNullOrEmpty(this.FeeWeightEdit.Text.Trim().Replace("_", string.Empty)) ? 0M : Convert.ToDecimal(this.FeeWeightEdit.Text.Trim().Replace("_", string.Empty)));
                entity.TRAN_FEE = new decimal?(string.IsNullOrEmpty(this.TranFeeEdit.Text.Trim().Replace("_", string.Empty)) ? 0M : Convert.ToDecimal(this.TranFeeEdit.Text.Trim().Replace("_", string.Empty)));
                entity.BL_RETURN_BILL = new decimal?(Convert.ToInt32((this.ConsigneeEdit.Text.Trim().Length > 0) ? 1 : 0));
                entity.RETURN_BILL_NO = this.ConsigneeEdit.Text.Trim().Replace("_", string.Empty);
                entity.B_REMARK = string.IsNullOrEmpty(this.CustomerSelectEdit.Text.Trim()) ? "" : this.CustomerSelectEdit.Text.Trim();
                SetTakeManCode(entity, (this.CustomerSelectEdit.Tag == null) ? "" : this.CustomerSelectEdit.Tag.ToString());
                SetCustomer(entity, this.CodeButtonEdit.Text.Trim());
                // The user's remark is appended after any currency-conversion note set above,
                // rather than replacing it.
                entity.REMARK = entity.REMARK + this.PickupEdit.Text.Trim();
                SetCreateUserName(entity, LoginUserInfo.UserName.Trim());
                SetCreateUserId(entity, Convert.ToDecimal(LoginUserInfo.Id));
                SetCreateSite(entity, LoginUserInfo.DepartmentName.Trim());
                SetCreateSiteId(entity, Convert.ToDecimal(LoginUserInfo.CompanyId));
                SetCreateOn(entity, DateTime.Now);
                entity.STORE_PRICE = new decimal?(string.IsNullOrEmpty(this.AmountEdit.Text.Trim().Replace("_", string.Empty)) ? 0M : Convert.ToDecimal(this.AmountEdit.Text.Trim().Replace("_", string.Empty)));
                DRARELOR_BILLEntityExtend extend2 = entity;
                decimal? sTORE_PRICE = entity.STORE_PRICE;
                decimal num13 = 0M;
                extend2.BL_STORE_PRICE = new decimal?(Convert.ToInt32(((sTORE_PRICE.GetValueOrDefault() > num13) && sTORE_PRICE.HasValue) ? 1 : 0));
                // This overwrites the BL_RETURN_BILL set at 833. The stored flag follows
                // RETURN_BILL_NO after underscores are removed, so a number made only of
                // underscores and blanks gives 0.
                entity.BL_RETURN_BILL = new decimal?(Convert.ToInt32(string.IsNullOrWhiteSpace(entity.RETURN_BILL_NO) ? 0 : 1));
                // The payment type is derived from the customer, to-pay and goods payment. It runs
                // after the Hong Kong conversion, so it sees the final converted amounts.
                SetPaymentType(entity, CommonValidate.BackPayMentType(GetCustomer(entity), entity.TOPAYMENT, entity.GOODS_PAYMENT));
                // Piece count defaults to 1 when BillCodeListEdit is empty; otherwise its number
                // is used.
                entity.INER_NUM = new decimal?(string.IsNullOrEmpty(this.BillCodeListEdit.Text.Trim().Replace("_", string.Empty)) ? ((decimal) 1) : Convert.ToDecimal(this.BillCodeListEdit.Text.Trim().Replace("_", string.Empty)));
                // IsCod is 1 only when CodAmountEdit.Tag's text is exactly "COD". A null or any
                // other Tag gives 0.
                if (this.CodAmountEdit.Tag != null)
                {
                    if (!string.IsNullOrEmpty(this.CodAmountEdit.Tag.ToString()) && (this.CodAmountEdit.Tag.ToString() == "COD"))
                    {
                        SetIsCod(entity, 1);
                    }
                    else
                    {
                        SetIsCod(entity, 0);
                    }
                }
                else
                {
                    SetIsCod(entity, 0);
                }
                entity.ORDER_TYPE = new decimal?(Convert.ToInt32(num7));
                DRARELOR_BILL_MESSAGEEntity entity2 = new DRARELOR_BILL_MESSAGEEntity();
                entity2.BILL_CODE = ToSqlSafeText(agentBillOrder2.billCode);
                entity2.CREATE_BY = LoginUserInfo.UserName.Trim();
                entity2.CREATE_SITE = LoginUserInfo.CompanyName.Trim();
                entity2.CREATE_DATE = new DateTime?(DateTime.Now);
                DRARELOR_BILL_MESSAGEEntity entity3 = entity2;
                // The sign-type flag is stored only when the sender phone matched the first
                // pattern; otherwise it is 0 whatever the checkbox shows.
                if (flag3)
                {
                    entity3.SEND_SIGN_TYPE = new decimal?(Convert.ToInt32(this.CheckGetFromTaoBao.Checked ? 1 : 0));
                }
                else
                {
                    entity3.SEND_SIGN_TYPE = 0M;
                }
                // The two dispatch flags are likewise kept only when the receiver phone matched
                // the first pattern.
                if (flag5)
                {
                    entity3.DISP_RECEIVE_TYPE = new decimal?(Convert.ToInt32(this.CheckRetainSendManInfo.Checked ? 1 : 0));
                    entity3.DISP_DISPA_TYPE = new decimal?(Convert.ToInt32(this.CheckAll.Checked ? 1 : 0));
                }
                else
                {
                    entity3.DISP_RECEIVE_TYPE = 0M;
                    entity3.DISP_DISPA_TYPE = 0M;
                }
                // BL_MESSAGE looks only at the three checkboxes, not at flag3 or flag5. Example:
                // CheckGetFromTaoBao ticked with a sender phone matching only the second pattern
                // gives SEND_SIGN_TYPE 0 but BL_MESSAGE 1.
                entity.BL_MESSAGE = new decimal?(Convert.ToInt32(((!this.CheckGetFromTaoBao.Checked && !this.CheckRetainSendManInfo.Checked) && !this.CheckAll.Checked) ? 0 : 1));
                List<DRARELOR_BILL_SUBEntity> list = new List<DRARELOR_BILL_SUBEntity>();
                // BillCodeListEdit.Tag holds sub-bill numbers joined by '/', and each one becomes
                // a sub entity via BuildBillSubEntity. No sub rows are built when the Tag is null
                // or the piece count text is "0".
                if ((this.BillCodeListEdit.Tag != null) && (this.BillCodeListEdit.Text != "0"))
                {
                    string[] partNumbers = this.BillCodeListEdit.Tag.ToString().Split(new char[] { '/' });
                    list.AddRange(partNumbers.Select<string, DRARELOR_BILL_SUBEntity>(agentBillOrder2.BuildBillSubEntity));
                }
                DRARELOR_BILLManager billManager = new DRARELOR_BILLManager(dbHelper);
                DRARELOR_BILL_MESSAGEManager messageManager = new DRARELOR_BILL_MESSAGEManager(dbHelper);
                agentBillOrder2.subBillManager = new DRARELOR_BILL_SUBManager(dbHelper);
                // The transaction starts only after every check has passed, and it covers the
                // bill, message and sub-bill writes made through the shared helper.
                BeginDbTransaction(dbHelper);
                // Edit mode. The bill update and then the message update must each report at least
                // one affected row; otherwise everything is rolled back.
                if (this.BillCodeEdit.Tag != null)
                {
                    if (UpdateBill(billManager, entity) > 0)
                    {
                        if (UpdateBillMessageByCode(messageManager, entity3, dbHelper) > 0)
                        {
                            if (list.Any<DRARELOR_BILL_SUBEntity>())
                            {
                                // Sub rows are replaced, not merged: existing rows for the code
                                // are deleted and each new one saved. A save counts as successful
                                // when it returns a non-empty string. Example: 3 sub entries with
                                // only 2 saved makes the counts differ, so the whole update,
                                // including the bill and message, is rolled back.
                                DeleteBillSub(agentBillOrder2.subBillManager, this.BillCodeEdit.Text);
                                int num14 = list.Select<DRARELOR_BILL_SUBEntity, string>(agentBillOrder2.SaveSubBill).Count<string>(back => back.Length > 0);
                                if (GetBillSubCount(list) == num14)
                                {
                                    CommitDbTransaction(dbHelper);
                                }
                                else
                                {
                                    RollbackDbTransaction(dbHelper);
                                    MessageBoxEx.Show(string.Format("{0}运单更新失败", entity.BILL_CODE), AppMessage.MSG0000);
                                    return;
                                }
                            }
                            else
                            {
                                // With no sub list and a piece count of "1", any sub rows left
                                // over from an earlier save are deleted before committing.
                                if (this.BillCodeListEdit.Text == "1")
                                {
                                    DeleteBillSub(agentBillOrder2.subBillManager, this.BillCodeEdit.Text);
                                }
                                CommitDbTransaction(dbHelper);
                            }
                            // After a successful update, the grid is refreshed and reselected, the
                            // toolbar is returned to browse state, and clearing BillCodeEdit.Tag
                            // puts the form back into new-entry mode.
                            PlayBillSuccessSound();
                            EnterBillControlTemp.TableName(this.BillGrid, CommonValidate.QueryControlInfoByUserCode(LoginUserInfo.UserCode, "table1Name"));
                            GetSelectedGridRows(this.BillGridView);
                            this.BillGridView.SelectRow(this.BillGridView.FocusedRowHandle);
                            this.ConfirmItem.Enabled = true;
                            this.DeleteBarItem.Enabled = true;
                            this.ModifyItem.Enabled = true;
                            this.CancelItem.Enabled = false;
                            this.CodAmountEdit.EnabledOrDisable(false);
                            this.MobileEdit.EnabledOrDisable(false);
                            this.AmountEdit.EnabledOrDisable(false);
                            this.BillCodeEdit.EnabledOrDisable(true);
                            this.BillCodeEdit.EditValue = string.Empty;
                            this.BillCodeEdit.Tag = null;
                            this.ResetForm(true, false);
                            this.BillCodeEdit.Focus();
                            this.BillCodeEdit.SelectAll();
                            this.ClickBind();
                        }
                        else
                        {
                            RollbackDbTransaction(dbHelper);
                            MessageBoxEx.Show(string.Format("{0}运单更新失败", entity.BILL_CODE), AppMessage.MSG0000);
                        }
                    }
                    else
                    {
                        RollbackDbTransaction(dbHelper);
                        MessageBoxEx.Show(string.Format("{0}运单更新失败", entity.BILL_CODE), AppMessage.MSG0000);
                    }
                }
                else if ((billManager.Add(entity, false, false).Length > 0) && (AddBillMessageWithSqlite(messageManager, entity3, dbHelper) > 0))
                {
                    if (list.Any<DRARELOR_BILL_SUBEntity>())
                    {
                        // New sub rows go through SaveSubBillRetry, and the same all-or-nothing
                        // count comparison as in edit mode decides commit or rollback.
                        int num15 = list.Select<DRARELOR_BILL_SUBEntity, string>(agentBillOrder2.SaveSubBillRetry).Count<string>(back => back.Length > 0);
                        if (GetBillSubCount(list) == num15)
                        {
                            CommitDbTransaction(dbHelper);
                        }
                        else
                        {
                            RollbackDbTransaction(dbHelper);
                            MessageBoxEx.Show(string.Format("{0}运单保存失败", entity.BILL_CODE), AppMessage.MSG0000);
                            return;
                        }
                    }
                    else
                    {
                        CommitDbTransaction(dbHelper);
                    }
                    PlayBillSuccessSound();
                    // The day's entry count is updated for the current date only after a
                    // successful commit of a new bill.
                    CommonValidate.UpdateEnterCountByDate(new DateTime?(DateTime.Now), 1, 1);
                    EnterBillControlTemp.TableName(this.BillGrid, CommonValidate.QueryControlInfoByUserCode(LoginUserInfo.UserCode, "table1Name"));
                    // The bill code column's summary shows the current grid row count as the
                    // subtotal.
                    this.BillGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary[0].DisplayFormat = string.Format("小计{0}条", this.BillGridView.RowCount);
                    MoveToLastGridRow(this.BillGridView);
                    this.BillCodeEdit.EditValue = string.Empty;
                    this.BillCodeEdit.Tag = null;
                    // ResetForm receives true when the saved bill had no customer, so the reset
                    // depends on whether a customer was entered.
                    this.ResetForm(string.IsNullOrWhiteSpace(GetCustomer(entity)), false);
                    this.CodAmountEdit.EnabledOrDisable(false);
                    this.MobileEdit.EnabledOrDisable(false);
                    this.AmountEdit.EnabledOrDisable(false);
                    if (tabToName == "备注回车")
                    {
                        this.StatusLabel2.Focus();
                    }
                    else
                    {
                        this.BillCodeEdit.Focus();
                    }
                }
                else
                {
                    // Reached when the bill insert returns an empty string or the message insert
                    // reports no rows; nothing from this save is kept.
                    RollbackDbTransaction(dbHelper);
                    MessageBoxEx.Show(string.Format("{0}运单保存失败", entity.BILL_CODE), AppMessage.MSG0000);
                }
            }
            catch (Exception ex)
            {
                // Any exception during validation or saving rolls back the transaction and its
                // message is shown to the user. The finally block still ends the loading state.
                RollbackDbTransaction(dbHelper);
                MessageBoxEx.Show(ex.Message, AppMessage.MSG0000);
            }
            finally
            {
                // Runs after every path through the method, including each validation return, so
                // the loading state always ends.
                this.EndLoading2(this, null);
            }
        }
    }
}
