/*
 * Keyboard and button handlers for the waybill entry form that look up saved customers and fill in
 * the sender's fields. Enter in the customer-code box queries customers by code. Enter in the
 * sender field runs a server lookup behind a wait form, then queries by number. Each match copies
 * name, phone, region and address into the form, disables FreightEdit and calls
 * ValidateSenderPhone. Focus then moves to the next field that needs input, often with a tooltip
 * prompt on the consignee phone field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DotNet.WinForm;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

using System.Text.RegularExpressions;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        private void HandlekeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled; every other key passes through untouched.
            if (e.KeyCode == Keys.Return)
            {
                // With lookup on, an empty consignee phone sends the user there with a prompt; a
                // filled one skips ahead and selects the company lookup text.
                if (ClientLookupCheck.Checked)
                {
                    if (string.IsNullOrEmpty(ReceiverPhoneText.Text))
                    {
                        ConsigneePhoneLabel.Focus();
                        ReceiverPhoneText.SelectAll();
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(ReceiverPhoneText, null, "输入电话号码，回车带出收件人信息", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    }
                    else
                    {
                        PhoneErrorLabel.Focus();
                        ReceiverAreaLookUp.SelectAll();
                    }
                }
                else
                {
                    ConsigneePhoneLabel.Focus();
                    ReceiverPhoneText.SelectAll();
                }

                return;
            }
        }

        private void SenderKeyDown(object sender, KeyEventArgs e)
        {
            // Acts only when Enter is pressed with lookup enabled; otherwise the key is left to
            // default handling.
            if (e.KeyCode == Keys.Return && ClientLookupCheck.Checked)
            {
                // With the COD box ticked and a consignee phone already present, focus jumps ahead
                // to the service type instead of the phone prompt.
                if (CodCheck.Checked && !string.IsNullOrEmpty(ReceiverPhoneText.Text))
                {
                    CompanyLabel.Focus();
                    GoodsNameCombo.SelectAll();
                    return;
                }

                ConsigneePhoneLabel.Focus();
                ReceiverPhoneText.SelectAll();
                DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(ReceiverPhoneText, null, "输入电话号码，回车带出收件人信息", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
            }
        }

        private void CustomerCodeButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Buttons with no Tag are ignored; the Tag text, compared case-insensitively, picks
            // the action.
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
                // Delete clears both the shown code and the Tag, so no customer stays attached to
                // the field.
                CustomerButton.Text = string.Empty;
                CustomerButton.Tag = null;
                return;
            }
        }

        private void CustomerLookupKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Nothing happens while saving is disabled or the code is blank after trimming.
                if (!SaveBarButton.Enabled || CustomerButton.Text.Trim().Length <= 0)
                {
                    return;
                }

                string code = CustomerButton.Text;
                // The code must be digits, an optional underscore, then digits, so at least two
                // digits: "1001" and "12_34" pass, while "7" or "A12" return without a query.
                if (!Regex.IsMatch(code, "^[0-9]+(_)?[0-9]+$"))
                {
                    return;
                }

                int totalCount;
                // Asks for page 1 with up to 20 rows; only the first row is used and totalCount is
                // not read.
                DataTable obj = DRARELOR.WayBill.Utilities.CommonValidate.TestPostPageSearchCustomerUser(out totalCount, 1, 20, code, null);

                if (obj != null && obj.Rows.Count > 0)
                {
                    // The box is rewritten with the stored code from that first row.
                    CustomerButton.Text = obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CODE].ToString();
                    SenderNameText.Text = obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_NAME].ToString();

                    string mobile = obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_MOBILE].ToString();

                    // The mobile number wins; the landline is used only when the mobile is empty,
                    // and if both are empty the sender field keeps its text.
                    if (!string.IsNullOrEmpty(mobile))
                    {
                        SenderPhoneText.Text = mobile;
                    }
                    else
                    {
                        string phone = obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PHONE].ToString();
                        if (!string.IsNullOrEmpty(phone))
                        {
                            SenderPhoneText.Text = phone;
                        }
                    }

                    // The region is set only when province, city and district are all non-empty,
                    // joined with dashes as in "P-C-D"; otherwise CachedValue is used.
                    if (obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString() != string.Empty
                        && obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString() != string.Empty
                        && obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString() != string.Empty)
                    {
                        SenderAreaLookUp.Text = obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString() + "-" +
                            obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString() + "-" +
                            obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString();
                    }
                    else
                    {
                        SenderAreaLookUp.Text = CachedValue;
                    }

                    SenderAddressEdit.Text = obj.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS].ToString();
                    ValidateSenderPhone(this, null);
                    FreightEdit.Enabled = false;
                }
                else
                {
                    // With no match, the code is cleared so an unknown code is not kept on the
                    // form.
                    CustomerButton.Text = string.Empty;
                }

                // Focus moves here whether or not a customer was found.
                ReceiverNameText.Focus();
                return;
            }

            // Alt+Down opens the same customer picker as the Select button.
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
            {
                ShowCustomerSelect();
                return;
            }
        }

        private void SenderInfoKeyDown(object sender, KeyEventArgs e)
        {
            // Enter while saving is disabled is ignored entirely.
            if (e.KeyCode != Keys.Return || !SaveBarButton.Enabled)
            {
                return;
            }

            if (ClientLookupCheck.Checked)
            {
                RequiredAreaLabel.Focus();

                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }

                // Pumps pending messages so the wait form can paint before the lookup below runs.
                Application.DoEvents();
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription("正在获取寄件人信息.....");

                string message = string.Empty;
                // An empty message counts as success; any text is shown below as a tooltip on the
                // sender field.
                this.GetUserInformation("寄件", SenderPhoneText.Text.Trim(), out message);

                if (string.IsNullOrEmpty(message))
                {
                    // On success, focus goes to the first empty field among name, region and
                    // address; if all are filled it goes to the consignee phone with a prompt.
                    if (string.IsNullOrEmpty(SenderNameText.Text))
                    {
                        SenderNameText.Focus();
                    }
                    else if (string.IsNullOrEmpty(SenderAreaLookUp.Text))
                    {
                        SenderAreaLookUp.Focus();
                    }
                    else if (string.IsNullOrEmpty(SenderAddressEdit.Text))
                    {
                        SenderAddressEdit.Focus();
                    }
                    else
                    {
                        ReceiverPhoneText.Focus();
                        ReceiverPhoneText.SelectAll();
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(ReceiverPhoneText, null, "输入电话号码，回车带出收件人信息", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(SenderNameText.Text))
                    {
                        SenderNameText.Focus();
                    }
                    else
                    {
                        SenderAreaLookUp.Focus();
                    }

                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(SenderPhoneText, message, ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                }
            }

            // This second lookup runs whether or not the block above ran, and is skipped only for
            // a blank sender value.
            if (SenderPhoneText.Text.Trim().Length <= 0)
            {
                return;
            }

            string inquery = SenderPhoneText.Text.Trim();
            // The consignee phone field's Tag must hold '~'-separated text with at least two
            // parts, because the second part is used as a regex; a null Tag or a single part
            // throws here.
            string[] str = ReceiverPhoneText.Tag.ToString().Split(new char[] { '~' });
            DataTable resultDate = null;

            if (Regex.IsMatch(inquery, str[0]))
            {
                resultDate = Bll.SmsQueryFromSender(inquery, null);
            }

            // When the pattern matches, this query's result replaces the one from the call above.
            if (Regex.IsMatch(inquery, str[1]))
            {
                resultDate = Bll.SmsQueryFromSender(null, inquery);
            }

            // Fields are filled only for exactly one match; zero or several rows leave the form
            // unchanged.
            if (resultDate == null || resultDate.Rows.Count != 1)
            {
                return;
            }

            SenderNameText.Text = resultDate.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN].ToString();

            string mobile = resultDate.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_MOBILE].ToString();

            if (!string.IsNullOrEmpty(mobile))
            {
                SenderPhoneText.Text = mobile;
            }
            else
            {
                string phone = resultDate.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PHONE].ToString();
                if (!string.IsNullOrEmpty(phone))
                {
                    SenderPhoneText.Text = phone;
                }
            }

            // No emptiness check here, so empty parts give text such as "--".
            SenderAreaLookUp.Text = resultDate.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE] + "-" +
                resultDate.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CITY] + "-" +
                resultDate.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT];
            SenderAddressEdit.Text = resultDate.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS].ToString();
            // Fields are filled first and FreightEdit is disabled, then ValidateSenderPhone runs on
            // the final phone value.
            FreightEdit.Enabled = false;
            ValidateSenderPhone(this, null);
        }
    }
}
