/*
 * A waybill-entry form's event handlers. Alt+Down opens a user selector. Closing uploads bills
 * entered so far and unlocks those left unentered. Leaving the receiver-phone box sets the two
 * check boxes from pattern and rule matches. Leaving the region boxes enables or disables the
 * cash-on-delivery and freight-collect amounts, stores each limit in the box's tag and shows the
 * limits in a tooltip. The table handlers (RestoreCheckStates, ValidateAreaInputs) do nothing
 * while billTable is null or empty, and billTable is set to null once closing finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;
using DevExpress.Utils;
using DRARELOR.WayBill.WinFormUtil;


namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Only the exact Alt+Down combination triggers this; Down with any other or extra
            // modifier is ignored.
            if (GetKeyCode(e) == Keys.Down && GetKeyModifiers(e) == Keys.Alt)
            {
                // The selector is scoped by the current user's company code; the other two
                // arguments are passed as null.
                ShowUserSelect(null, (string)GetCompanyCode(GetCurrentUser()), null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // With feature 1016 enabled, closing goes ahead without the upload or unlock steps,
            // and IsOpen and currentForm are not reset at the end.
            if (FeatureFlags.FeatureFlags.IsEnabled(1016))
            {
                return;
            }
            if (billTable != null && GetCollectionCount(GetTableRows(billTable)) != 0)
            {
                // When currentIndex has reached the row count, closing is refused unless the form
                // validates and the table is empty; a valid form with rows left produces a prompt
                // to submit them, and the close is cancelled.
                if (currentIndex == GetCollectionCount(GetTableRows(billTable)))
                {
                    if (!ValidateBillForm())
                    {
                        SetCancelFlag(e, true);
                    }
                    else if (GetCollectionCount(GetTableRows(billTable)) == 0)
                    {
                        CloseForm(this);
                    }
                    else
                    {
                        ShowMessage(FormatWithArg(@"请提交{0}条运单数据到服务器", GetCollectionCount(GetTableRows(billTable))), AppMessage.MSG0000);
                        SetCancelFlag(e, true);
                    }
                }
                else if (AreStringsEqual(GetControlText(enteredCountLabel), "0"))
                {
                    string[] remainingContent = ((IEnumerable<DataRow>)SelectRows(billTable, ConcatObjects(@" RN >= ", currentIndex)))
                        .Select(p => BillFilterPredicates.GetRowValue(p, @"BILL_CODE").ToString())
                        .ToArray();
                    if (DRARELOR.WayBill.Utilities.CommonValidate.LockOrUnLockBill(remainingContent, false))
                    {
                        ShowMessage("全部解锁成功", AppMessage.MSG0000);
                    }
                }
                else if (ShowMessageWithDefault(
                             FormatTextThreeArgs(@"已录：{0}，未录：{1}，{0}条运单数据将提交服务器，确定关闭当前窗口?", GetControlText(enteredCountLabel), GetControlText(imageDateLabel)),
                             AppMessage.MSG0000,
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question,
                             MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    SetCancelFlag(e, true);
                }
                else
                {
                    // Rows are split on RN against currentIndex. For example, with currentIndex 3
                    // and RN values 1 to 5, RN 4 and 5 go here and RN 1 to 3 go to
                    // unlockContent.
                    string[] lockContent = ((IEnumerable)GetTableRows(billTable)).Cast<DataRow>()
                        .Where(dataRow => BillFilterPredicates.ParseRnToInt(BillFilterPredicates.GetRowValue(dataRow, @"RN").ToString()) > currentIndex)
                        .Select(dataRow => BillFilterPredicates.GetRowValue(dataRow, @"BILL_CODE").ToString())
                        .ToArray();
                    // Despite the name, these are the bills already entered, the ones that get
                    // submitted below.
                    string[] unlockContent = ((IEnumerable)GetTableRows(billTable)).Cast<DataRow>()
                        .Where(dataRow => BillFilterPredicates.ParseRnToInt(BillFilterPredicates.GetRowValue(dataRow, @"RN").ToString()) <= currentIndex)
                        .Select(dataRow => BillFilterPredicates.GetRowValue(dataRow, @"BILL_CODE").ToString())
                        .ToArray();

                    // This branch runs when every row is still unentered; the unlock call runs
                    // only then, because && short-circuits.
                    if (lockContent.Length != 0 && unlockContent.Length == 0
                        && DRARELOR.WayBill.Utilities.CommonValidate.LockOrUnLockBill(lockContent, false))
                    {
                        ShowMessage("全部解锁成功", AppMessage.MSG0000);
                    }

                    // This branch runs when every row has been entered.
                    if (unlockContent.Length != 0 && lockContent.Length == 0)
                    {
                        DataTable lockTable = (DataTable)GetLocalBillByCodes(unlockContent);
                        if (GetCollectionCount(GetTableRows(lockTable)) > 0)
                        {
                            List<DRARELOR_BILLEntityExtend> faileData = new List<DRARELOR_BILLEntityExtend>();
                            List<DRARELOR_BILLEntityExtend> submitErrorTrace = new List<DRARELOR_BILLEntityExtend>();
                            // The return value lists the bills the server accepted; rejected bills
                            // come back through the out lists.
                            List<DRARELOR_BILLEntityExtend> submitServerResult = DRARELOR.WayBill.Utilities.CommonValidate.SubmitServerBill(lockTable, out faileData, out submitErrorTrace);
                            // The success message appears only when every local row was accepted;
                            // partial success shows nothing.
                            if (submitServerResult.Count == GetCollectionCount(GetTableRows(lockTable)))
                            {
                                ShowMessage(FormatWithArg(@"成功上传{0}条,失败0条", submitServerResult.Count), AppMessage.MSG0000);
                            }
                        }
                    }

                    // In the mixed case the unentered bills are unlocked first, and the entered
                    // ones are submitted only if that unlock succeeds.
                    if (unlockContent.Length != 0 && lockContent.Length != 0
                        && DRARELOR.WayBill.Utilities.CommonValidate.LockOrUnLockBill(lockContent, false))
                    {
                        DataTable unlockTable = (DataTable)GetLocalBillByCodes(unlockContent);
                        if (GetCollectionCount(GetTableRows(unlockTable)) > 0)
                        {
                            List<DRARELOR_BILLEntityExtend> faileData = new List<DRARELOR_BILLEntityExtend>();
                            List<DRARELOR_BILLEntityExtend> submitErrorTrace = new List<DRARELOR_BILLEntityExtend>();
                            // If at least one bill was accepted, all entered codes are deleted
                            // locally, not only the accepted ones.
                            if (DRARELOR.WayBill.Utilities.CommonValidate.SubmitServerBill(unlockTable, out faileData, out submitErrorTrace).Any())
                            {
                                DeleteBillCodes(unlockContent);
                                ShowMessage(FormatTextThreeArgs(@"成功上传{0}，解锁{1}条", GetCollectionCount(GetTableRows(unlockTable)), lockContent.Length), AppMessage.MSG0000);
                            }
                        }
                    }
                }
                // A cancelled close keeps the form's table and open state; otherwise the table
                // is dropped.
                if (e.Cancel)
                {
                    return;
                }
                billTable = null;
            }
            IsOpen = false;
            currentForm = null;
        }

        /// <summary>
        /// This handler has an empty body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleEmptyEvent(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreCheckStates(object sender, EventArgs e)
        {
            // This whole check runs only when feature 1020 is enabled.
            if (!FeatureFlags.FeatureFlags.IsEnabled(1020))
            {
                return;
            }
            if (GetTableRows(billTable) == null || GetCollectionCount(GetTableRows(billTable)) == 0)
            {
                return;
            }
            if (GetStringLength(TrimText(GetControlText(receivePhoneEdit))) == 0)
            {
                return;
            }
            if (GetControlTag(receivePhoneEdit) == null)
            {
                return;
            }
            // The tag must hold two patterns separated by '~'; with fewer than two parts,
            // patterns[1] throws.
            string[] patterns = (string[])SplitText(GetControlTag(receivePhoneEdit).ToString(), new char[] { '~' });
            object inputText = TrimText(GetControlText(receivePhoneEdit));
            bool firstMatch = MatchesPattern(inputText, patterns[0]);
            bool secondMatch = MatchesPattern(inputText, patterns[1]);
            // Input that matches neither pattern gets focus, has its text selected, pauses half a
            // second, then shows the message asking for a valid landline or mobile number.
            if (!firstMatch && !secondMatch)
            {
                FocusControl(receivePhoneEdit);
                SelectAllText(receivePhoneEdit);
                SleepThread(500);
                ShowMessage("请输入正确的收件电话，支持座机和手机", AppMessage.MSG0000);
                return;
            }
            // Input that matches only the second pattern unchecks and disables both boxes rather
            // than applying rules.
            if (!firstMatch)
            {
                SetCheckedState(ReceiverCheckEdit, false);
                SetCheckedState(SenderCheckEdit, false);
                SetControlEnabled(ReceiverCheckEdit, false);
                SetControlEnabled(SenderCheckEdit, false);
                return;
            }
            // Each matching rule set is a dictionary keyed by control name. When several match,
            // the last one sets the final state.
            foreach (Dictionary<string, bool> item in ControlRuleSets.Where(IsReceiverRuleMatch))
            {
                SetCheckedState(ReceiverCheckEdit, item[GetControlName(ReceiverCheckEdit)]);
            }
            foreach (Dictionary<string, bool> item in ControlRuleSets.Where(IsSenderRuleMatch))
            {
                SetCheckedState(SenderCheckEdit, item[GetControlName(SenderCheckEdit)]);
            }
            // Both boxes are re-enabled here, after the rule sets have been applied.
            SetControlEnabled(ReceiverCheckEdit, true);
            SetControlEnabled(SenderCheckEdit, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidateAreaInputs(object sender, EventArgs e)
        {
            // This whole check runs only when feature 1024 is enabled.
            if (!FeatureFlags.FeatureFlags.IsEnabled(1024))
            {
                return;
            }
            if (GetTableRows(billTable) == null || GetCollectionCount(GetTableRows(billTable)) == 0)
            {
                return;
            }
            if (GetStringLength(TrimText(GetControlText(receiveRegionLookup))) == 0)
            {
                return;
            }
            // A region must split on '-' into exactly three parts, for example "A-B-C"; two or
            // four parts are rejected. Only the sender's first part is used below.
            string[] senderAddressData = (string[])SplitText(GetControlText(sendAreaLookUp), new char[] { '-' });
            if (senderAddressData.Length != 3)
            {
                ShowMessage(@"发件区域填写不正确，请重新填写", AppMessage.MSG0000);
                FocusControl(sendAreaLookUp);
                return;
            }
            string[] recevierAddressData = (string[])SplitText(GetControlText(receiveRegionLookup), new char[] { '-' });
            if (recevierAddressData.Length != 3)
            {
                ShowMessage(@"收件区域填写不正确，请重新填写", AppMessage.MSG0000);
                FocusControl(receiveRegionLookup);
                return;
            }

            string tipText = string.Empty;
            decimal money = 0m;
            // The cash-on-delivery check fills money by reference with the allowed maximum when it
            // returns true.
            if (DRARELOR.WayBill.Utilities.CommonValidate.CheckProvinceToProvinceGoodsPayMent(senderAddressData[0], recevierAddressData[0], recevierAddressData[1], recevierAddressData[2], ref money))
            {
                tipText = (string)ConcatStrings(tipText, FormatWithArg(@"收件区域支持代收货款，最大值为{0}元<br>", money));
                SetControlEnabled(codAmountEdit, true);
                // The tag keeps that maximum, so later code can compare the entered amount against
                // it; clearing the tag removes the limit.
                SetControlTag(codAmountEdit, money);
            }
            else
            {
                tipText = (string)ConcatStrings(tipText, @"收件区域不支持代收货款<br>");
                SetControlText(codAmountEdit, string.Empty);
                SetControlEnabled(codAmountEdit, false);
                SetControlTag(codAmountEdit, null);
            }

            // Freight collect is considered only for bill codes that pass the to-payment code
            // rule.
            if (CheckToPaymentBillCode(TrimText(GetControlText(billCodeEdit))))
            {
                decimal shijianhaofei = 0m;
                // The limit comes back through shijianhaofei by reference and is stored in the
                // freight-collect box's tag.
                if (DRARELOR.WayBill.Utilities.BillHelper.IsOpenToPayment(recevierAddressData[0], recevierAddressData[1], recevierAddressData[2], ref shijianhaofei))
                {
                    tipText = (string)ConcatStrings(tipText, FormatWithArg(@"收件区域支持到付款，最大值为{0}元", shijianhaofei));
                    SetControlEnabled(freightCollectEdit, true);
                    SetControlTag(freightCollectEdit, shijianhaofei);
                }
                else
                {
                    SetControlText(freightCollectEdit, string.Empty);
                    SetControlEnabled(freightCollectEdit, false);
                }
            }
            else
            {
                tipText = (string)ConcatStrings(tipText, @"运单号不符合到付款单号规则，无需填写到付款<br>");
                SetControlText(freightCollectEdit, string.Empty);
                SetControlEnabled(freightCollectEdit, false);
            }

            // Lines are joined with <br> because the tooltip is shown as a SuperTip next to the
            // receiver region box for 2000 ms.
            DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(receiveRegionLookup, null, tipText, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 2000, true, ToolTipIconType.None, null, 0);
        }

        /// <summary>
        /// This handler has an empty body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleBlankEventOne(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This handler has an empty body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleBlankEventTwo(object sender, EventArgs e)
        {
        }
    }
}
