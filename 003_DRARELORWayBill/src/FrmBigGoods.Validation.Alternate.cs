/*
 * Checks the big-goods entry form, works out a volume weight, and saves sub-waybill rows to the
 * local SQLite database. ValidateInput checks the fields in a fixed order and stops at the first
 * failure. It shows a two-second tooltip under the failing control, focuses that control and
 * returns false. It can also rewrite the sub-waybill memo while it checks it.
 * CalculateVolumeWeight reads a divisor from the current user's organize record. ImportSubWaybills
 * replaces the stored sub rows for the current bill code and then calls RefreshSubWaybills.
 */
using DevExpress.Utils;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
	public partial class FrmBigGoods : DotNet.WinForm.BaseForm
	{
        /// <summary>
        /// Returns true only if every check passes, or early once the memo turns out to be blank.
        /// Bill-code checks run from cheap format rules to the database and server lookups, so a
        /// badly formed code never reaches the network.
        /// </summary>
        private bool ValidateInput()
        {
            if (this.SendDateEdit.Text.Trim().IsNullOrWhiteSpace())
            {
                TooltipHelper.ShowTip(this.SendDateEdit, null, "寄件日期不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.SendDateEdit.Focus();
                return false;
            }
            DateTime time;
            // The text must parse as a date under the current culture's rules; only the result of
            // the parse is used, and the parsed value is thrown away.
            if (!DateTime.TryParse(this.SendDateEdit.Text.Trim(), out time))
            {
                TooltipHelper.ShowTip(this.SendDateEdit, null, "寄件日期格式不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.SendDateEdit.Focus();
                return false;
            }
            if (this.BillCodeEdit.Text.Trim().IsNullOrWhiteSpace())
            {
                TooltipHelper.ShowTip(this.BillCodeEdit, null, "请输入运单编号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.BillCodeEdit.Focus();
                return false;
            }
            string billCode = this.BillCodeEdit.Text.Trim();
            // Bag codes are turned away before any length rule runs, so a bag code of any length
            // never reaches the electronic-bill or general checks below.
            if (BillCodeRule.IsBagCode(billCode))
            {
                TooltipHelper.ShowTip(this.BillCodeEdit, null, "包号不用录单，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.BillCodeEdit.SelectAll();
                this.BillCodeEdit.Focus();
                return false;
            }
            // Exactly 10 characters sends the code to the electronic-bill rule; any other length
            // goes to the general rule. So a 10-character code that passes only the general rule
            // is still rejected.
            if (billCode.Length == 10)
            {
                if (!BillCodeRule.IsElectronicBill(billCode))
                {
                    TooltipHelper.ShowTip(this.BillCodeEdit, null, "该运单号不符合电子面单要求，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    this.BillCodeEdit.SelectAll();
                    this.BillCodeEdit.Focus();
                    return false;
                }
            }
            else if (!BillCodeRule.IsValidBillCode(billCode))
            {
                TooltipHelper.ShowTip(this.BillCodeEdit, null, "该运单号不符合要求，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.BillCodeEdit.SelectAll();
                this.BillCodeEdit.Focus();
                return false;
            }
            string regex = null;
            // The regex argument is passed by reference and never read here.
            if (SignBill.IsSignBill(billCode, ref regex))
            {
                TooltipHelper.ShowTip(this.BillCodeEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.BillCodeEdit.SelectAll();
                this.BillCodeEdit.Focus();
                return false;
            }
            // Both duplicate checks run only while the editor's Tag is null. Any Tag value skips
            // both the local and the server lookup.
            if (this.BillCodeEdit.Tag == null)
            {
                // Looks up the local SQLite big-goods table by bill code before the server call,
                // so a local duplicate fails without touching the network.
                if (new DrarelorBigGoodsManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, BillPrintHelper.DbConnectionString)).Exists(new KeyValuePair<string, object>(DrarelorBigGoodsEntity.FieldBillCode, billCode)))
                {
                    TooltipHelper.ShowTip(this.BillCodeEdit, null, "本地存在此运单，请勿重复录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    this.BillCodeEdit.SelectAll();
                    this.BillCodeEdit.Focus();
                    return false;
                }
                if (BigGoodsService.ExistsOnServer(this.BillCodeEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(this.BillCodeEdit, null, "服务器已经存在此运单号大货记录，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    this.BillCodeEdit.SelectAll();
                    this.BillCodeEdit.Focus();
                    return false;
                }
            }
            if (this.ActualWeightEdit.Text.Trim().IsNullOrWhiteSpace())
            {
                TooltipHelper.ShowTip(this.ActualWeightEdit, null, "实际重量不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.ActualWeightEdit.Focus();
                return false;
            }
            // A weight that converts to zero or less is rejected; for example "0.00" and "-1" both
            // fail here.
            if (decimal.Zero >= this.ActualWeightEdit.Text.Trim().ToDecimal())
            {
                TooltipHelper.ShowTip(this.ActualWeightEdit, null, "实际重量必须大于0", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.ActualWeightEdit.Focus();
                return false;
            }
            // Needs exactly two hyphens. "A-B-C" passes, while "A-B" and "A-B-C-D" fail. Empty
            // parts such as "--" still split into three pieces and pass.
            if (this.AreaLookUpEdit.Text.Trim().Split(new char[] { '-' }).Length != 3)
            {
                TooltipHelper.ShowTip(this.AreaLookUpEdit, null, "寄件区域数据格式（省份-城市-区县）不正确", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.AreaLookUpEdit.Focus();
                return false;
            }
            if (this.DeliveryAddressEdit.Text.Trim().IsNullOrWhiteSpace())
            {
                TooltipHelper.ShowTip(this.DeliveryAddressEdit, null, "派件地址不能为空", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.DeliveryAddressEdit.Focus();
                return false;
            }
            // The memo is optional. When it is blank, validation succeeds without checking it
            // further.
            if (this.DetailMemo.Text.Trim().IsNullOrWhiteSpace())
            {
                return true;
            }
            // This is a plain substring test on the whole memo. A sub code that merely contains
            // the main code, or the code appearing anywhere in the memo, fails too.
            if (this.DetailMemo.Text.Trim().Contains(this.BillCodeEdit.Text.Trim()))
            {
                TooltipHelper.ShowTip(this.DetailMemo, null, string.Concat("子单号中不可以包含主单号-", this.BillCodeEdit.Text.Trim()), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                this.DetailMemo.Focus();
                return false;
            }
            string[] subBillCodes = StringHelper.SplitLines(this.DetailMemo.Text, false, true);
            for (int i = 0; i < subBillCodes.Length; i++)
            {
                string subBillCode = subBillCodes[i];
                string digits = subBillCode;
                // Keeps only the first run of digits. For example "X123456789012Y" becomes
                // "123456789012", and that line is rewritten in the memo itself. A line with no
                // digits is checked as it is and fails unless it is 12 characters long.
                if (Regex.IsMatch(subBillCode, "[0-9]+"))
                {
                    digits = Regex.Match(subBillCode, "[0-9]+").Value;
                    // Replace works on the whole memo text, so every place that line appears is
                    // rewritten, not just the current line.
                    this.DetailMemo.Text = this.DetailMemo.Text.Replace(subBillCode, digits);
                }
                if (digits.Length != 12)
                {
                    TooltipHelper.ShowTip(this.DetailMemo, null, string.Concat(subBillCode, "子单号长度必须是12位的有效数字"), ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    this.DetailMemo.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Multiplies the three arguments and divides by the divisor, rounding to two decimals. If
        /// any argument is zero, it returns the actual-weight field's converted value instead.
        /// </summary>
        private decimal CalculateVolumeWeight(decimal number, decimal volumeL, decimal volumeW)
        {
            if (decimal.Zero == number || decimal.Zero == volumeL || decimal.Zero == volumeW)
            {
                return this.ActualWeightEdit.Text.ToDecimal();
            }
            // 6000 is used whenever no organize record is found, or its WeightRatio is null or
            // zero. The zero test also keeps the division below from dividing by zero.
            decimal num1 = new decimal(6000);
            BaseOrganizeEntity baseOrganizeEntity = (BaseOrganizeEntity)(new BaseOrganizeManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, BillPrintHelper.DbConnectionString))).GetEntity(CurrentUserInfo.Id);
            if (baseOrganizeEntity != null)
            {
                int? weightRatio = baseOrganizeEntity.WeightRatio;
                if (weightRatio.HasValue && decimal.Zero != weightRatio.Value)
                {
                    num1 = baseOrganizeEntity.WeightRatio.Value;
                }
            }
            // Example with the default divisor: 50 × 40 × 30 = 60000, and 60000 / 6000 gives
            // 10.00.
            return Math.Round(number * volumeL * volumeW / num1, 2);
        }

        /// <summary>
        /// Returns without writing when the memo is blank, when the pieces box is blank, or when
        /// the pieces box is not a positive integer. The pieces count is only used to decide
        /// whether to go on.
        /// </summary>
        private void ImportSubWaybills()
        {
            if (this.DetailMemo.Text.Trim().IsNullOrWhiteSpace())
            {
                return;
            }
            if (this.ButtonEditInput.Text.Trim().IsNullOrWhiteSpace())
            {
                return;
            }
            int pieces;
            if (!int.TryParse(this.ButtonEditInput.Text.Trim(), out pieces) || pieces <= 0)
            {
                return;
            }
            List<DRARELOR_BILL_SUBEntity> zTOBILLSUBEntities = new List<DRARELOR_BILL_SUBEntity>();
            // Line breaks, ASCII and full-width commas, and ASCII and full-width semicolons all
            // become separators. Entries are not trimmed, so " 123" is stored with its leading
            // space.
            string[] strArrays = this.DetailMemo.Text.Trim().Replace("\r\n", ",").Replace("，", ",").Replace("；", ",").Replace(";", ",").Split(new char[] { ',' });
            for (int i = 0; i < (int)strArrays.Length; i++)
            {
                string str = strArrays[i];
                if (str.IsNullOrWhiteSpace())
                {
                    continue;
                }
                DRARELOR_BILL_SUBEntity zTOBILLSUBEntity = new DRARELOR_BILL_SUBEntity()
                {
                    BillCode = this.BillCodeEdit.Text.Trim(),
                    SubBillCode = str,
                    UpdateTime = DateTime.Now,
                    UpdateUserId = CurrentUserInfo.Id.ToDecimal(),
                    UpdateUserName = CurrentUserInfo.UserName
                };
                zTOBILLSUBEntities.Add(zTOBILLSUBEntity);
            }
            // Returning here, before the delete, leaves the existing stored sub rows untouched
            // when the memo holds only separators.
            if (!zTOBILLSUBEntities.Any<DRARELOR_BILL_SUBEntity>())
            {
                return;
            }
            DRARELOR_BILL_SUBManager zTOBILLSUBManager = new DRARELOR_BILL_SUBManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, BillPrintHelper.DbConnectionString));
            // Removes every stored sub row for this bill code before adding the new ones, so
            // saving replaces the set. Without this step, entering the same memo twice would store
            // each row twice.
            zTOBILLSUBManager.Delete(this.BillCodeEdit.Text.Trim());
            foreach (DRARELOR_BILL_SUBEntity zTOBILLSUBEntity1 in zTOBILLSUBEntities)
            {
                zTOBILLSUBManager.Add(zTOBILLSUBEntity1, false, false);
            }
            // Reloads the sub-waybill display from the rows just written.
            this.RefreshSubWaybills(this, null);
        }
	}
}
