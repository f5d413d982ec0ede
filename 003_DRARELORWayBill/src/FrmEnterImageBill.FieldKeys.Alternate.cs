/*
 * Handlers for an image-based waybill entry form, all sharing the form's editor controls. Key-down
 * handlers pass text fields to CommonValidate.FilterSpecialChar, and cap numeric fields at fixed
 * maximums. The sub-bill editor keeps its count in Text, its code list in EditValue and a readable
 * copy of that list in ToolTip, and its two handlers reset or fill all three together. Other
 * handlers cascade check boxes, open dialogs, save the entry and rotate the bill image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// Disposes the designer's components container only on explicit disposal, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Delegate

        /// <summary>
        /// 点击全选后所有选项禁用/不禁用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplyCheckSelection(object sender, EventArgs e)
        {
            // Acts only when collect-payment, print-label and send-sign are all checked; if any is
            // unchecked, nothing in the group changes.
            if (CheckCollectPayment.Checked)
            {
                if (CheckPrintLabel.Checked)
                {
                    if (SendSignCheck.Checked)
                    {
                        // Every CheckEdit in checkGroup except "ckGetFromTaoBao" and "ckAll" is
                        // checked.
                        foreach (CheckEdit item in
                            checkGroup.Controls.OfType<CheckEdit>().Where(checkbox =>
                                checkbox.Name != "ckGetFromTaoBao").Where(checkbox => checkbox.Name != "ckAll"))
                        {
                            item.Checked = true;
                            var checkbox1 = item;
                            // Enabled comes from each FilterSets dictionary that has the box's
                            // name as a key, so the last matching dictionary decides. A box that
                            // no dictionary names keeps its current Enabled state.
                            foreach (
                                Dictionary<string, bool> header in
                                    FilterSets.Where(x => x.ContainsKey(checkbox1.Name)))
                            {
                                item.Enabled = header[item.Name];
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 事件

        private void OnCodeButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Compares the button kind's name with "Delete", ignoring case, so only the delete
            // button clears the product code.
            string name = e.Button.Kind.ToString();
            if (string.Equals(name, "Delete", StringComparison.OrdinalIgnoreCase))
            {
                ProductCodeEdit.Text = string.Empty;
            }
        }

        /// <summary>
        /// 反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFeedBack(object sender, EventArgs e)
        {
            FrmFeedBack feedBack = new FrmFeedBack();
            feedBack.ShowDialog();
        }

        /// <summary>
        /// 过滤输入特殊字符
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void FilterOrderKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Runs on KeyDown, so the filter sees the text as it was before the pressed key is
            // inserted.
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(SenderAddress, false);
        }

        /// <summary>
        /// 过滤输入特殊字符
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void FilterCustomerKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(ReceiverAddress, false);
        }

        /// <summary>
        /// 过滤输入特殊字符
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void FilterBarcodeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(SenderName, false);
        }

        /// <summary>
        /// 过滤输入特殊字符
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void FilterRemarkKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Unlike the address and name filters, this call passes true as the second argument.
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(GoodsNameEdit, true);
        }

        /// <summary>
        /// Normalises the weight fee and caps it at 100, using the text as it stood before this
        /// keystroke.
        /// </summary>
        private void FormatAmountKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string strCod;
            decimal val;
            if (WeightFeeEdit.Text.ToString().Length <= 0)
            {
                return;
            }
            strCod = WeightFeeEdit.Text.ToString();
            if (strCod.Length >= 2)
            {
                // A leading "00" collapses the whole field to "0".
                if (strCod.Substring(0, 2) == "00")
                {
                    WeightFeeEdit.Text = "0";
                }
            }
            // Parses the saved text, not the reset one. For "00150" the field becomes "0", then
            // 150 is over 100, so it becomes "100". For "005" it stays "0".
            if (decimal.TryParse(strCod, out val))
            {
                if (val > new decimal(100))
                {
                    WeightFeeEdit.Text = "100";
                }
            }
            // Puts the caret after the text with nothing selected, then scrolls it into view.
            WeightFeeEdit.SelectionStart = WeightFeeEdit.Text.Length + 10;
            WeightFeeEdit.SelectionLength = 0;
            WeightFeeEdit.ScrollToCaret();
        }

        private void FilterTypeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(statusComboBox, true);
        }

        /// <summary>
        /// Same leading-zero rule as the weight fee, but no upper limit is applied to the transit
        /// fee.
        /// </summary>
        private void FormatVolumeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string strFee;
            if (TransitFeeEdit.Text.ToString().Length <= 0)
            {
                return;
            }
            strFee = TransitFeeEdit.Text.ToString();
            if (strFee.Length >= 2)
            {
                if (strFee.Substring(0, 2) == "00")
                {
                    TransitFeeEdit.Text = "0";
                }
            }
            TransitFeeEdit.SelectionStart = TransitFeeEdit.Text.Length + 10;
            TransitFeeEdit.SelectionLength = 0;
            TransitFeeEdit.ScrollToCaret();
        }

        private void FormatSizeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string strCod;
            decimal val;
            if (ReceiverPhone.Text.Length <= 0)
            {
                return;
            }
            strCod = ReceiverPhone.Text.ToString();
            if (strCod.Length >= 2)
            {
                if (strCod.Substring(0, 2) == "00")
                {
                    ReceiverPhone.Text = "0";
                }
            }
            // Underscores are stripped before parsing the phone field. Unlike the weight fee, this
            // parses the current text, after any "00" reset. Any value above 10000 is replaced
            // with "10000".
            if (decimal.TryParse(ReceiverPhone.Text.Replace("_", string.Empty), out val))
            {
                if (val > new decimal(10000))
                {
                    ReceiverPhone.Text = new decimal(10000).ToString(CultureInfo.InvariantCulture);
                    // The caret is moved only when the value was capped.
                    ReceiverPhone.SelectionStart = ReceiverPhone.Text.Length + 10;
                    ReceiverPhone.SelectionLength = 0;
                    ReceiverPhone.ScrollToCaret();
                }
            }
        }

        private void FilterNameKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(RemarkEdit, true);
        }

        private void FilterCodeKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DRARELOR.WayBill.Utilities.CommonValidate.FilterSpecialChar(ProductCodeEdit, false);
        }
        #endregion

        #region  通用方法

        /// <summary>
        /// 运单子件数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSubBillButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button acts. Clearing an existing sub-bill list asks for
            // confirmation first, while an empty one is reset without asking.
            if (e.Button.Kind != null)
            {
                if (string.Equals(e.Button.Kind.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
                {
                    if (SubBillEdit.EditValue != null)
                    {
                        if (XtraMessageBox.Show("确定删除吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // Resets all three parts of the sub-bill state together: count "0", no
                            // code list and no tooltip.
                            SubBillEdit.Text = "0";
                            SubBillEdit.EditValue = null;
                            SubBillEdit.ToolTip = string.Empty;
                        }
                    }
                    else
                    {
                        SubBillEdit.Text = "0";
                        SubBillEdit.EditValue = null;
                        SubBillEdit.ToolTip = string.Empty;
                    }
                    // Runs whether or not the user confirmed, so the caret always returns to the
                    // end.
                    SubBillEdit.SelectionStart = SubBillEdit.Text.Length + 10;
                    SubBillEdit.SelectionLength = 0;
                    SubBillEdit.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// On close, a blank count becomes "1". Non-numeric or non-positive input is left as typed,
        /// and no dialog opens.
        /// </summary>
        private void OnSubBillClosing(object sender, CancelEventArgs e)
        {
            int tempSubQty;
            if (string.IsNullOrWhiteSpace(SubBillEdit.Text.ToString()))
            {
                SubBillEdit.Text = "1";
                return;
            }
            if (!int.TryParse(SubBillEdit.Text, out tempSubQty))
            {
                return;
            }
            if (tempSubQty <= 0)
            {
                return;
            }
            // Rewrites the parsed count in canonical form, e.g. "03" becomes "3", before it is
            // passed to the sub-bill dialog.
            SubBillEdit.Text = tempSubQty.ToString(CultureInfo.InvariantCulture);
            // The dialog receives the count, the current bill number and any previously entered
            // code list, so existing codes can be edited.
            FrmSubBill subBillForm = new FrmSubBill(tempSubQty, BillNo.Text,
                (SubBillEdit.EditValue == null) ? null : SubBillEdit.EditValue.ToString());
            subBillForm.Owner = this;
            if (subBillForm.ShowDialog() != DialogResult.OK)
            {
                // Cancelling resets the count to "1", not the "0" used by the delete button, and
                // drops any earlier code list.
                SubBillEdit.Text = "1";
                SubBillEdit.EditValue = null;
                SubBillEdit.ToolTip = string.Empty;
            }
            else
            {
                // The code list is read from a static field on FrmSubBill after the dialog closes.
                // The tooltip shows it one code per line by turning each "/" into a line break.
                SubBillEdit.EditValue = FrmSubBill.SUBBillCodeList;
                SubBillEdit.ToolTip = FrmSubBill.SUBBillCodeList.Replace("/", "\r\n");
                // After a confirmed list, focus moves on to the product code field.
                ProductCodeEdit.Focus();
            }
            SubBillEdit.SelectionStart = SubBillEdit.Text.Length + 10;
            SubBillEdit.SelectionLength = 0;
            SubBillEdit.ScrollToCaret();
        }

        private void ApplyFormLayout(object sender, EventArgs e)
        {
            PerformLayout();
        }

        /// <summary>
        /// Refreshing saves the current entry through SaveBillEntry.
        /// </summary>
        private void RefreshData(object sender, EventArgs e)
        {
            SaveBillEntry();
        }

        private void OnPictureSizeChanged(object sender, EventArgs e)
        {
            if (billImage.Image == null)
            {
                return;
            }
            // Each size-change event rotates the current image by 90 about its centre, so repeated
            // resizes rotate it again. With no image, nothing happens.
            billImage.Image = RotateImage(billImage.Image, billImage.Image.Width / 2f, billImage.Image.Height / 2f, 90f, true);
        }

        #endregion

    }
}
