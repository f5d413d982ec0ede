/*
 * Key-down handlers clean or clamp entry fields in place. Name, phone, service-type and address
 * fields pass through CommonValidate.FilterSpecialChar. Amount, quantity, goods-payment, fee and
 * piece-count fields turn a leading "00" into "0" and cap parsed values at a limit. The amount
 * takes its cap from its Tag or falls back to 10000, the quantity always uses 100, and goods
 * payment and fee are capped only when their Tag holds a number. Other handlers print the focused
 * grid row's waybill, open chat with the project manager, clear the customer code, and refuse
 * waybill codes that SignBill reports as signed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单录入界面
    /// </summary>
    public partial class FrmEnterBill : DotNet.WinForm.BaseForm
    {
        #region 验证

        /// <summary>
        /// 数字验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateStorePriceKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            decimal num;
            // This length test uses the untrimmed text, so whitespace-only input goes on to the
            // trim below instead of returning here.
            if (GetStringLength(GetControlText(StorePriceEdit)) <= 0)
            {
                return;
            }
            string text = (string)TrimString(GetControlText(StorePriceEdit));
            // Only the first two characters are tested: "005" becomes "0", while "05" is left
            // alone.
            if (GetStringLength(text) >= 2 && AreStringsEqual(SubstringRange(text, 0, 2), "00"))
            {
                SetControlText(StorePriceEdit, "0");
            }
            decimal num1;
            // The parse re-reads the control, so it sees "0" after the rewrite above. Underscores
            // are stripped first, and text that still is not a decimal is left untouched.
            if (!decimal.TryParse((string)ReplaceText(GetControlText(StorePriceEdit), "_", string.Empty), out num1))
            {
                return;
            }
            // The cap is 10000 unless the control's Tag holds a value, which then replaces it.
            num = new decimal(10000);
            if (GetControlTag(StorePriceEdit) != null)
            {
                decimal.TryParse(GetControlTag(StorePriceEdit).ToString(), out num);
            }
            if (num1 > num)
            {
                // Invariant culture keeps a dot as the decimal separator whatever the regional
                // settings. For example, typing 12000 with no Tag rewrites the text to "10000".
                SetControlText(StorePriceEdit, num.ToString((IFormatProvider)GetInvariantCulture()));
                // The +10 offset aims past the last character so the caret sits at the end after
                // the rewrite and typing continues there.
                SetSelectionStart(StorePriceEdit, GetStringLength(GetControlText(StorePriceEdit)) + 10);
                SetSelectionLength(StorePriceEdit, 0);
                ScrollTextToCaret(StorePriceEdit);
            }
        }

        /// <summary>
        /// 收件人验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SenderNameKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(SenderNameText, false);
        }

        /// <summary>
        /// 收件人电话验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReceiverNameKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(ReceiverNameText, true);
        }

        /// <summary>
        /// 服务类型验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoodsNameKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(GoodsNameCombo, true);
        }

        /// <summary>
        /// 收件地址验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemarkKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(RemarkEdit, false);
        }

        /// <summary>
        /// 寄件地址验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TakeManKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(TakeManEdit, true);
        }

        /// <summary>
        /// 数量验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateFeeWeightKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            decimal num;
            // The text is trimmed before measuring, so blank input returns early.
            if (GetStringLength(TrimString(GetControlText(FeeWeightEdit))) <= 0)
            {
                return;
            }
            string text = (string)TrimString(GetControlText(FeeWeightEdit));
            if (GetStringLength(text) >= 2 && AreStringsEqual(SubstringRange(text, 0, 2), "00"))
            {
                SetControlText(FeeWeightEdit, "0");
            }
            // This parses the trimmed text captured before the "00" rewrite, and "00" parses as 0,
            // so both give the same result. The cap is a fixed 100 with no Tag override, so "150"
            // becomes "100".
            if (decimal.TryParse(text, out num) && num > 100)
            {
                SetControlText(FeeWeightEdit, "100");
            }
            // The caret is reset to the end on every key down, even when the text did not change.
            SetSelectionStart(FeeWeightEdit, GetStringLength(GetControlText(FeeWeightEdit)) + 10);
            SetSelectionLength(FeeWeightEdit, 0);
            ScrollTextToCaret(FeeWeightEdit);
        }

        /// <summary>
        /// 代收货款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateGoodsPaymentKeyDown(object sender, KeyEventArgs e)
        {
            decimal num;
            decimal num1;
            // Without a Tag there is no cap, and blank text is skipped.
            if (GetControlTag(GoodsPaymentText) == null || IsEmptyString(TrimString(GetControlText(GoodsPaymentText))))
            {
                return;
            }
            // A Tag that does not parse as a decimal turns the cap off.
            if (!decimal.TryParse(GetControlTag(GoodsPaymentText).ToString(), out num))
            {
                return;
            }
            // For example, with Tag "3000", text "3500" becomes "3000". Text that does not parse
            // is left as typed.
            if (decimal.TryParse((string)TrimString(GetControlText(GoodsPaymentText)), out num1) && num1 > num)
            {
                SetControlText(GoodsPaymentText, num.ToString((IFormatProvider)GetInvariantCulture()));
                SetSelectionStart(GoodsPaymentText, GetStringLength(GetControlText(GoodsPaymentText)) + 10);
                SetSelectionLength(GoodsPaymentText, 0);
                ScrollTextToCaret(GoodsPaymentText);
            }
        }

        /// <summary>
        /// 费用验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateToPaymentKeyDown(object sender, KeyEventArgs e)
        {
            decimal num;
            decimal num1;
            // Fee uses the same Tag-driven cap as goods payment, and its Tag and text checks
            // mirror it.
            if (GetControlTag(ToPaymentEdit) == null || IsEmptyString(TrimString(GetControlText(ToPaymentEdit))))
            {
                return;
            }
            if (!decimal.TryParse(GetControlTag(ToPaymentEdit).ToString(), out num))
            {
                return;
            }
            if (decimal.TryParse((string)TrimString(GetControlText(ToPaymentEdit)), out num1) && num1 > num)
            {
                SetControlText(ToPaymentEdit, num.ToString((IFormatProvider)GetInvariantCulture()));
                SetSelectionStart(ToPaymentEdit, GetStringLength(GetControlText(ToPaymentEdit)) + 10);
                SetSelectionLength(ToPaymentEdit, 0);
                ScrollTextToCaret(ToPaymentEdit);
            }
        }

        /// <summary>
        /// 件数验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateFreightKeyDown(object sender, KeyEventArgs e)
        {
            // Freight gets only the leading-"00" rule; no upper limit is applied.
            if (GetStringLength(TrimString(GetControlText(FreightEdit))) <= 0)
            {
                return;
            }
            string text = (string)TrimString(GetControlText(FreightEdit));
            if (GetStringLength(text) >= 2 && AreStringsEqual(SubstringRange(text, 0, 2), "00"))
            {
                SetControlText(FreightEdit, "0");
            }
            SetSelectionStart(FreightEdit, GetStringLength(GetControlText(FreightEdit)) + 10);
            SetSelectionLength(FreightEdit, 0);
            ScrollTextToCaret(FreightEdit);
        }

        #endregion

        #region 事件

        /// <summary>
        /// 执行电子面单打印
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void PrintSelectedBill(object sender, EventArgs e)
        {
            // An empty grid has no row to print.
            if (GetViewRowCount(BillGridView) == 0)
            {
                return;
            }
            // Only the focused row's BILL_CODE is printed, and an empty code stops here.
            string billCode = GetFocusedCellValue(BillGridView, DRARELOR_BILLEntity.FieldBILL_CODE).ToString();
            if (IsEmptyString(billCode))
            {
                return;
            }
            // The report is built from the code and opened as a preview rather than sent straight
            // to the printer.
            ShowPrintPreview(new ReportPrintTool(new FrmBillReport(billCode)));
        }

        /// <summary>
        /// 标记图标点击打开QQ聊天窗口
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void OpenQqChat(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // When the chat client launch returns false, the user is asked whether to open web
            // chat instead.
            string qqNumber = (string)GetProjectManagerQq();
            if (!QQHelper.ChatQQ(qqNumber, false))
            {
                DialogResult result =
                    ShowMessageBox("打开QQ聊天失败，是否使用网页打开QQ聊天？",
                        AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                // Only Yes opens web chat; No ends the handler with nothing further.
                if (result == DialogResult.Yes)
                {
                    ChatQqOnWeb(qqNumber);
                }
            }
        }

        private void EditValidating(object sender, CancelEventArgs e)
        {
        }

        private void ClearOnDeleteButton(object sender, ButtonPressedEventArgs e)
        {
            // Only the button whose Tag is "Delete", in any letter case, clears the customer code;
            // other buttons do nothing here.
            if (StringEquals(GetButtonTag(GetPressedButton(e)).ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                SetControlText(PieceCountEdit, string.Empty);
            }
        }

        private void ConfirmValidating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 点击加入QQ群聊
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void OpenHelpLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            JoinQqGroupChat();
        }

        /// <summary>
        /// 检查运单是否已签收，未签收时加载运单
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void LoadBillStatus(object sender, EventArgs e)
        {
            string message = null;
            // The trimmed code is checked. The ref message is filled by the check but is not shown
            // in this method.
            if (SignBill.IsSignBill((string)TrimString(GetControlText(BillCodeEdit)), ref message))
            {
                // The tooltip shows for 2000 ms at the bottom-left. Focus moves to the status
                // label, and the code text is selected so the clerk can type over it.
                TooltipHelper.ShowTip(BillCodeEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                FocusControl(StatusLabel2);
                SelectAllText(BillCodeEdit);
                return;
            }
            // The state is saved before the load and restored after it. Because exceptions are
            // caught and reported with the manager's user id, the restore still runs when the load
            // fails.
            SaveFormState();
            try
            {
                LoadFocusedBill(null);
            }
            catch (Exception ex)
            {
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
            }
            RestoreFormState();
            // Unless AutoFillCheck is checked, the consigner text is cleared after each load.
            if (!IsCheckEditChecked(AutoFillCheck))
            {
                SetControlText(SenderPhoneText, "");
            }
        }

        #endregion
    }
}
