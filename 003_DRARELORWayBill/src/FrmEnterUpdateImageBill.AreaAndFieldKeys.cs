/*
 * Handles input events on the waybill image-entry form. Once a destination is entered, it checks
 * the sender and receiver areas against the cash-on-delivery and pay-on-arrival rules, enables or
 * clears the matching amount fields, and shows the limits in a tooltip. The limits found are kept
 * in each amount field's Tag. Key-up handlers strip special characters from text fields and clamp
 * amount fields, resetting a leading "00" to "0" and moving the caret to the end. Other handlers
 * restore option checkboxes from SmsDefaults, clear the delete field after confirmation, submit
 * bills, close the form, open feedback and rotate the preview image.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 校验发件、收件区域是否支持代收货款及到付款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckAreaPayment(object sender, EventArgs e)
        {
            string str = default(string);
            decimal maxAmount = default(decimal);
            decimal maxToPayment = default(decimal);

            string[] strSendArea = default(string[]), strReceiveArea = default(string[]);

            // Nothing is checked until at least one bill row exists and the destination text is
            // non-blank. The sender text is not tested for emptiness here, because an empty one
            // fails the three-part test below.
            if (BillTable.Rows == null || BillTable.Rows.Count == 0)
                return;
            if (this.ReceiverAreaLookUp.Text.Trim().Length == 0)
                return;

            // Area text must split on '-' into exactly three parts, for example "A-B-C". Text like
            // "A-B", or an empty string (which splits into one part), shows an error and focuses
            // that field.
            strSendArea = this.SenderAreaLookUp.Text.Split('-');
            if (strSendArea.Length != 3)
            {
                ShowMessageBox("发件区域填写不正确，请重新填写", AppMessage.MSG0000);
                this.SenderAreaLookUp.Focus();
                return;
            }
            strReceiveArea = this.ReceiverAreaLookUp.Text.Split('-');
            if (strReceiveArea.Length != 3)
            {
                ShowMessageBox("收件区域填写不正确，请重新填写", AppMessage.MSG0000);
                this.ReceiverAreaLookUp.Focus();
                return;
            }

            str = string.Empty;
            maxAmount = 0;
            // Only the sender's first part and all three receiver parts decide cash on delivery.
            // On success the returned limit is stored in the field's Tag; on failure the field is
            // cleared, disabled and its Tag set to null.
            if (CommonValidate.CheckProvinceToProvinceGoodsPayMent(strSendArea[0], strReceiveArea[0], strReceiveArea[1], strReceiveArea[2], ref maxAmount))
            {
                str += string.Format("收件区域支持代收货款，最大值为{0}元<br>", maxAmount);
                this.collectOnDeliveryEdit.Enabled = true;
                this.collectOnDeliveryEdit.Tag = maxAmount;
            }
            else
            {
                str += "收件区域不支持代收货款<br>";
                this.collectOnDeliveryEdit.Text = string.Empty;
                this.collectOnDeliveryEdit.Enabled = false;
                this.collectOnDeliveryEdit.Tag = null;
            }

            // Pay-on-arrival is considered only for bill numbers that pass IsToPaymentBill. When
            // the area check fails, the field is cleared and disabled without adding a line to the
            // tip.
            if (IsToPaymentBill(this.billNoEdit.Text.Trim()))
            {
                maxToPayment = 0;
                if (BillHelper.IsOpenToPayment(strReceiveArea[0], strReceiveArea[1], strReceiveArea[2], ref maxToPayment))
                {
                    str += string.Format("收件区域支持到付款，最大值为{0}元", maxToPayment);
                    this.paymentAmountEdit.Enabled = true;
                    this.paymentAmountEdit.Tag = maxToPayment;
                }
                else
                {
                    this.paymentAmountEdit.Text = string.Empty;
                    this.paymentAmountEdit.Enabled = false;
                }
            }
            else
            {
                str += "运单号不符合到付款单号规则，无需填写到付款<br>";
                this.paymentAmountEdit.Text = string.Empty;
                this.paymentAmountEdit.Enabled = false;
            }

            // The messages are joined with <br> so the SuperTip shows one per line. The tip is
            // anchored to the right-centre of the destination field.
            TooltipHelper.ShowTip(this.ReceiverAreaLookUp, null, str, ToolTipLocation.RightCenter, ToolTipType.SuperTip
                , 2000, true, ToolTipIconType.None, null, 0);
        }

        private void OnPlaceholderChanged(object sender, EventArgs e)
        {

        }

        private void OnSearchPlaceholder(object sender, EventArgs e)
        {

        }

        private void RestoreCheckStates(object sender, EventArgs e)
        {
            // Runs only when all three option checks are enabled; otherwise every checkbox keeps
            // its current state.
            if (!this.ConfirmCheck.Enabled || !this.AllowUpdateCheck.Enabled || !this.SmsCheck.Enabled)
                return;

            // ckGetFromTaoBao and ckAll are excluded from being re-enabled and restored.
            IEnumerable<CheckEdit> checkboxs = this.CheckGroup.Controls.OfType<CheckEdit>()
                .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                .Where(checkbox => checkbox.Name != "ckAll");
            foreach (CheckEdit checkbox1 in checkboxs)
            {
                checkbox1.Enabled = true;
                // A box whose name appears in several SmsDefaults dictionaries takes the value
                // from the last one. A box in none keeps its current Checked state but is still
                // enabled.
                foreach (Dictionary<string, bool> dic in SmsDefaults.Where(v => v.ContainsKey(checkbox1.Name)))
                {
                    checkbox1.Checked = dic[checkbox1.Name];
                }
            }
        }

        private void OnAreaButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

        }

        private void OpenFeedBack(object sender, EventArgs e)
        {
            FrmFeedBack form = new FrmFeedBack();
            ShowDialogForm2(form);
            form.Dispose();
        }

        private void OnSenderAddressKeyUp(object sender, KeyEventArgs e)
        {
            // The filtered control is AddressEdit. The boolean passed to FilterSpecialChar is
            // false here and for the sender code field, and true for the other filtered fields.
            CommonValidate.FilterSpecialChar(AddressEdit, false);
        }

        private void OnReceiverAddressKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(ReceiverAddressEdit, false);
        }

        private void OnSenderNameKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(NameEdit, false);
        }

        private void OnReceiverNameKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(ReceiveManEdit, true);
        }

        private void OnFeeWeightKeyUp(object sender, KeyEventArgs e)
        {
            string _value;
            decimal d;

            // Example: "00500" is first reset to "0", but the cap test still parses the trimmed
            // original value 500, so the field ends as "100". Text that does not parse is left as
            // typed.
            if (feeWeightEdit.Text.Trim().Length <= 0) return;
            _value = feeWeightEdit.Text.Trim();
            if (_value.Length >= 2 && _value.Substring(0, 2) == "00")
            {
                feeWeightEdit.Text = "0";
            }
            if (decimal.TryParse(_value, out d) && d > 100)
            {
                feeWeightEdit.Text = "100";
            }

            // SelectionStart is set past the text length with no selection, then scrolled to, so
            // the caret sits after the last character.
            feeWeightEdit.SelectionStart = feeWeightEdit.Text.Length + 10;
            feeWeightEdit.SelectionLength = 0;
            feeWeightEdit.ScrollToCaret();
        }

        private void OnPaymentTypeKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(goodsTypeCombo, true);
        }

        private void OnFreightKeyUp(object sender, KeyEventArgs e)
        {
            string _value;

            // Applies the same leading-"00" reset as the amount field, but no upper limit.
            if (freightEdit.Text.Trim().Length <= 0) return;
            _value = freightEdit.Text.Trim();
            if (_value.Length >= 2 && _value.Substring(0, 2) == "00")
            {
                freightEdit.Text = "0";
            }

            freightEdit.SelectionStart = freightEdit.Text.Length + 10;
            freightEdit.SelectionLength = 0;
            freightEdit.ScrollToCaret();
        }

        private void OnDeclaredValueKeyUp(object sender, KeyEventArgs e)
        {
            string _value;
            decimal d;

            // The length test uses untrimmed text, so whitespace-only input still proceeds.
            // Parsing uses the current text, after any "00" reset, with underscores removed.
            if (declaredValueEdit.Text.Length <= 0) return;
            _value = declaredValueEdit.Text.Trim();
            if (_value.Length >= 2 && _value.Substring(0, 2) == "00")
            {
                declaredValueEdit.Text = "0";
            }
            if (!decimal.TryParse(declaredValueEdit.Text.Replace("_", string.Empty), out d)) return;
            // Values above 10000 are replaced by "10000" formatted with the invariant culture. The
            // caret is moved only when this cap applies.
            if (d > 10000)
            {
                declaredValueEdit.Text = 10000m.ToString(CultureInfo.InvariantCulture);
                declaredValueEdit.SelectionStart = declaredValueEdit.Text.Length + 10;
                declaredValueEdit.SelectionLength = 0;
                declaredValueEdit.ScrollToCaret();
            }
        }

        private void OnReceiverCodeKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(UserSelectEdit, true);
        }

        private void OnRemarkKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(remarkEdit, false);
        }

        private void OnDeleteButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string strDesc = "确定删除吗？";
            // Only a button tagged "Delete", in any letter case, acts; any other button is
            // ignored.
            if (e.Button.Tag == null)
                return;
            if (!string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
                return;

            // With no Tag, the field is reset to "0" straight away. With a Tag, the reset needs a
            // Yes in the confirmation box, and declining leaves the text, Tag and tooltip as they
            // were.
            if (pieceCountEdit.Tag == null)
            {
                pieceCountEdit.Text = "0";
                pieceCountEdit.Tag = null;
                pieceCountEdit.ToolTip = string.Empty;
            }
            else if (ShowConfirmMessage(strDesc, AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                pieceCountEdit.Text = "0";
                pieceCountEdit.Tag = null;
                pieceCountEdit.ToolTip = string.Empty;
            }

            // The caret moves to the end after every Delete press, whether or not the reset
            // happened.
            pieceCountEdit.SelectionStart = pieceCountEdit.Text.Length + 10;
            pieceCountEdit.SelectionLength = 0;
            pieceCountEdit.ScrollToCaret();
        }

        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void OnLoadCompleted(object sender, EventArgs e)
        {
            // Closes the form as soon as this handler fires.
            this.Close();
        }

        private void OnCaptureRequested(object sender, EventArgs e)
        {
            // Passes straight through to SubmitBills.
            SubmitBills();
        }

        /// <summary>
        /// 旋转显示图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScaleBillImage(object sender, EventArgs e)
        {
            if (picturePreview.Image == null)
                return;
            // Passes the image centre and 90 degrees, so an 800x600 image pivots at (400, 300),
            // and replaces the preview with the returned image. Each further click turns it by
            // another 90 degrees.
            picturePreview.Image = (System.Drawing.Image)InvokeDewRender(picturePreview.Image, picturePreview.Image.Width / 2f, picturePreview.Image.Height / 2f, 90f, true);
        }
    }
}
