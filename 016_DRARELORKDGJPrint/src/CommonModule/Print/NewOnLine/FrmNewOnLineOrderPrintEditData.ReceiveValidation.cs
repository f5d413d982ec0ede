/*
 * Checks the receiver part of an order-edit form before saving, testing fields in a fixed order
 * and stopping at the first failure. ValidateReceiveData first requires a comboBoxEdit4 value.
 * When radioButton2 is checked it then requires a positive amount in txtMoney. Next it requires a
 * non-blank receiver name, phone, area and address, and finally applies upper length limits to
 * those fields and to the optional company, postcode and remark. Each failure focuses the control,
 * shows a two-second tooltip below it (the combo check toggles lbstors instead), re-enables
 * btnSaveBill and returns false; IsLengthInRange supplies the inclusive length test.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    public partial class FrmNewOnLineOrderPrintEditData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// Returns true only when every check passes, and on that path btnSaveBill's Enabled state
        /// is left as it was. Because each check returns at once, the user sees one message at a
        /// time, and fixing one field can reveal the next failure.
        /// </summary>
        private bool ValidateReceiveData()
        {
            // A null or empty EditValue reaches the lbstors branch, and that branch shows no
            // tooltip and moves no focus.
            if (string.IsNullOrEmpty(Convert.ToString(this.comboBoxEdit4.EditValue)))
            {
                this.lbstors.Visible = true;
                this.btnSaveBill.Enabled = true;
                return false;
            }
            // Hiding lbstors here clears the marker left by an earlier failed attempt once a value
            // is present.
            this.lbstors.Visible = false;

            if (this.radioButton2.Checked)
            {
                // Short-circuiting means blank text yields true before Convert.ToDecimal runs, so
                // only non-blank text is parsed. Non-numeric text makes Convert.ToDecimal throw
                // rather than return false. Values such as "0" or "-5" fail, and "0.01" passes.
                bool moneyInvalid = string.IsNullOrWhiteSpace(this.txtMoney.Text.ToString())
                    || Convert.ToDecimal(this.txtMoney.Text.Trim()) <= decimal.Zero;
                if (moneyInvalid)
                {
                    DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtMoney, "代收金额必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                    this.txtMoney.Focus();
                    this.btnSaveBill.Enabled = true;
                    return false;
                }
            }

            // Required checks use IsNullOrWhiteSpace, so a field holding only spaces counts as
            // missing. They run before the length checks, so an empty field reports the required
            // message, because an empty field would pass the length test with minLength 0.
            if (string.IsNullOrWhiteSpace(this.txtReceiveMan.Text))
            {
                this.txtReceiveMan.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtReceiveMan, "收件人姓名必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtReceivePhone.Text))
            {
                this.txtReceivePhone.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtReceivePhone, "收件人电话必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.dgvReceiveArea.Text))
            {
                this.dgvReceiveArea.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.dgvReceiveArea, "收件人省市区必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtReceiveAddress.Text))
            {
                this.txtReceiveAddress.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtReceiveAddress, "收件人详细地址必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            // When radioButton2 is checked, blank money has already failed the check at the top. This
            // branch can only be reached when that earlier check passed.
            if (this.radioButton2.Checked && string.IsNullOrWhiteSpace(this.txtMoney.Text.ToString()))
            {
                this.txtMoney.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtMoney, "代收金额必填", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            // Lengths count characters of the untrimmed text and the limit is inclusive. A
            // 32-character name passes and a 33-character name fails, and surrounding spaces count
            // toward the limit.
            if (!IsLengthInRange(this.txtReceiveMan.Text, 32, 0))
            {
                this.txtReceiveMan.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtReceiveMan, "收件人姓名必长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            if (!IsLengthInRange(this.txtReceivePhone.Text, 32, 0))
            {
                this.txtReceivePhone.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtReceivePhone, "收件电话必长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            // The area allows 62 characters, the name and phone allow 32, and the street address
            // allows 256.
            if (!IsLengthInRange(this.dgvReceiveArea.Text, 62, 0))
            {
                this.dgvReceiveArea.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.dgvReceiveArea, "收件区域必长度最大为62位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            if (!IsLengthInRange(this.txtReceiveAddress.Text, 256, 0))
            {
                this.txtReceiveAddress.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtReceiveAddress, "收件街道地址必长度最大为256位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            // Company, postcode and remark are optional and only length-checked, so leaving them
            // empty is accepted.
            if (!string.IsNullOrEmpty(this.txtReceiveCompany.Text) && !IsLengthInRange(this.txtReceiveCompany.Text, 64, 0))
            {
                this.txtReceiveCompany.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtReceiveCompany, "收件公司长度最大为64位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            if (!string.IsNullOrEmpty(this.btnReceivePostcode.Text) && !IsLengthInRange(this.btnReceivePostcode.Text, 32, 0))
            {
                this.btnReceivePostcode.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.btnReceivePostcode, "收件邮政编码长度最大为32位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            if (!string.IsNullOrEmpty(this.txtRemark.Text) && !IsLengthInRange(this.txtRemark.Text, 256, 0))
            {
                this.txtRemark.Focus();
                DRARELOR.KDGJPrint.Utilities.TooltipHelper.ShowTip(this.txtRemark, "备注长度最大为256位", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, (ImageList)null, 0);
                this.btnSaveBill.Enabled = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Note the argument order: the maximum comes before the minimum. Null is treated as length
        /// 0, so null passes whenever minLength is 0. Both bounds are inclusive; with maxLength 32
        /// and minLength 0, lengths 0 through 32 return true and 33 returns false.
        /// </summary>
        private static bool IsLengthInRange(string text, int maxLength, int minLength)
        {
            int length = text == null ? 0 : text.Length;
            return length >= minLength && length <= maxLength;
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, and only if it was created.
            // base.Dispose runs last and in either case.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
