/*
 * Fills the bill form's sender and customer contact fields from customer lookups when Enter is
 * pressed in the receiver, sender or customer code editors. The receiver and sender handlers can
 * show a wait form and call GetUserInformation when AutoFillCheck is checked, and the sender and
 * customer-code handlers copy a single customer row into ContactEdit, ExtraInfoEdit, Iw59BUOP7D
 * and AddressEdit. Both of those then call ValidateSenderPhone, which checks the sender phone
 * against two '~'-separated regex patterns and sets the state of the CheckGetFromTaoBao box.
 * Enter-key lookups do nothing unless CancelItem is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraPrinting;
using OrderSDK;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        private void HandleReceiverKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            // On Enter, focus moves away so the editor commits its value.
            this.BillNoTextEdit.Focus();
            // The focus move above runs even when the form is not editable; only the lookup is
            // skipped.
            if (!this.CancelItem.Enabled)
            {
                return;
            }
            if (!this.AutoFillCheck.Checked)
            {
                return;
            }
            this.ReceiverLabel.Focus();
            // The wait form is shown only if it is not already up, and DoEvents lets it paint
            // before the blocking lookup starts.
            if (!this.LoadingSplash.IsSplashFormVisible)
            {
                this.LoadingSplash.ShowWaitForm();
            }
            Application.DoEvents();
            this.LoadingSplash.SetWaitFormCaption("请稍后");
            this.LoadingSplash.SetWaitFormDescription("正在获取收件人信息.....");
            GetUserInformation("收件");
        }

        private void HandleSenderKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            if (!this.CancelItem.Enabled)
            {
                return;
            }
            // The auto-fill lookup runs first, and the phone-based customer lookup below still
            // runs afterwards whether or not auto-fill was on.
            if (this.AutoFillCheck.Checked)
            {
                this.SenderLabel.Focus();
                if (!this.LoadingSplash.IsSplashFormVisible)
                {
                    this.LoadingSplash.ShowWaitForm();
                }
                Application.DoEvents();
                this.LoadingSplash.SetWaitFormCaption("请稍后");
                this.LoadingSplash.SetWaitFormDescription("正在获取寄件人信息.....");
                GetUserInformation("寄件");
            }
            if (this.ExtraInfoEdit.Text.Trim().Length <= 0)
            {
                return;
            }
            string phoneText = this.ExtraInfoEdit.Text.Trim();
            // The patterns come from BillNoTextEdit.Tag, and it must hold at least two
            // '~'-separated parts or the index into patterns[1] throws.
            string[] patterns = this.BillNoTextEdit.Tag.ToString().Split(new char[] { '~' });
            DataTable customerTable = null;
            // Each lookup tests its own pattern; if both match, the second call replaces the first
            // result.
            if (Regex.IsMatch(phoneText, patterns[0]))
            {
                customerTable = GetCustomerTable(phoneText, null);
            }
            if (Regex.IsMatch(phoneText, patterns[1]))
            {
                customerTable = GetCustomerTable(null, phoneText);
            }
            if (customerTable == null)
            {
                return;
            }
            // Only an unambiguous match is applied: zero or several rows leave every field as
            // typed.
            if (customerTable.Rows.Count != 1)
            {
                return;
            }
            DataRow customerRow = customerTable.Rows[0];
            this.ContactEdit.Text = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN].ToString();
            string mobile = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_MOBILE].ToString();
            // The mobile number is preferred, the fixed phone is the fallback, and if both are
            // empty ExtraInfoEdit keeps the typed text.
            if (!string.IsNullOrEmpty(mobile))
            {
                this.ExtraInfoEdit.Text = mobile;
            }
            else
            {
                string phone = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PHONE].ToString();
                if (!string.IsNullOrEmpty(phone))
                {
                    this.ExtraInfoEdit.Text = phone;
                }
            }
            // The three region columns are joined without a check, so province A, city B and an
            // empty district give "A-B-".
            this.Iw59BUOP7D.Text = string.Concat(new object[] { customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE], "-", customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_CITY], "-", customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT] });
            this.AddressEdit.Text = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS].ToString();
            this.or0vXsteP2.Enabled = false;
            // Re-running validation on the filled-in number updates the check box state to match
            // it.
            ValidateSenderPhone(this, null);
        }

        /// <summary>
        /// Rejects a sender phone that matches neither pattern, and otherwise enables
        /// CheckGetFromTaoBao only when the first pattern matches and StatusLabel is hidden. Empty
        /// text or a null Tag skips all checks.
        /// </summary>
        private void ValidateSenderPhone(object sender, EventArgs e)
        {
            if (!this.CancelItem.Enabled)
            {
                return;
            }
            if (this.ExtraInfoEdit.Text.Trim().Length == 0)
            {
                return;
            }
            if (this.ExtraInfoEdit.Tag == null)
            {
                return;
            }
            string[] patterns = this.ExtraInfoEdit.Tag.ToString().Split(new char[] { '~' });
            string phoneText = this.ExtraInfoEdit.Text.Trim();
            bool primaryMatch = Regex.IsMatch(phoneText, patterns[0]);
            bool secondaryMatch = Regex.IsMatch(phoneText, patterns[1]);
            if (!primaryMatch && !secondaryMatch)
            {
                this.ExtraInfoEdit.Focus();
                this.ExtraInfoEdit.SelectAll();
                // The short pause comes after the text is selected and before the blocking message
                // box appears.
                Thread.Sleep(500);
                MessageBox.Show("请输入正确的寄件电话，支持座机和手机", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }
            // A number that matches only the second pattern is valid but turns the check box off
            // and locks it.
            if (!primaryMatch)
            {
                this.CheckGetFromTaoBao.Checked = false;
                this.CheckGetFromTaoBao.Enabled = false;
                return;
            }
            if (this.StatusLabel.Visible)
            {
                this.CheckGetFromTaoBao.Enabled = false;
                this.CheckGetFromTaoBao.Checked = false;
                return;
            }
            // The checked state is restored from each group that IsCurrentStatusGroup accepts; if
            // several match, the last one wins, and if none match, Checked is left unchanged.
            foreach (Dictionary<string, bool> checkStates in CheckStateGroups.Where(new Func<Dictionary<string, bool>, bool>(IsCurrentStatusGroup)))
            {
                this.CheckGetFromTaoBao.Checked = checkStates[this.CheckGetFromTaoBao.Name];
            }
            this.CheckGetFromTaoBao.Enabled = true;
        }

        private void HandleCustomerKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                // Alt+Down opens the customer picker, and this runs before the CancelItem check;
                // any other non-Enter key is ignored.
                if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
                {
                    ShowCustomerSelect();
                }
                return;
            }
            if (!this.CancelItem.Enabled)
            {
                return;
            }
            if (this.CodeButtonEdit.Text.Trim().Length <= 0)
            {
                return;
            }
            string customerCode = this.CodeButtonEdit.Text;
            // The code must be digits with at most one underscore between digits, so "123_45" and
            // "12" pass while "7", "_12" and "12a" are rejected without a lookup.
            if (!Regex.IsMatch(customerCode, "^[0-9]+(_)?[0-9]+$"))
            {
                return;
            }
            int recordCount;
            DataTable customerTable = DRARELOR.WayBill.Utilities.CommonValidate.TestPostPageSearchCustomerUser(out recordCount, 1, 20, customerCode, null);
            // No match clears the code and moves on to the consignee mobile field, so a bad code
            // is not left in place.
            if (customerTable == null || customerTable.Rows.Count <= 0)
            {
                this.CodeButtonEdit.Text = string.Empty;
                this.ConsigneeMobileEdit.Focus();
                return;
            }
            // Only the first row is used, even when the search returns several customers.
            DataRow customerRow = customerTable.Rows[0];
            this.CodeButtonEdit.Text = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_CODE].ToString();
            this.ContactEdit.Text = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_NAME].ToString();
            string mobile = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_MOBILE].ToString();
            if (!string.IsNullOrEmpty(mobile))
            {
                this.ExtraInfoEdit.Text = mobile;
            }
            else
            {
                string phone = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PHONE].ToString();
                if (!string.IsNullOrEmpty(phone))
                {
                    this.ExtraInfoEdit.Text = phone;
                }
            }
            // If any of the three region parts is empty, DefaultLookupValue is used instead of a
            // partial "A-B-" string.
            if (customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString() == string.Empty
                || customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString() == string.Empty
                || customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString() == string.Empty)
            {
                this.Iw59BUOP7D.Text = DefaultLookupValue;
            }
            else
            {
                this.Iw59BUOP7D.Text = string.Concat(new string[] { customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString(), "-", customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString(), "-", customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString() });
            }
            this.AddressEdit.Text = customerRow[DRARELOR.WayBill.Model.BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS].ToString();
            // Validation runs before or0vXsteP2 is disabled and focus moves, so a rejected phone
            // shows its message while ExtraInfoEdit still has focus.
            ValidateSenderPhone(this, null);
            this.or0vXsteP2.Enabled = false;
            this.ConsigneeMobileEdit.Focus();
        }
    }
}
