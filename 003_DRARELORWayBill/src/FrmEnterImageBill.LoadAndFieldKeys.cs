/*
 * Event handlers for a waybill entry form that shows a scanned waybill image beside the input
 * fields. Most key-up handlers pass one fixed control to CommonValidate.FilterSpecialChar. The
 * weight, volume and amount handlers collapse a leading "00" to "0" and cap the value, then put
 * the caret back at the end. The sub-waybill box keeps a count as its text and the chosen
 * sub-waybill codes, joined by "/", in its Tag. The dialog handler fills both, and the delete
 * button clears both, so the two always change together. Load enables the option checkboxes from
 * ControlRuleSets, and the remaining handlers close, save, rotate the image or open feedback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DotNet.WinForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 订单录入
    /// </summary>
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// 启用勾选项并按规则设置勾选状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleFormLoad(object sender, EventArgs e)
        {
            // Leaves every checkbox as it is unless the receiver check edit, sender check edit and
            // firstCheck are all enabled.
            if (!ReceiverCheckEdit.Enabled || !SenderCheckEdit.Enabled || !firstCheck.Enabled)
            {
                return;
            }
            // ckGetFromTaoBao and ckAll are excluded, so they keep their designer state and are
            // never set from the rules.
            IEnumerable<CheckEdit> checkboxes = checkGroup.Controls.OfType<CheckEdit>().Where(checkbox => checkbox.Name != "ckGetFromTaoBao").Where(checkbox => checkbox.Name != "ckAll");
            foreach (CheckEdit checkbox in checkboxes)
            {
                checkbox.Enabled = true;
                // Every rule set that names the checkbox is applied in turn, so when several
                // contain it the last one's value wins. A checkbox that no rule set names is only
                // enabled, and its checked state is unchanged.
                foreach (Dictionary<string, bool> ruleSet in ControlRuleSets.Where(item => item.ContainsKey(checkbox.Name)))
                {
                    checkbox.Checked = ruleSet[checkbox.Name];
                }
            }
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleBillNoButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Only a button tagged "Delete", in any letter case, clears remarkEdit; other buttons
            // on this editor do nothing here.
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                remarkEdit.Text = string.Empty;
            }
        }

        /// <summary>
        /// 意见反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFeedBack(object sender, EventArgs e)
        {
            // Shown modally, so this form waits until the feedback window is closed.
            using (FrmFeedBack frmFeedBack = new FrmFeedBack())
            {
                frmFeedBack.ShowDialog();
            }
        }

        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterNameKeyUp(object sender, KeyEventArgs e)
        {
            // Acts on addressEdit whichever control raised the event. Each filter handler below
            // likewise names one fixed control and passes the true or false flag as shown.
            CommonValidate.FilterSpecialChar(addressEdit, false);
        }

        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterMobileKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(loadDestinationEdit, false);
        }

        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterPhoneKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(senderNameEdit, false);
        }

        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterAddressKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(receiveManEdit, true);
        }

        /// <summary>
        /// 重量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateWeightKeyUp(object sender, KeyEventArgs e)
        {
            // The text is trimmed before the checks, so a field of only spaces counts as empty and
            // is left alone.
            string strValue = this.feeWeightEdit.Text.Trim();
            if (strValue.Length <= 0)
            {
                return;
            }
            // A leading "00" replaces the whole field with "0"; for example, "007" becomes "0".
            if (strValue.Length >= 2 && strValue.Substring(0, 2) == "00")
            {
                this.feeWeightEdit.Text = "0";
            }
            decimal dTemp;
            // The cap tests strValue, which was read before the "00" reset. So "00150" first
            // becomes "0" and then "100", and "150" becomes "100". Text such as "99.5", or text
            // that fails to parse, is kept.
            if (Decimal.TryParse(strValue, out dTemp) && dTemp > 100)
            {
                this.feeWeightEdit.Text = "100";
            }
            // The start is set past the end of the text so the caret lands after the last
            // character and the next keystroke appends.
            this.feeWeightEdit.SelectionStart = this.feeWeightEdit.Text.Length + 10;
            this.feeWeightEdit.SelectionLength = 0;
            this.feeWeightEdit.ScrollToCaret();
        }

        /// <summary>
        /// 物品名称输入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterTypeKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(goodsNameCombo, true);
        }

        /// <summary>
        /// 体积
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateVolumeKeyUp(object sender, KeyEventArgs e)
        {
            // Volume gets the same empty and leading "00" handling as weight, but it has no upper
            // limit.
            string strValue = this.freightEdit.Text.Trim();
            if (strValue.Length <= 0)
            {
                return;
            }
            if (strValue.Length >= 2 && strValue.Substring(0, 2) == "00")
            {
                this.freightEdit.Text = "0";
            }
            this.freightEdit.SelectionStart = this.freightEdit.Text.Length + 10;
            this.freightEdit.SelectionLength = 0;
            this.freightEdit.ScrollToCaret();
        }

        /// <summary>
        /// 金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateAmountKeyUp(object sender, KeyEventArgs e)
        {
            // Emptiness is tested on the untrimmed text here, so a field of only spaces goes on to
            // the checks below.
            if (this.storePriceEdit.Text.Length <= 0)
            {
                return;
            }
            string strValue = this.storePriceEdit.Text.Trim();
            if (strValue.Length >= 2 && strValue.Substring(0, 2) == "00")
            {
                this.storePriceEdit.Text = "0";
            }
            decimal dTemp;
            // Parses the current text, after any "00" reset, with underscores removed. A value
            // above 10000 is replaced by "10000" written in the invariant culture; for example,
            // "12000" becomes "10000".
            if (Decimal.TryParse(this.storePriceEdit.Text.Replace("_", String.Empty), out dTemp) && dTemp > 10000)
            {
                this.storePriceEdit.Text = 10000m.ToString(CultureInfo.InvariantCulture);
                // Unlike weight and volume, the caret is only moved when the value was capped.
                this.storePriceEdit.SelectionStart = this.storePriceEdit.Text.Length + 10;
                this.storePriceEdit.SelectionLength = 0;
                this.storePriceEdit.ScrollToCaret();
            }
        }

        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterSenderKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(takeManEdit, true);
        }

        /// <summary>
        /// 过滤特殊字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterBillNoKeyUp(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(remarkEdit, false);
        }

        /// <summary>
        /// 子单删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleSubBillButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Buttons without a Tag are ignored before ToString is called on the Tag.
            if (e.Button.Tag == null)
            {
                return;
            }
            if (!string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // With no stored sub-waybill codes, the count is reset to "0" at once. When codes are
            // stored, the operator must confirm first, and answering No keeps the count, codes and
            // tooltip.
            if (pieceCountEdit.Tag == null)
            {
                pieceCountEdit.Text = "0";
                pieceCountEdit.Tag = null;
                pieceCountEdit.ToolTip = string.Empty;
            }
            else if (MessageBox.Show("确定删除吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                pieceCountEdit.Text = "0";
                pieceCountEdit.Tag = null;
                pieceCountEdit.ToolTip = string.Empty;
            }
            // Runs whether or not anything was cleared, so the caret always ends up after the last
            // character.
            pieceCountEdit.SelectionStart = pieceCountEdit.Text.Length + 10;
            pieceCountEdit.SelectionLength = 0;
            pieceCountEdit.ScrollToCaret();
        }

        /// <summary>
        /// 子单录入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowSubBillDialog(object sender, CancelEventArgs e)
        {
            // Blank input becomes the default count of one without opening the dialog.
            if (string.IsNullOrEmpty(pieceCountEdit.Text.Trim()))
            {
                pieceCountEdit.Text = "1";
                return;
            }
            int i;
            // Non-numeric, zero or negative counts return early and leave the text as typed.
            if (!int.TryParse(pieceCountEdit.Text, out i) || i <= 0)
            {
                return;
            }
            // Rewrites the count in canonical form; for example, "03" becomes "3".
            pieceCountEdit.Text = i.ToString(CultureInfo.InvariantCulture);
            // The dialog gets the count, the main bill code from billCodeEdit, and any codes
            // already stored in the Tag (or null when none are).
            FrmSubBill c = new FrmSubBill(i, billCodeEdit.Text, pieceCountEdit.Tag == null ? null : pieceCountEdit.Tag.ToString());
            c.Owner = this;
            if (c.ShowDialog() == DialogResult.OK)
            {
                // The accepted codes are read from the static FrmSubBill.SUBBillCodeList, not from
                // the dialog instance. The tooltip shows them one per line; for example, "A/B"
                // becomes "A" and "B" on separate lines.
                pieceCountEdit.Tag = FrmSubBill.SUBBillCodeList;
                pieceCountEdit.ToolTip = FrmSubBill.SUBBillCodeList.Replace("/", "\r\n");
                remarkEdit.Focus();
            }
            else
            {
                // Any result other than OK resets to one sub-waybill and drops the previously
                // stored codes.
                pieceCountEdit.Text = "1";
                pieceCountEdit.Tag = null;
                pieceCountEdit.ToolTip = string.Empty;
            }
            c.Dispose();
            pieceCountEdit.SelectionStart = pieceCountEdit.Text.Length + 10;
            pieceCountEdit.SelectionLength = 0;
            pieceCountEdit.ScrollToCaret();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitializeBillForm(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetForm(object sender, EventArgs e)
        {
            // All saving work is done in SaveEnteredBill; this handler only forwards the click.
            SaveEnteredBill();
        }

        /// <summary>
        /// 旋转图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RotatePicture(object sender, EventArgs e)
        {
            // Nothing happens when no image is loaded.
            if (billImage.Image == null) return;
            // CreateImageBrush receives the image's centre point and a 90-degree angle. Its
            // result, cast to Image, replaces the displayed image, so each click starts from the
            // image as last rotated.
            billImage.Image = (Image)CreateImageBrush(billImage.Image, billImage.Image.Width / 2f, billImage.Image.Height / 2f, 90f, true);
        }

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, while base.Dispose
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
