/*
 * Validates sender and receiver phone numbers against two regular expressions kept in each text
 * box's Tag, then sets or locks the service check boxes that depend on the result. An account in
 * arrears overrides a valid number and keeps those options off. Button and key handlers clear
 * fields, refresh the service-type list or open contact selection. Enter in the receiver phone box
 * looks up the receiver and moves focus to the first empty field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill;
using DRARELOR.BillPrint;
using DRARELOR.WayBill.WinFormUtil;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Tag holds two patterns joined by '~'; a Tag of "A~B" splits into ["A","B"], and A is
        /// tested before B, so a number matching both takes the first branch.
        /// </summary>
        private void ValidateSenderPhone(object sender, EventArgs e)
        {
            // Validation runs only while the bill can still be saved, so a read-only form keeps
            // its check boxes as they are.
            if (!this.SaveBarButton.Enabled)
            {
                return;
            }
            if (this.SenderPhoneText.Text.Trim().Length == 0)
            {
                return;
            }
            if (this.SenderPhoneText.Tag == null)
            {
                return;
            }
            string[] patterns = this.SenderPhoneText.Tag.ToString().Split(new char[] { '~' });
            string phone = this.SenderPhoneText.Text.Trim();
            bool firstMatch = Regex.IsMatch(phone, patterns[0]);
            bool secondMatch = Regex.IsMatch(phone, patterns[1]);
            if (firstMatch)
            {
                // Arrears beat a first-pattern match: the manual option is cleared and locked, and
                // the stored defaults are never applied.
                if (IsLabelArrears(this.statusLabel))
                {
                    this.ManualCheck.Enabled = false;
                    this.ManualCheck.Checked = false;
                    return;
                }
                // Every default entry that IsManualChecked accepts is applied in order, so when
                // several match, the last one decides the check state.
                foreach (Dictionary<string, bool> item in FrmEnterBill.CheckDefaults.Where(this.IsManualChecked))
                {
                    this.ManualCheck.Checked = item[this.ManualCheck.Name];
                }
                // The box is enabled only after the defaults are applied, so the user sees the
                // default state first.
                this.ManualCheck.Enabled = true;
            }
            else if (secondMatch)
            {
                // A second-pattern match always clears and locks the manual option, whatever the
                // defaults say.
                this.ManualCheck.Checked = false;
                this.ManualCheck.Enabled = false;
            }
            else
            {
                // On no match the whole text is selected, so typing replaces the bad number; focus
                // comes back here before the message shows.
                this.SenderPhoneText.Focus();
                this.SenderPhoneText.SelectAll();
                Thread.Sleep(500);
                ShowMessage("请输入正确的寄件电话，支持座机和手机", AppMessage.MSG0000);
            }
        }

        /// <summary>
        /// Buttons are told apart by their Tag string, compared without regard to case; a button
        /// with no Tag does nothing.
        /// </summary>
        private void OnTakeManButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Select", StringComparison.OrdinalIgnoreCase))
            {
                this.ShowUserSelect(null, (string)GetUserCompanyCode(GetSystemUserInfo()), null);
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                // Text and Tag are both reset, so no earlier selection stays attached to the empty
                // box.
                this.TakeManEdit.Text = string.Empty;
                this.TakeManEdit.Tag = null;
            }
        }

        private void OnRemarkButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                this.RemarkEdit.Text = string.Empty;
            }
        }

        private void OnTakeManKeyDown(object sender, KeyEventArgs e)
        {
            // Alt+Down opens the same contact selection as the Select button, using the current
            // user's company code.
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
            {
                this.ShowUserSelect(null, (string)GetUserCompanyCode(GetSystemUserInfo()), null);
            }
        }

        private void OnGoodsNameKeyDown(object sender, KeyEventArgs e)
        {
            // F5 reloads the service-type list, as the Refresh button does.
            if (e.KeyCode == Keys.F5)
            {
                BindComboData(this.GoodsNameCombo);
            }
        }

        /// <summary>
        /// Follows the sender rules but drives two check boxes, and it is skipped entirely while
        /// ReceiverMarkCheck is checked.
        /// </summary>
        private void ValidateReceiverPhone(object sender, EventArgs e)
        {
            if (!this.SaveBarButton.Enabled)
            {
                return;
            }
            if (this.ReceiverMarkCheck.Checked)
            {
                return;
            }
            if (this.ReceiverPhoneText.Text.Trim().Length == 0)
            {
                return;
            }
            if (this.ReceiverPhoneText.Tag == null)
            {
                return;
            }
            string[] patterns = this.ReceiverPhoneText.Tag.ToString().Split(new char[] { '~' });
            string phone = this.ReceiverPhoneText.Text.Trim();
            bool firstMatch = Regex.IsMatch(phone, patterns[0]);
            bool secondMatch = Regex.IsMatch(phone, patterns[1]);
            if (firstMatch)
            {
                // In arrears both receive and dispatch options are cleared and locked, even for a
                // valid number.
                if (IsLabelArrears(this.statusLabel))
                {
                    this.ReceiveCheck.Enabled = false;
                    this.DispatchCheck.Enabled = false;
                    this.ReceiveCheck.Checked = false;
                    this.DispatchCheck.Checked = false;
                    return;
                }
                // Each option takes its value from the last matching default entry; the two loops
                // filter the same defaults separately.
                foreach (Dictionary<string, bool> item in FrmEnterBill.CheckDefaults.Where(this.IsSignatureChecked))
                {
                    this.ReceiveCheck.Checked = item[this.ReceiveCheck.Name];
                }
                foreach (Dictionary<string, bool> item in FrmEnterBill.CheckDefaults.Where(this.IsPrintSummaryChecked))
                {
                    this.DispatchCheck.Checked = item[this.DispatchCheck.Name];
                }
                this.ReceiveCheck.Enabled = true;
                this.DispatchCheck.Enabled = true;
            }
            else if (secondMatch)
            {
                this.ReceiveCheck.Checked = false;
                this.DispatchCheck.Checked = false;
                this.ReceiveCheck.Enabled = false;
                this.DispatchCheck.Enabled = false;
            }
            else
            {
                this.ReceiverPhoneText.Focus();
                this.ReceiverPhoneText.SelectAll();
                Thread.Sleep(500);
                ShowMessage("请输入正确的收件电话，支持座机和手机", AppMessage.MSG0000);
            }
        }

        /// <summary>
        /// Refresh and Delete are tested on their own rather than as alternatives, but one Tag can
        /// only equal one of them.
        /// </summary>
        private void OnGoodsNameButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Refresh", StringComparison.OrdinalIgnoreCase))
            {
                BindComboData(this.GoodsNameCombo);
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                this.GoodsNameCombo.Text = string.Empty;
            }
        }

        private void OnSenderKeyDown(object sender, KeyEventArgs e)
        {
            string address;
            // Focus goes to the receiver phone box on every key, before the check for Enter.
            this.ReceiverPhoneText.Focus();
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            if (!this.SaveBarButton.Enabled)
            {
                return;
            }
            if (!this.ClientLookupCheck.Checked)
            {
                return;
            }
            // Focus leaves the phone box before the wait form opens, so its own validation can run
            // first.
            this.ConsigneePhoneLabel.Focus();
            if (!this.splashManager.IsSplashFormVisible)
            {
                this.splashManager.ShowWaitForm();
            }
            // DoEvents lets the wait form paint before the lookup, which runs on this thread.
            Application.DoEvents();
            this.splashManager.SetWaitFormCaption("请稍后");
            this.splashManager.SetWaitFormDescription("正在获取收件人信息.....");
            address = string.Empty;
            // An address that is not empty means the lookup found the receiver; GetUserInformation
            // may also fill other receiver fields.
            this.GetUserInformation("收件", this.ReceiverPhoneText.Text.Trim(), out address);
            // When found, focus goes to the mobile box if it is empty, otherwise to ReceiverAreaLookUp,
            // and the address shows as a tip under the phone box.
            if (!string.IsNullOrEmpty(address))
            {
                if (string.IsNullOrEmpty(this.ReceiverNameText.Text))
                {
                    this.ReceiverNameText.Focus();
                }
                else
                {
                    this.ReceiverAreaLookUp.Focus();
                }
                TooltipHelper.ShowTip(this.ReceiverPhoneText, address, ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return;
            }
            // When not found, focus goes to the first empty field among mobile, company and
            // customer name; with all three filled it goes to GoodsNameCombo.
            if (string.IsNullOrEmpty(this.ReceiverNameText.Text))
            {
                this.ReceiverNameText.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.ReceiverAreaLookUp.Text))
            {
                this.ReceiverAreaLookUp.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.ReceiverAddressText.Text))
            {
                this.ReceiverAddressText.Focus();
                return;
            }
            this.GoodsNameCombo.Focus();
        }
    }
}
