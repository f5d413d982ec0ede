/*
 * Handles the Enter key in the bill code box and the buttons of the customer picker. On Enter, the
 * code is checked in order: format, local duplicate, server duplicate, then signed status. When
 * the check box is ticked, the matching marketplace record is then fetched and used to fill the
 * sender, receiver, area, note and goods fields. Each rejection shows a short tooltip or message
 * and stops there, and any exception is passed to ProcessException. EnterBillCodeText is set true
 * while the form is reset and filled from the record.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录单作业
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        private void OnBillCodeKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only a plain Enter with no modifier keys starts the checks, because KeyData
                // includes modifiers; Shift+Enter is ignored.
                if (e.KeyData != Keys.Enter)
                {
                    return;
                }
                // When CancelItem is disabled, the bill code is not processed at all.
                if (!CancelItem.Enabled)
                {
                    return;
                }

                string billCode = BillCodeEdit.Text.Trim();
                if (!ValidateBillCode(billCode))
                {
                    // Stopping before starting restarts the timer's interval even if it was
                    // already running.
                    FocusTimer.Stop();
                    FocusTimer.Start();
                    return;
                }
                // The local store is checked before the server, so a code already held locally
                // never causes a server call.
                if (ExistsLocalBillCode(BillCodeEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(this.BillCodeEdit, null, "本地已经存在此运单号码，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    StatusLabel2.Focus();
                    BillCodeEdit.SelectAll();
                    return;
                }
                if (ExistsServerBillCode(BillCodeEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(this.BillCodeEdit, null, "服务器已经存在此运单号码，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    StatusLabel2.Focus();
                    BillCodeEdit.SelectAll();
                    return;
                }

                String ErrorSignBillCode = null;
                // The ErrorSignBillCode value returned by reference is not read here; only the
                // boolean result decides.
                if (SignBill.IsSignBill(billCode, ref ErrorSignBillCode))
                {
                    TooltipHelper.ShowTip(this.BillCodeEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000);
                    StatusLabel2.Focus();
                    BillCodeEdit.SelectAll();
                    return;
                }

                // When the box is unticked, a code that passes every check is accepted and no
                // record is fetched or used to fill the form.
                if (!CodCheck.Checked)
                {
                    return;
                }

                var context = new BillEntryContext();
                context.tbBillEntity = (TAB_TAOBAO_BILLEntity)GetTaobaoBillEntity(billCode);
                // With no matching record, the form is not reset. The amount box is enabled only
                // for store bill codes, and focus goes to the address or tip label depending on
                // the auto-save and signed options.
                if (context.tbBillEntity == null)
                {
                    decimal storeBillCode = default(decimal);
                    AmountEdit.Enabled = CommonValidate.IsStoreBillCode(billCode, ref storeBillCode);
                    AmountEdit.Text = string.Empty;
                    TooltipHelper.ShowTip(this.BillCodeEdit, null, "未带出淘宝信息", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000);
                    CodCheck.Focus();
                    EnterBillCodeText = false;
                    if (AutoSaveCheck.Checked && !string.IsNullOrEmpty(ContactEdit.Text))
                    {
                        if (SignedCheck.Checked && !string.IsNullOrEmpty(ConsigneeMobileEdit.Text))
                        {
                            TipLabel.Focus();
                        }
                        else
                        {
                            AddressEdit.Focus();
                        }
                    }
                    return;
                }

                // Set true before ResetForm and cleared again on each normal return after this
                // point, both at the zero-amount rejection and at the end.
                EnterBillCodeText = true;
                ResetForm(true, false);

                var tbBillEntity = context.tbBillEntity;
                // For the two COD buyer nicknames, the collection amount comes from GOODS_VALUE
                // and is locked. Tag "COD" marks that the value came from the record.
                if (tbBillEntity.BUYER_NICK.Trim() == "淘宝COD" || tbBillEntity.BUYER_NICK.Trim() == "拍拍COD")
                {
                    // A zero or negative value is rejected, for example 0 or -5. Written as a
                    // negated greater-than so that only amounts strictly above zero pass.
                    if (!(tbBillEntity.GOODS_VALUE > 0m))
                    {
                        MessageBox.Show(String.Format("此单为淘宝/拍拍COD订单，但代收金额为{0}元，无法录入，请及时联系客户！", tbBillEntity.GOODS_VALUE), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        EnterBillCodeText = false;
                        return;
                    }
                    CodAmountEdit.Text = tbBillEntity.GOODS_VALUE.ToString();
                    CodAmountEdit.Enabled = false;
                    CodAmountEdit.Tag = "COD";
                    GoodsTypeCombo.Text = tbBillEntity.BUYER_NICK;
                }

                ContactEdit.Text = string.IsNullOrEmpty(tbBillEntity.SENDER_NAME) ? "" : tbBillEntity.SENDER_NAME;
                // The mobile number is preferred and the phone number is used only when the mobile
                // is null or empty.
                ExtraInfoEdit.Text = string.IsNullOrEmpty(tbBillEntity.SENDER_MOBILE) ? tbBillEntity.SENDER_PHONE : tbBillEntity.SENDER_MOBILE;
                // The joined text is used only when province, city and county are all present;
                // otherwise the text is empty and the area lookup below runs.
                Iw59BUOP7D.Text = (string.IsNullOrEmpty(tbBillEntity.SENDER_PROVINCE) || string.IsNullOrEmpty(tbBillEntity.SENDER_CITY) || string.IsNullOrEmpty(tbBillEntity.SENDER_COUNTY)) ? string.Empty : tbBillEntity.SENDER_PROVINCE + "-" + tbBillEntity.SENDER_CITY + "-" + tbBillEntity.SENDER_COUNTY;
                if (string.IsNullOrEmpty(Iw59BUOP7D.Text))
                {
                    DataTable areaTable = receiverAreaLookup.Properties.DataSource as DataTable;
                    if (areaTable != null)
                    {
                        // The area rows are narrowed in three steps, province, then city within
                        // it, then county. A step with no match stops the search and leaves the
                        // text empty.
                        DataRow[] provinceRows = areaTable.Rows.Cast<DataRow>().Where(context.MatchProv).ToArray();
                        if (provinceRows.Length > 0)
                        {
                            DataRow[] cityRows = provinceRows.Cast<DataRow>().Where(context.MatchCity).ToArray();
                            if (cityRows.Length > 0)
                            {
                                DataRow[] countyRows = cityRows.Cast<DataRow>().Where(context.MatchCounty).ToArray();
                                if (countyRows.Length > 0)
                                {
                                    // The full area name is taken only when exactly one county row
                                    // matches. Two or more matches leave the text empty, so
                                    // DefaultLookupValue is used below.
                                    if (countyRows.Length == 1)
                                    {
                                        Iw59BUOP7D.Text = countyRows[0][BaseAreaEntity.FieldFullName].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                if (string.IsNullOrEmpty(Iw59BUOP7D.Text))
                {
                    Iw59BUOP7D.Text = DefaultLookupValue;
                }

                string address = Convert.ToString(tbBillEntity.RECEIVER_ADDRESS);
                // The address is cut to at most 50 characters, so a 60-character address keeps
                // only its first 50.
                AddressEdit.Text = address.Length > 50 ? address.Substring(0, 50) : address;
                ConsigneeMobileEdit.Text = string.IsNullOrEmpty(tbBillEntity.RECEIVER_NAME) ? "" : tbBillEntity.RECEIVER_NAME;
                BillNoTextEdit.Text = string.IsNullOrEmpty(tbBillEntity.RECEIVER_MOBILE) ? tbBillEntity.RECEIVER_PHONE : tbBillEntity.RECEIVER_MOBILE;
                // Built from state, city and district only when all three are present. Unlike the
                // sender area, this text gets no default value when no single county row matches.
                receiverAreaLookup.Text = (string.IsNullOrEmpty(tbBillEntity.RECEIVER_STATE) || string.IsNullOrEmpty(tbBillEntity.RECEIVER_CITY) || string.IsNullOrEmpty(tbBillEntity.RECEIVER_DISTRICT)) ? string.Empty : tbBillEntity.RECEIVER_STATE + "-" + tbBillEntity.RECEIVER_CITY + "-" + tbBillEntity.RECEIVER_DISTRICT;
                if (string.IsNullOrEmpty(receiverAreaLookup.Text))
                {
                    DataTable sendAreaTable = receiverAreaLookup.Properties.DataSource as DataTable;
                    if (sendAreaTable != null)
                    {
                        DataRow[] provinceRows = sendAreaTable.Rows.Cast<DataRow>().Where(context.MatchSendProvince).ToArray();
                        if (provinceRows.Length > 0)
                        {
                            DataRow[] cityRows = provinceRows.Cast<DataRow>().Where(context.MatchSendCity).ToArray();
                            if (cityRows.Length > 0)
                            {
                                DataRow[] countyRows = cityRows.Cast<DataRow>().Where(context.MatchSendCounty).ToArray();
                                if (countyRows.Length > 0)
                                {
                                    // As with the sender area, only a single matching county row
                                    // fills the lookup text.
                                    if (countyRows.Length == 1)
                                    {
                                        receiverAreaLookup.Text = countyRows[0][BaseAreaEntity.FieldFullName].ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                string buyerMessage = Convert.ToString(tbBillEntity.BUYER_MESSAGE);
                // The buyer message is truncated to 50 characters in the same way as the address.
                DeclaredValueEdit.Text = buyerMessage.Length > 50 ? buyerMessage.Substring(0, 50) : buyerMessage;
                // The goods type from the COD branch is kept. Only an empty or blank combo gets
                // the default goods type.
                if (string.IsNullOrEmpty(GoodsTypeCombo.Text.Trim()))
                {
                    GoodsTypeCombo.EditValue = BillAppMessage.TaoBaoGoodsType;
                }

                ValidateBill(this, null);
                decimal pncClientBillCode = default(decimal);
                // The store bill code result is recomputed after filling the form, so the amount
                // box is enabled only for store codes and is always left empty. The value returned
                // by reference is not used.
                AmountEdit.Enabled = CommonValidate.IsStoreBillCode(billCode, ref pncClientBillCode);
                AmountEdit.Text = string.Empty;
                EnterBillCodeText = false;
                CodCheck.Focus();
            }
            catch (Exception ex)
            {
                ProcessException(ex, MethodBase.GetCurrentMethod());
            }
        }

        private void OnCustomerButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // A button with no Tag does nothing. Tags are matched to "Select" and "Delete"
            // ignoring case, and any other tag is ignored.
            if (e.Button.Tag == null)
            {
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Select", StringComparison.OrdinalIgnoreCase))
            {
                ShowCustomerSelect();
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                // Clearing both Text and Tag removes the shown customer code together with the
                // object stored in the Tag.
                CodeButtonEdit.Text = string.Empty;
                CodeButtonEdit.Tag = null;
            }
        }
    }
}
