/*
 * Holds the checking and saving steps of a form that records bulky freight waybills.
 * ValidateBillInput must pass first: it checks the send date, the waybill number and the weight,
 * region, address and sub-waybill fields in turn. It stops at the first failure, showing a tooltip
 * on that field and focusing it. CalculateChargeableWeight turns the dimensions into a volume
 * weight using the organisation's ratio. SaveSubBills writes the sub-waybills to the local SQLite
 * database. ResetFormFields clears most inputs for the next entry and sets the piece count back to
 * "1".
 */
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotNet.WinForm;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using DotNet.Common;
using DRARELOR.WayBill.WinFormUtil;
using System.Text.RegularExpressions;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 大货单
    /// </summary>
    public partial class FrmBigGoods : BaseForm
    {
        /// <summary>
        /// 初始化清空界面
        /// </summary>
        private void ResetFormFields()
        {
            this.BillNoEdit.Text = string.Empty;
            // "1" is a positive count, so SaveSubBills, which needs GoodsNumEdit to hold a
            // number above zero, will not skip the next entry.
            this.GoodsNumEdit.Text = "1";
            this.SubBillMemo.Text = string.Empty;
            this.AreaLookUpEdit.Text = string.Empty;
            this.AddressEdit.Text = string.Empty;
            this.WeightEdit.Text = string.Empty;
            this.LengthEdit.Text = string.Empty;
            this.BreadthEdit.Text = string.Empty;
            this.HeightEdit.Text = string.Empty;
            this.RemarkEdit.Text = string.Empty;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        private bool ValidateBillInput()
        {
            //验证发送日期
            if (StringUtil.GetByteLength(this.BillDateEdit.Text.Trim()) <= 0)
            {
                TooltipHelper.ShowTip(this.BillDateEdit, null, "寄件日期不能为空");
                this.BillDateEdit.Focus();
                return false;
            }

            //验证发送日期
            if (StringUtil.GetByteLength(this.BillDateEdit.Text.Trim()) > 0)
            {
                // Only reached with a non-empty date, so a blank date has already been reported as
                // missing rather than as badly formatted.
                DateTime senderDate;
                if (!DateTime.TryParse(this.BillDateEdit.Text.Trim(), out senderDate))
                {
                    TooltipHelper.ShowTip(this.BillDateEdit, null, "寄件日期格式不正确");
                    this.BillDateEdit.Focus();
                    return false;
                }
            }

            //验证运单号
            if (StringUtil.GetByteLength(this.BillNoEdit.Text.Trim())<=0)
            {
                TooltipHelper.ShowTip(this.BillNoEdit, null, "请输入运单编号");
                this.BillNoEdit.Focus();
                return false;
            }
            //验证
            string billCode = this.BillNoEdit.Text.Trim();

            //验证包号
            if (IsBagBillCode(billCode))
            {
                TooltipHelper.ShowTip(this.BillNoEdit, null, "包号不用录单，请重新填写");
                this.BillNoEdit.Properties.Appearance.BorderColor = Color.Red;
                this.BillNoEdit.SelectAll();
                this.BillNoEdit.Focus();
                return false;
            }

            //验证是否是有效运单
            if (billCode.Length == 10)
            {
                if (!IsElecBillCode(billCode))
                {
                    TooltipHelper.ShowTip(this.BillNoEdit, null, "该运单号不符合电子面单要求，请重新填写");
                    this.BillNoEdit.SelectAll();
                    this.BillNoEdit.Focus();
                    return false;
                }
            }
            else if (!IsValidBillCode(billCode))
            {
                TooltipHelper.ShowTip(this.BillNoEdit, null, "该运单号不符合要求，请重新填写");
                this.BillNoEdit.SelectAll();
                this.BillNoEdit.Focus();
                return false;
            }

            string stationName = null;
            // Runs before the duplicate lookups, so a signed waybill reports as signed even if it
            // was also recorded before.
            if (SignBill.IsSignBill(billCode, ref stationName))
            {
                TooltipHelper.ShowTip(this.BillNoEdit, null, "该运单已被签收，无法录单");
                this.BillNoEdit.SelectAll();
                this.BillNoEdit.Focus();
                return false;
            }

            // The local and server duplicate checks run only while the Tag is null; any Tag value
            // skips both.
            if (this.BillNoEdit.Tag == null)
            {
                // The local SQLite lookup runs before ExistsServerBigGoods, so a code already
                // saved on this machine is caught without a server call.
                if (new DrarelorBigGoodsManager(CurrentDbHelper.Create(CurrentDbType.SQLite, GetBillSqliteConnection())).Exists(new KeyValuePair<string, object>(DrarelorBigGoodsEntity.FieldBillCode, billCode)))
                {
                    TooltipHelper.ShowTip(this.BillNoEdit, null, "本地存在此运单，请勿重复录单");

                    this.BillNoEdit.SelectAll();
                    this.BillNoEdit.Focus();
                    return false;
                }

                if (ExistsServerBigGoods(this.BillNoEdit.Text.Trim()))
                {
                    TooltipHelper.ShowTip(this.BillNoEdit, null, "服务器已经存在此运单号大货记录，请勿重复提交");
                    this.BillNoEdit.SelectAll();
                    this.BillNoEdit.Focus();
                    return false;
                }
            }

            //验证实际重量
            if (StringUtil.GetByteLength(this.WeightEdit.Text.Trim()) <= 0)
            {
                TooltipHelper.ShowTip(this.WeightEdit, null, "实际重量不能为空");
                this.WeightEdit.Focus();
                return false;
            }
           
                // A weight text that converts to zero or less is rejected, so the weight check
                // passes only when CommonUtil.ToDecimal returns a value above zero.
                if (CommonUtil.ToDecimal(this.WeightEdit.Text.Trim()) <= 0)
                {
                    TooltipHelper.ShowTip(this.WeightEdit, null, "实际重量必须大于0");
                    this.WeightEdit.Focus();
                    return false;
                }

            //验证寄件城市格式
            var cityArray = this.AreaLookUpEdit.Text.Trim().Split('-');
            // Needs exactly two hyphens: "A-B-C" passes, while "A-B" or "A-B-C-D" fails.
            if (cityArray.Length != 3)
            {
                TooltipHelper.ShowTip(this.AreaLookUpEdit, null, "寄件区域数据格式（省份-城市-区县）不正确");
                this.AreaLookUpEdit.Focus();
                return false;
            }

            //验证派件地址
            if (StringUtil.GetByteLength(this.AddressEdit.Text.Trim()) <= 0)
            {
                TooltipHelper.ShowTip(this.AddressEdit, null, "派件地址不能为空");
                this.AddressEdit.Focus();
                return false;
            }

            //验证子单号
            if (StringUtil.GetByteLength(this.SubBillMemo.Text.Trim()) <= 0)
            {
                return true;
            }

            // A plain substring test on the whole box, so the main number is rejected even when it
            // appears inside a longer sub-waybill code.
            if (this.SubBillMemo.Text.Trim().Contains(this.BillNoEdit.Text.Trim()))
            {
                TooltipHelper.ShowTip(this.SubBillMemo, null, "子单号中不可以包含主单号-" + this.BillNoEdit.Text.Trim());
                this.SubBillMemo.Focus();
                return false;
            }

            string[] codeArray = SplitMobileNumber(this.SubBillMemo.Text, false, true);
            for (int i = 0; i < codeArray.Length; i++)
            {
                string code = codeArray[i];
                string number = code;
                // Keeps only the first run of digits and writes it back into the memo, so
                // "A123456789012" becomes "123456789012". A code with no digits keeps its full
                // text for the length test.
                if (Regex.IsMatch(code, "[0-9]+"))
                {
                    number = Regex.Match(code, "[0-9]+").Value;
                    this.SubBillMemo.Text = this.SubBillMemo.Text.Replace(code, number);
                }
                // After that cleanup, every code must be exactly 12 characters long. Focus stays
                // where it was, unlike the other failures.
                if (number.Length != 12)
                {
                    TooltipHelper.ShowTip(this.SubBillMemo, null, code + "子单号长度必须是12位的有效数字");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 计算计费重量
        /// </summary>
        /// <param name="length"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private decimal CalculateChargeableWeight(decimal length, decimal width, decimal height)
        {
            // All three dimensions must be above zero. Otherwise the method returns the typed
            // actual weight as the chargeable weight.
            if (length > 0 && width > 0 && height > 0)
            {
                decimal ratio = 6000;
                BaseOrganizeEntity organizeEntity = GetOrganizeObject(new BaseOrganizeManager(CurrentDbHelper.Create(CurrentDbType.SQLite, GetUserCenterDbConnection())), GetCompanyId(GetUserInfo())) as BaseOrganizeEntity;
                // A missing or zero ratio keeps the 6000 default, which also prevents division by
                // zero.
                if (organizeEntity != null && organizeEntity.WeightRatio.HasValue && organizeEntity.WeightRatio.Value != 0)
                {
                    ratio = organizeEntity.WeightRatio.Value;
                }
                // For example, 60 × 50 × 40 = 120000, and 120000 / 6000 gives 20.00, rounded to
                // two decimals.
                return Math.Round(length * width * height / ratio, 2);
            }
            return ParseDecimalText(this.WeightEdit.Text);
        }

        /// <summary>
        /// 保存子单号
        /// </summary>
        private void SaveSubBills()
        {
            if (StringUtil.GetByteLength(this.SubBillMemo.Text.Trim()) <= 0)
            {
                return;
            }
            // Sub-waybills are saved only when GoodsNumEdit parses to a positive integer. A
            // blank, zero or negative count saves nothing.
            if (StringUtil.GetByteLength(this.GoodsNumEdit.Text.Trim()) <= 0 || ParseInt(this.GoodsNumEdit.Text.Trim()) <= 0)
            {
                return;
            }

            List<DRARELOR_BILL_SUBEntity> subEntities = new List<DRARELOR_BILL_SUBEntity>();
            // Line breaks, ASCII and full-width commas, and ASCII and full-width semicolons are
            // all treated as separators, so mixed input splits into separate codes.
            string[] codeArray = this.SubBillMemo.Text.Trim().Replace("\r\n", ",").Replace("，", ",").Replace("；", ",").Replace(";", ",").Split(new char[] { ',' });
            for (int i = 0; i < codeArray.Length; i++)
            {
                string code = codeArray[i];
                // Empty pieces, such as those left by doubled separators, are skipped rather than
                // saved as blank sub-waybills.
                if (StringUtil.GetByteLength(code) <= 0)
                {
                    continue;
                }
                DRARELOR_BILL_SUBEntity subEntity = new DRARELOR_BILL_SUBEntity();
                // Each row carries the trimmed main waybill number, the time of saving, and the
                // current user's company id and name.
                SetSubBillCode(subEntity, this.BillNoEdit.Text.Trim());
                SetSubCode(subEntity, code);
                SetSubCreateDate(subEntity, DateTime.Now);
                SetSubSiteId(subEntity, ParseDecimalText(GetCompanyId(GetUserInfo())));
                SetSubSiteName(subEntity, GetCompanyName(GetUserInfo()));
                subEntities.Add(subEntity);
            }

            // If nothing usable was found, the method returns before deleting anything, so
            // existing stored rows stay untouched.
            if (!subEntities.Any())
            {
                return;
            }

            DRARELOR_BILL_SUBManager subManager = new DRARELOR_BILL_SUBManager(CurrentDbHelper.Create(CurrentDbType.SQLite, GetBillSqliteConnection()));
            // Rows stored before for this waybill are deleted first, so saving again replaces the
            // list instead of adding duplicate rows.
            DeleteSubBill(subManager, this.BillNoEdit.Text.Trim());
            foreach (DRARELOR_BILL_SUBEntity subEntity in subEntities)
            {
                subManager.Add(subEntity, false, false);
            }
            // OnBillCodesKeyDown is called with null event arguments once the new rows are
            // written.
            this.OnBillCodesKeyDown(this, null);
        }
    }
}
