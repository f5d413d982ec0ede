/*
 * Supports bulk waybill entry with two checks: summing the centre fee column of every grid row
 * except the bill named in the edit box, and loading the site balance into labels before entry is
 * allowed. LoadSiteBalance returns true only when a balance entity exists, its available amount is
 * positive and the site is open. Every other path shows a warning and returns false. The toolbar
 * handler shows the result of the site-opening call in a message box.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;

#endregion

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 大货录单
    /// </summary>
    public partial class FrmBigGoods : BaseForm
    {
        /// <summary>
        /// Sums grid display text, so rows with fees 10, blank and 5 give 15.
        /// </summary>
        private decimal CalculateCenterFeeTotal()
        {
            if (BigGoodsBandedView.RowCount <= 0) return decimal.Zero;

            decimal total = 0;
            string billCode;
            string centeFee;
            for (int i = 0; i < BigGoodsBandedView.RowCount; i++)
            {
                billCode = BigGoodsBandedView.GetRowCellDisplayText(i, DrarelorBigGoodsEntity.FieldBillCode);
                // Excludes the row whose bill code exactly equals the edit box text, and a blank
                // box excludes nothing.
                if (!string.IsNullOrWhiteSpace(BillNoEdit.Text) && string.Equals(billCode, BillNoEdit.Text))
                {
                    continue;
                }
                centeFee = BigGoodsBandedView.GetRowCellDisplayText(i, DrarelorBigGoodsEntity.FieldCenteFee);

                if (!string.IsNullOrWhiteSpace(centeFee))
                {
                    total += Convert.ToDecimal(centeFee);
                }
            }
            return total;
        }

        private bool LoadSiteBalance()
        {
            // The as cast gives null for any result that is not a site balance entity, which is
            // treated as an unopened account.
            var model = GetSiteResidualAmount() as DrarelorSiteBalanceEntity;

            if (null == model)
            {
                XtraMessageBox.Show(BaseSystemInfo.UserInfo.CompanyName + "网点还未开户，无法进行大货录单，请在自己的上级网点开户。",
                    AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            lblBalance.Text = GetSiteBalanceMoney(model).ToString();
            lblWatchMoney.Text = GetSiteWatchMoney(model).ToString();
            lblOpened.Text = IsSiteOpen(model) ? "是" : "否";

            // Available amount is balance minus arrears, so 500 and 200 give 300.
            decimal balanceTotal = GetSiteBalanceMoney(model) - GetSiteWatchMoney(model);
            availableBalanceValueLabel.Text = balanceTotal.ToString();

            // Zero counts as overdrawn and falls through to the arrears warning.
            if (balanceTotal > decimal.Zero)
            {
                // A positive amount still fails when the site is not open.
                if (IsSiteOpen(model)) return true;

                XtraMessageBox.Show(BaseSystemInfo.UserInfo.CompanyName + "网点还未开户，无法进行大货录单，请在自己的上级网点开户。",
                    AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            XtraMessageBox.Show(string.Format(BaseSystemInfo.UserInfo.CompanyName + "网点结算账户可用余额为：{0}，已欠费，无法录入大货单。", balanceTotal),
                AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return false;
        }


        private void OnBarItemClick(object sender, ItemClickEventArgs e)
        {
            ShowMessageBox(PostOpenSiteInterface());
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components before the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
