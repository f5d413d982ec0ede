/*
 * Event handlers for the image bill entry form. The payment check reads two area texts that must
 * each have three dash-separated parts. It then enables and pre-fills the goods-payment and
 * to-payment amounts only when the areas and bill code allow them, and reports the outcome in a
 * tooltip. Key handlers strip special characters from several editors, or rewrite numeric text by
 * collapsing a leading "00" to "0" and clamping to a ceiling before returning the caret to the
 * end. Other handlers clear an amount after confirmation, restore checkbox states, open the
 * feedback dialog, redraw the preview image or close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;
using DevExpress.Utils;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : DotNet.WinForm.BaseForm
    {
        #region 初始化

        /// <summary>
        /// Closes the form as soon as the handler runs.
        /// </summary>
        private void LoadBillForm(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HandleUnusedClosing(object sender, CancelEventArgs e)
        {
        }

        #endregion

        #region 校验

        /// <summary>
        /// Nothing happens until the bill table has at least one row and the receiving lookup has
        /// text. Each area text must split on '-' into exactly three parts, for example "X-Y-Z";
        /// otherwise a message is shown and focus moves to that lookup.
        /// </summary>
        private void ValidatePaymentFields(object sender, EventArgs e)
        {
            string[] arrArea;
            string[] arrSend;
            string tipInfo = string.Empty;
            decimal tempTopPay = 0;
            decimal topPay = 0;
            if (billTable.Rows == null || billTable.Rows.Count == 0)
            {
                return;
            }
            if (ServiceTypeLookUp.Text.Trim().Length == 0)
            {
                return;
            }

            arrSend = CarrierLookUp.Text.Split('-');
            if (arrSend.Length != 3)
            {
                XtraMessageBox.Show("发件区域填写不正确，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                CarrierLookUp.Focus();
                return;
            }

            arrArea = ServiceTypeLookUp.Text.Split('-');
            if (arrArea.Length != 3)
            {
                XtraMessageBox.Show("收件区域填写不正确，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                ServiceTypeLookUp.Focus();
                return;
            }

            // Only the first part of the sending area is passed, along with all three receiving
            // parts. The check writes the allowed maximum into tempTopPay, which is shown in the
            // tip and placed into the editor as its starting value.
            if (!CommonValidate.CheckProvinceToProvinceGoodsPayMent(arrSend[0], arrArea[0], arrArea[1], arrArea[2], ref tempTopPay))
            {
                tipInfo += "收件区域不支持代收货款<br>";
                goodsPaymentEdit.Text = string.Empty;
                goodsPaymentEdit.Enabled = false;
                goodsPaymentEdit.EditValue = null;
            }
            else
            {
                tipInfo += String.Format("收件区域支持代收货款，最大值为{0}元<br>", tempTopPay);
                goodsPaymentEdit.Enabled = true;
                goodsPaymentEdit.EditValue = tempTopPay;
            }

            // To-payment needs both a qualifying bill code and an open receiving area. When only
            // the area check fails, the editor is disabled without adding a line to the tip.
            if (!IsToPaymentBillCode(billCodeEdit.Text.Trim()))
            {
                tipInfo += "运单号不符合到付款单号规则，无需填写到付款<br>";
                CodAmountEdit.Text = string.Empty;
                CodAmountEdit.Enabled = false;
            }
            else if (!BillHelper.IsOpenToPayment(arrArea[0], arrArea[1], arrArea[2], ref topPay))
            {
                CodAmountEdit.Text = string.Empty;
                CodAmountEdit.Enabled = false;
            }
            else
            {
                tipInfo += String.Format("收件区域支持到付款，最大值为{0}元", topPay);
                CodAmountEdit.Enabled = true;
                CodAmountEdit.EditValue = topPay;
            }

            // Tip lines are joined with <br>, so each reason renders as its own line in the super
            // tip beside the receiving lookup.
            TooltipHelper.ShowTip(ServiceTypeLookUp, null, tipInfo, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 2000, true, ToolTipIconType.None, null, 0);
        }

        /// <summary>
        /// Runs only when the confirm, print and all checkboxes are all ticked. Every other
        /// CheckEdit in the group, except the two excluded by name, is then enabled and its saved
        /// state restored.
        /// </summary>
        private void SyncCheckBoxes(object sender, EventArgs e)
        {
            if (!ConfirmCheck.Checked || !PrintCheck.Checked || !checkAll.Checked)
            {
                return;
            }

            var checkboxes = checkGroup.Controls.OfType<CheckEdit>()
                .Where(checkbox => checkbox.Name != "ckGetFromTaoBao" && checkbox.Name != "ckAll");
            foreach (var checkbox in checkboxes)
            {
                checkbox.Enabled = true;
                // CheckStates is searched by the checkbox caption. If several entries hold that
                // caption the last one decides, and a checkbox with no entry keeps its current
                // state.
                foreach (var temp in CheckStates.Where(p => p.ContainsKey(checkbox.Text)))
                {
                    checkbox.Checked = temp[checkbox.Text];
                }
            }
        }

        private void HandleUnusedButtonPressed(object sender, ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// Each of these key handlers passes one editor to CommonValidate.FilterSpecialChar. The
        /// flag is true for the bill code, goods type and consignee editors and false for the
        /// weight, piece, volume and bill number editors.
        /// </summary>
        private void FilterSenderNameKey(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(WeightEdit, false);
        }

        private void FilterSenderAddressKey(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(PieceCountEdit, false);
        }

        private void FilterSenderPhoneKey(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(VolumeEdit, false);
        }

        private void FilterReceiverNameKey(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(BillCodeEdit, true);
        }

        /// <summary>
        /// Works on FreightEdit: text starting with "00" becomes "0", and a value over 100 becomes
        /// "100". The parse uses the text read before the "00" reset, so "150" ends as "100" and
        /// "005" ends as "0".
        /// </summary>
        private void FormatCodAmountKey(object sender, KeyEventArgs e)
        {
            string tempStr;
            decimal tempTopPayment;
            if (FreightEdit.Text.Trim().Length <= 0)
            {
                return;
            }
            tempStr = FreightEdit.Text.Trim();
            if (tempStr.Length >= 2 && tempStr.Substring(0, 2) == "00")
            {
                FreightEdit.Text = "0";
            }
            if (decimal.TryParse(tempStr, out tempTopPayment) && tempTopPayment > 100)
            {
                FreightEdit.Text = "100";
            }

            // Setting the start past the text length with no selection, then scrolling, leaves the
            // caret after the rewritten value so typing continues at the end.
            FreightEdit.SelectionStart = FreightEdit.Text.Length + 10;
            FreightEdit.SelectionLength = 0;
            FreightEdit.ScrollToCaret();
        }

        private void FilterServiceTypeKey(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(GoodsTypeCombo, true);
        }

        /// <summary>
        /// Only collapses a leading "00" in InsuranceEdit to "0"; no upper limit applies here.
        /// </summary>
        private void FormatFreightKey(object sender, KeyEventArgs e)
        {
            string tempStr;
            if (InsuranceEdit.Text.Trim().Length <= 0)
            {
                return;
            }
            tempStr = InsuranceEdit.Text.Trim();
            if (tempStr.Length >= 2 && tempStr.Substring(0, 2) == "00")
            {
                InsuranceEdit.Text = "0";
            }

            InsuranceEdit.SelectionStart = InsuranceEdit.Text.Length + 10;
            InsuranceEdit.SelectionLength = 0;
            InsuranceEdit.ScrollToCaret();
        }

        /// <summary>
        /// The empty check here uses the untrimmed text. The parse reads the current text with
        /// underscores removed, so after the "00" reset it sees "0".
        /// </summary>
        private void FormatInsuredKey(object sender, KeyEventArgs e)
        {
            string tempStr;
            decimal tempGoodsPayment;
            if (storePriceEdit.Text.Length <= 0)
            {
                return;
            }
            tempStr = storePriceEdit.Text.Trim();
            if (tempStr.Length >= 2 && tempStr.Substring(0, 2) == "00")
            {
                storePriceEdit.Text = "0";
            }
            if (!decimal.TryParse(storePriceEdit.Text.Replace("_", string.Empty), out tempGoodsPayment))
            {
                return;
            }
            // Values up to 10000 return before the caret is moved. Only a clamped value, such as
            // 12000 becoming 10000, gets the caret reset below.
            if (!(tempGoodsPayment > 10000))
            {
                return;
            }
            storePriceEdit.Text = 10000m.ToString(CultureInfo.CurrentCulture);

            storePriceEdit.SelectionStart = storePriceEdit.Text.Length + 10;
            storePriceEdit.SelectionLength = 0;
            storePriceEdit.ScrollToCaret();
        }

        private void FilterReceiverAddressKey(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(ConsigneeEdit, true);
        }

        private void FilterSenderAreaKey(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(BillNoSelector, false);
        }

        #endregion

        #region 一些功能

        /// <summary>
        /// Delegates entirely to SaveBillEntry.
        /// </summary>
        private void ResetInputs(object sender, EventArgs e)
        {
            SaveBillEntry();
        }

        /// <summary>
        /// Acts only for a button whose Tag reads "Delete" in any letter case. An empty editor is
        /// cleared without asking, while a filled one is cleared only after the user answers Yes.
        /// In either case the caret is returned to the end.
        /// </summary>
        private void HandleAmountButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            if (!string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            if (ImageSelectEdit.EditValue == null
                || XtraMessageBox.Show("确定删除吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                ImageSelectEdit.Text = "0";
                ImageSelectEdit.EditValue = null;
                ImageSelectEdit.ErrorText = string.Empty;
            }

            ImageSelectEdit.SelectionStart = ImageSelectEdit.Text.Length + 10;
            ImageSelectEdit.SelectionLength = 0;
            ImageSelectEdit.ScrollToCaret();
        }

        private void HandleUnusedClick(object sender, EventArgs e)
        {
        }

        private void HandleUnusedChanged(object sender, EventArgs e)
        {
        }

        // 打开服务意见单
        private void ShowFeedback(object sender, EventArgs e)
        {
            // The using block disposes the dialog once the modal ShowDialog call returns.
            using (var frmFeedBack = new FrmFeedBack())
            {
                frmFeedBack.ShowDialog();
            }
        }

        /// <summary>
        /// Does nothing when there is no preview image. Otherwise the image is replaced by what
        /// DrawImage returns for the image's centre point, 90 and true.
        /// </summary>
        private void CenterPreviewImage(object sender, EventArgs e)
        {
            if (picturePreview.Image == null)
            {
                return;
            }
            picturePreview.Image = DrawImage(picturePreview.Image, picturePreview.Image.Width / 2f, picturePreview.Image.Height / 2f, 90f, true);
        }
        #endregion
    }
}
