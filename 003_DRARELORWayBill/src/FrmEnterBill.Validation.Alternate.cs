/*
 * Event handlers for the bill-entry form that check the typed waybill code and areas, turn the
 * amount inputs on or off, save on Enter and format grid cells. ValidateBill splits the sender and
 * receiver area texts on '-' and then tests the bill code against BillHelper and CommonValidate
 * rules in turn. Each matching rule enables or clears CodAmountEdit, MobileEdit or AmountEdit,
 * puts a limit in that control's Tag and adds a line to one tooltip message. ValidateBill,
 * ValidateSendArea and the Enter-key save act only while CancelItem is enabled. OnWaybillKeyDown
 * brackets its work with SaveDefaults and RestoreDefaults, and OnCustomColumnDisplayText swaps raw
 * grid values for display text per column.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Utilities;
using DotNet.WinForm;
using OrderSDK;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.View;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        ///
        /// 运单号
        ///
        private void ValidateBill(object sender,
            EventArgs e)
        {
            // No check runs unless CancelItem is enabled; ValidateSendArea and the Enter handler
            // use the same gate.
            if (!CancelItem.Enabled)
            {
                return;
            }

            // PaymentGroup is re-enabled before any early return, so a later block that matches a
            // special bill code can disable it again and tick OrderTypeCheck. A code that matches
            // no block leaves it enabled.
            PaymentGroup.Enabled = true;

            // A non-null Tag on BillCodeEdit skips every remaining check and leaves the amount
            // fields as they are.
            if (BillCodeEdit.Tag != null)
            {
                return;
            }

            if (BillCodeEdit.Text.Trim().Length == 0)
            {
                return;
            }

            // The area text must split into exactly three parts: "A-B-C" passes, while "A-B",
            // "A-B-C-D" and empty text (one empty part) fail. Parts 0, 1 and 2 are passed in that
            // order to the lookups below.
            string[] Send_CityArry = senderAreaLookup.Text.Split(new char[] { '-' });
            if (Send_CityArry.Length != 3)
            {
                MessageBox.Show("发件区域填写不正确，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                senderAreaLookup.Focus();
                return;
            }

            string[] Receive_CityArry = receiverAreaLookup.Text.Split(new char[] { '-' });
            if (Receive_CityArry.Length != 3)
            {
                MessageBox.Show("收件区域填写不正确，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                receiverAreaLookup.Focus();
                return;
            }

            String ToPayMess = String.Empty;

            // If the Tag holds the string "COD", the collection amount stays locked: only the tip
            // is shown and no field changes. Later code stores numbers in this Tag, and they never
            // render as "COD".
            if (CodAmountEdit.Tag != null
                && !string.IsNullOrEmpty(CodAmountEdit.Tag.ToString())
                && CodAmountEdit.Tag.ToString().Equals("COD"))
            {
                ToPayMess = "此单为淘宝/拍拍COD订单，代收金额不可以修改";
                TooltipHelper.ShowTip(receiverAreaLookup, null, ToPayMess, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 5000, true, ToolTipIconType.None, null, 0);
                return;
            }

            string billCode = BillCodeEdit.Text.Trim();

            #region 电子面单
            // An electronic code is either the older format inside its range or the newer format.
            // This block sets fixed Tag limits of 10000 and 5000, clears both inputs and returns,
            // so the COD, to-pay and store checks below never run for such a code.
            if ((DRARELOR.WayBill.Utilities.BillHelper.IsElectronicBillCode(billCode) && DRARELOR.WayBill.Utilities.BillHelper.IsElectronicBillRange(billCode))
                || DRARELOR.WayBill.Utilities.BillHelper.IsNewElectronicBillCode(billCode))
            {
                CodAmountEdit.Enabled = true;
                CodAmountEdit.Tag = 10000;
                CodAmountEdit.Text = string.Empty;
                MobileEdit.Enabled = false;
                MobileEdit.Text = string.Empty;
                MobileEdit.Enabled = true;
                MobileEdit.Tag = 5000;
                ToPayMess += string.Format("电子面单代收货款最小为{0}元，最大{1}元<br><br>电子面单到付最大为5000元<br><br>",
                    DRARELOR.WayBill.Utilities.BillAppMessage.MinElectricBillGoodsPayment, DRARELOR.WayBill.Utilities.BillAppMessage.MaxElectricBillGoodsPayment);
                TooltipHelper.ShowTip(receiverAreaLookup, null, ToPayMess, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 5000, true, ToolTipIconType.None, null, 0);
                return;
            }

            // From here on the code is not electronic. Both amount inputs are cleared and disabled
            // before the COD and to-pay rules may re-enable one of them.
            ToPayMess += "运单号不符合电子面单规则，无需填写到付或代收<br><br>";
            MobileEdit.Text = string.Empty;
            MobileEdit.Enabled = false;
            CodAmountEdit.Text = string.Empty;
            CodAmountEdit.Enabled = false;
            #endregion

            #region 代收货款
            if (DRARELOR.WayBill.Utilities.BillHelper.IsCodBillCode(billCode)
                || (DRARELOR.WayBill.Utilities.BillHelper.IsElectronicBillCode(billCode) && DRARELOR.WayBill.Utilities.BillHelper.IsElectronicBillRange(billCode))
                || DRARELOR.WayBill.Utilities.BillHelper.IsNewElectronicBillCode(billCode))
            {
                // Only the first matching block disables PaymentGroup and ticks OrderTypeCheck.
                // Later blocks find the group already disabled and skip this step.
                if (PaymentGroup.Enabled)
                {
                    PaymentGroup.Enabled = false;
                    OrderTypeCheck.Checked = true;
                }

                decimal receive_GoodsMoney = default(decimal);
                // The lookup takes the sender's first part and all three receiver parts, and
                // returns the maximum collection amount through the ref argument. That value
                // becomes the Tag limit and appears in the tip.
                if (DRARELOR.WayBill.Utilities.CommonValidate.CheckProvinceToProvinceGoodsPayMent(Send_CityArry[0], Receive_CityArry[0], Receive_CityArry[1],
                    Receive_CityArry[2], ref receive_GoodsMoney))
                {
                    ToPayMess += string.Format("收件区域支持代收货款，最大值为{0}元<br><br>", receive_GoodsMoney);
                    CodAmountEdit.Enabled = true;
                    CodAmountEdit.Tag = receive_GoodsMoney;
                    // Enabling the collection amount turns off and clears the to-pay input.
                    MobileEdit.Enabled = false;
                    MobileEdit.Text = string.Empty;
                }
                else
                {
                    ToPayMess += "收件区域不支持代收货款<br><br>";
                    CodAmountEdit.Text = string.Empty;
                    CodAmountEdit.Enabled = false;
                    // Clearing the Tag removes the limit that an earlier validation may have left.
                    CodAmountEdit.Tag = null;
                }
            }
            else
            {
                ToPayMess += "运单号不符合代收单号规则，无需填写代收金额<br><br>";
                CodAmountEdit.Text = string.Empty;
                CodAmountEdit.Enabled = false;
            }
            #endregion

            #region 到付运单
            if (DRARELOR.WayBill.Utilities.BillHelper.IsToPayBillCode(billCode)
                || (DRARELOR.WayBill.Utilities.BillHelper.IsElectronicBillCode(billCode) && DRARELOR.WayBill.Utilities.BillHelper.IsElectronicBillRange(billCode))
                || DRARELOR.WayBill.Utilities.BillHelper.IsNewElectronicBillCode(billCode))
            {
                if (PaymentGroup.Enabled)
                {
                    PaymentGroup.Enabled = false;
                    OrderTypeCheck.Checked = true;
                }

                decimal toPayMoney = default(decimal);
                // If a code matches both the COD and the to-pay rules and both lookups succeed,
                // to-pay wins. CodAmountEdit is enabled at the COD step and then disabled and
                // cleared here, leaving only MobileEdit enabled, with toPayMoney as its Tag.
                if (DRARELOR.WayBill.Utilities.BillHelper.IsOpenToPayment(Receive_CityArry[0], Receive_CityArry[1], Receive_CityArry[2], ref toPayMoney))
                {
                    ToPayMess += string.Format("收件区域支持到付款，最大值为{0}元<br><br>", toPayMoney);
                    MobileEdit.Enabled = true;
                    MobileEdit.Tag = toPayMoney;
                    CodAmountEdit.Enabled = false;
                    CodAmountEdit.Text = string.Empty;
                }
                else
                {
                    MobileEdit.Text = string.Empty;
                    MobileEdit.Enabled = false;
                }
            }
            else
            {
                ToPayMess += "运单号不符合到付款单号规则，无需填写到付款<br><br>";
                MobileEdit.Text = string.Empty;
                MobileEdit.Enabled = false;
            }
            #endregion

            #region 代配运单
            // This check is independent of the COD and to-pay results. The ref value becomes
            // AmountEdit's Tag, and the field is cleared either way.
            decimal storeMoney = default(decimal);
            if (DRARELOR.WayBill.Utilities.CommonValidate.IsStoreBillCode(billCode, ref storeMoney))
            {
                if (PaymentGroup.Enabled)
                {
                    PaymentGroup.Enabled = false;
                    OrderTypeCheck.Checked = true;
                }

                AmountEdit.Enabled = true;
                AmountEdit.Tag = storeMoney;
                AmountEdit.Text = string.Empty;
            }
            else
            {
                AmountEdit.Enabled = false;
                AmountEdit.Text = string.Empty;
            }
            #endregion

            // The collected lines, separated by <br><br>, are shown as one SuperTip beside the
            // receiver area for 5000 ms.
            TooltipHelper.ShowTip(receiverAreaLookup, null, ToPayMess, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 5000, true, ToolTipIconType.None, null, 0);
        }
        ///
        ///寄件省市
        ///
        private void ValidateSendArea(object sender, EventArgs e)
        {
            if (!CancelItem.Enabled)
            {
                return;
            }

            if (senderAreaLookup.Text.Trim().Length == 0)
            {
                return;
            }

            // This uses the same three-part rule as ValidateBill but only warns and refocuses; the
            // text is left for the user to fix.
            if (senderAreaLookup.Text.Split(new char[] { '-' }).Length != 3)
            {
                MessageBox.Show("寄件区域填写不正确，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                senderAreaLookup.Focus();
            }
        }

        private void OnWaybillKeyDown(object sender,
            KeyEventArgs e)
        {
            // SaveDefaults runs on every key press, and RestoreDefaults runs before either exit of
            // this handler.
            SaveDefaults();

            if (e.KeyCode == Keys.Return)
            {
                if (CancelItem.Enabled)
                {
                    string signMessage = null;
                    // A code reported as signed is not saved. The tip explains why, focus moves to
                    // StatusLabel2 and the code text is selected so it can be retyped.
                    if (DRARELOR.WayBill.Utilities.SignBill.IsSignBill(BillCodeEdit.Text.Trim(), ref signMessage))
                    {
                        TooltipHelper.ShowTip(BillCodeEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        StatusLabel2.Focus();
                        BillCodeEdit.SelectAll();
                        RestoreDefaults();
                        return;
                    }

                    try
                    {
                        // Exceptions from SaveBill are shown through MessageForm and do not leave
                        // the handler, so RestoreDefaults below still runs.
                        SaveBill("备注回车");
                    }
                    catch (Exception ex)
                    {
                        MessageForm.ShowTip(this, ex, GetType().FullName);
                    }
                }
            }

            RestoreDefaults();
        }
        ///
        /// 单元格显示格式
        ///
        private void OnCustomColumnDisplayText(object sender,
            CustomColumnDisplayTextEventArgs e)
        {
            // These are separate ifs, but each column matches at most one field name. Phone values
            // are trimmed before RepaceCard; name values are passed untrimmed.
            if (e.Column.FieldName.Equals(DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_PHONE))
            {
                string str = e.Value.ToString().Trim();
                e.DisplayText = OrderMarkInfo.RepaceCard(str);
            }

            if (e.Column.FieldName.Equals(DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PHONE))
            {
                string str = e.Value.ToString().Trim();
                e.DisplayText = OrderMarkInfo.RepaceCard(str);
            }

            if (e.Column.FieldName.Equals(DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_MAN))
            {
                string str = e.Value.ToString();
                e.DisplayText = OrderMarkInfo.RepaceCard(str);
            }

            if (e.Column.FieldName.Equals(DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_MAN))
            {
                string str = e.Value.ToString();
                e.DisplayText = OrderMarkInfo.RepaceCard(str);
            }

            if (e.Column.FieldName.Equals(DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldISCOD))
            {
                string str = e.Value.ToString();

                // Only "1" shows 是; any other value, such as "0" or an empty string, shows 否.
                e.DisplayText = (str == "1" ? "是" : "否");
            }

            if (e.Column.FieldName.Equals(DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldORDER_TYPE))
            {
                string str = e.Value.ToString();
                // Only "2" shows 优鲜送; every other order type shows 普通.
                if (str.Equals("2"))
                {
                    e.DisplayText = "优鲜送";
                    return;
                }
                else
                {
                    e.DisplayText = "普通";
                }
            }
        }

        /// <summary>
        /// 发短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSmsMoreClick(object sender, EventArgs e)
        {
            // The SMS form opens modally with this form as owner, so entry pauses until it closes.
            FrmSmsMore f = new FrmSmsMore();
            f.ShowDialog(this);
        }
    }
}
