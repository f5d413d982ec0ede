/*
 * Fills a DevExpress grid with one row per print bill and lays out its columns.
 * InitializeControlValue reads the shop chosen in cbmShop through GetSelectOrderInfo and turns
 * each entry of printBillList into a row of a new DataTable. It sets that table as the data source
 * of cbOrderState, then looks up gridViewBills columns by the table's column names. The shop name,
 * and the platform part of the order-source value, come from the one selected shop and are shared
 * by every row.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        /// <summary>
        /// Builds a table of the loaded orders, binds it, then sizes, pins and colours the grid
        /// columns. The column names here also serve as the keys for the gridViewBills.Columns lookups
        /// below, so renaming one here means renaming its lookups as well.
        /// </summary>
        private void InitializeControlValue()
        {
            // A new table is built on every call. An empty printBillList still gives all the
            // columns with no rows, so the column lookups further down still find their names.
            DataTable dtSource = new DataTable();
            dtSource.Columns.Add("Check", typeof(bool));
            dtSource.Columns.Add("Id", typeof(string));
            dtSource.Columns.Add("店铺名称", typeof(string));
            dtSource.Columns.Add("订单号", typeof(string));
            dtSource.Columns.Add("订单类型", typeof(string));
            dtSource.Columns.Add("商品信息", typeof(string));
            dtSource.Columns.Add("平台订单状态", typeof(string));
            dtSource.Columns.Add("打印状态", typeof(string));
            dtSource.Columns.Add("运单号", typeof(string));
            dtSource.Columns.Add("大头笔", typeof(string));
            dtSource.Columns.Add("买家昵称", typeof(string));
            dtSource.Columns.Add("收件人姓名", typeof(string));
            dtSource.Columns.Add("收件电话", typeof(string));
            dtSource.Columns.Add("收件省份", typeof(string));
            dtSource.Columns.Add("收件城市", typeof(string));
            dtSource.Columns.Add("收件区县", typeof(string));
            dtSource.Columns.Add("收件镇街", typeof(string));
            dtSource.Columns.Add("收件人详细地址", typeof(string));
            dtSource.Columns.Add("物流公司", typeof(string));
            dtSource.Columns.Add("面单类型", typeof(string));
            dtSource.Columns.Add("代收金额", typeof(string));
            dtSource.Columns.Add("到付金额", typeof(string));
            dtSource.Columns.Add("买家备注", typeof(string));
            dtSource.Columns.Add("下单时间", typeof(string));
            dtSource.Columns.Add("付款时间", typeof(string));
            dtSource.Columns.Add("打印时间", typeof(string));
            dtSource.Columns.Add("发件人姓名", typeof(string));
            dtSource.Columns.Add("发件电话", typeof(string));
            dtSource.Columns.Add("发件省份", typeof(string));
            dtSource.Columns.Add("发件城市", typeof(string));
            dtSource.Columns.Add("发件区县", typeof(string));
            dtSource.Columns.Add("发件镇街", typeof(string));
            dtSource.Columns.Add("发件详细地址", typeof(string));
            dtSource.Columns.Add("订单来源", typeof(string));

            // Stays empty when no shop is selected. Otherwise it joins platform and shop with an
            // underscore: platform "A" and shop "B" give "A_B". The same value goes into every
            // row.
            string shopName = "";
            DrarelorShopInfo shopInfo = GetSelectOrderInfo(cbmShop);
            bool isOnLine = shopInfo != null;
            if (isOnLine)
            {
                shopName = string.Concat(shopInfo.PaltformName, "_", shopInfo.ShopName);
            }
            // Worked out again for each bill. Only SHOP_ID changes between bills, because shopInfo
            // is the same for all of them.
            string orderSourceStr = String.Empty;
            foreach (DrarelorNewOrderPrintBillEntity item in printBillList)
            {
                // The checks run in order. A SHOP_ID of "0", null or "" gives "线下". Any other
                // SHOP_ID gives "线上" when no shop is selected or the shop has no platform name.
                // Otherwise it gives the platform name: SHOP_ID "123" with platform "X" yields
                // "X".
                if (item.SHOP_ID == "0" || string.IsNullOrEmpty(item.SHOP_ID))
                {
                    orderSourceStr = "线下";
                }
                else if (shopInfo == null || string.IsNullOrEmpty(shopInfo.PaltformName))
                {
                    orderSourceStr = "线上";
                }
                else
                {
                    orderSourceStr = shopInfo.PaltformName.ToString();
                }
                DataRow row = dtSource.NewRow();
                row["Check"] = false;
                // A null ID becomes an empty string. The other fields are copied as they are.
                row["Id"] = item.ID == null ? "" : item.ID;
                row["店铺名称"] = shopName;
                row["订单号"] = item.TID;
                row["订单类型"] = item.getOrderType();
                row["商品信息"] = item.PrintGoodsInfos(0);
                row["平台订单状态"] = item.ORDER_STATUS;
                row["打印状态"] = item.getPrintStatusName();
                row["运单号"] = item.BILL_CODE;
                row["大头笔"] = item.BIGPEN;
                row["买家昵称"] = item.NICKNAME;
                row["收件人姓名"] = item.REC_MAN;
                row["收件电话"] = item.REC_MOBILE;
                row["收件省份"] = item.REC_PROVINCE;
                row["收件城市"] = item.REC_CITY;
                row["收件区县"] = item.REC_COUNTY;
                row["收件镇街"] = item.REC_TOWN;
                row["收件人详细地址"] = item.REC_ADDRESS;
                row["物流公司"] = item.EXPRESS_NAME;
                row["面单类型"] = item.TEMPLATE_TYPE;
                row["代收金额"] = item.COLLECTION_MONEY;
                row["到付金额"] = item.TOPAY_MONEY;
                row["下单时间"] = item.ORDERDATE;
                row["付款时间"] = item.PAYDATE;
                row["打印时间"] = item.PRINTDATE;
                row["买家备注"] = item.BUYER_MESSAGE;
                // The 买家备注 cell falls back to SELLER_MESSAGE when BUYER_MESSAGE is null or empty.
                // For example, BUYER_MESSAGE "" with SELLER_MESSAGE "m" shows "m".
                if (!string.IsNullOrEmpty(item.BUYER_MESSAGE) && item.BUYER_MESSAGE != null)
                {
                    row["买家备注"] = item.BUYER_MESSAGE;
                }
                else
                {
                    row["买家备注"] = item.SELLER_MESSAGE;
                }
                row["发件人姓名"] = item.SEND_MAN;
                row["发件电话"] = item.SEND_MOBILE;
                row["发件省份"] = item.SEND_PROVINCE;
                row["发件城市"] = item.SEND_CITY;
                row["发件区县"] = item.SEND_COUNTY;
                row["发件镇街"] = item.SEND_TOWN;
                row["发件详细地址"] = item.SEND_ADDRESS;
                row["订单来源"] = orderSourceStr;
                dtSource.Rows.Add(row);
            }
            // The header font and centring apply to every column header of the view.
            gridViewBills.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9f);
            gridViewBills.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            // The table is bound before any gridViewBills.Columns lookup, because the layout below
            // expects columns with these names to exist on the view.
            cbOrderState.DataSource = dtSource;
            // Turning off auto width stops the view from stretching columns to fit, so the fixed
            // widths set below are kept. Columns wider than the view then scroll horizontally.
            gridViewBills.OptionsView.ColumnAutoWidth = false;

            // Id is hidden but still pinned left. Hiding it keeps the value in the bound row
            // without showing it.
            gridViewBills.Columns["Id"].Visible = false;
            gridViewBills.Columns["Id"].Fixed = FixedStyle.Left;
            // The checkbox column is narrow, captionless, not sortable and cannot be moved, so it
            // stays the first visible column.
            gridViewBills.Columns["Check"].Width = 22;
            gridViewBills.Columns["Check"].OptionsColumn.AllowMove = false;
            gridViewBills.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            gridViewBills.Columns["Check"].OptionsColumn.ShowCaption = false;
            gridViewBills.Columns["Check"].Fixed = FixedStyle.Left;
            // From here on, columns pinned left stay in view during horizontal scrolling. The
            // pinned set is Check, 店铺名称, 订单号, 订单类型, 运单号, 大头笔, 打印状态, 平台订单状态, 买家昵称 and 收件人姓名. Their
            // widths add up to 22+120+220+80+100+80+60+60+120+80 = 942, which leaves less room for
            // the scrolling columns on a narrow form.
            gridViewBills.Columns["店铺名称"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["店铺名称"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold);
            gridViewBills.Columns["店铺名称"].Width = 120;
            gridViewBills.Columns["店铺名称"].AppearanceCell.ForeColor = Color.Red;
            gridViewBills.Columns["订单号"].Width = 220;
            gridViewBills.Columns["订单号"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["订单类型"].Width = 80;
            gridViewBills.Columns["订单类型"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["商品信息"].Width = 160;
            gridViewBills.Columns["运单号"].Width = 100;
            gridViewBills.Columns["运单号"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["大头笔"].Width = 80;
            gridViewBills.Columns["大头笔"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold);
            gridViewBills.Columns["大头笔"].AppearanceCell.ForeColor = Color.Red;
            gridViewBills.Columns["大头笔"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["打印状态"].Width = 60;
            gridViewBills.Columns["打印状态"].AppearanceCell.ForeColor = Color.Blue;
            gridViewBills.Columns["打印状态"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["平台订单状态"].Width = 60;
            gridViewBills.Columns["平台订单状态"].AppearanceCell.ForeColor = Color.Green;
            gridViewBills.Columns["平台订单状态"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["买家昵称"].Width = 120;
            gridViewBills.Columns["买家昵称"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            gridViewBills.Columns["收件人姓名"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold);
            gridViewBills.Columns["收件人姓名"].Width = 80;
            gridViewBills.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Red;
            // The columns from here on are not pinned and scroll horizontally at the fixed widths
            // given.
            gridViewBills.Columns["收件电话"].Width = 100;
            gridViewBills.Columns["收件省份"].Width = 80;
            gridViewBills.Columns["收件城市"].Width = 80;
            gridViewBills.Columns["收件区县"].Width = 80;
            gridViewBills.Columns["收件镇街"].Width = 80;
            // The address column gets the widest setting, 300, the same as the sender address
            // further down.
            gridViewBills.Columns["收件人详细地址"].Width = 300;
            gridViewBills.Columns["物流公司"].Width = 80;
            gridViewBills.Columns["面单类型"].Width = 80;
            gridViewBills.Columns["代收金额"].Width = 80;
            gridViewBills.Columns["到付金额"].Width = 80;
            // The three time columns share a width of 160 and the same year-to-second display
            // format string.
            gridViewBills.Columns["下单时间"].Width = 160;
            gridViewBills.Columns["下单时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            gridViewBills.Columns["付款时间"].Width = 160;
            gridViewBills.Columns["付款时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            gridViewBills.Columns["打印时间"].Width = 160;
            gridViewBills.Columns["打印时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            gridViewBills.Columns["买家备注"].Width = 100;
            // The sender columns match the widths of their recipient counterparts above, so the
            // two address blocks line up visually.
            gridViewBills.Columns["发件人姓名"].Width = 80;
            gridViewBills.Columns["发件电话"].Width = 100;
            gridViewBills.Columns["发件省份"].Width = 80;
            gridViewBills.Columns["发件城市"].Width = 80;
            gridViewBills.Columns["发件区县"].Width = 80;
            gridViewBills.Columns["发件镇街"].Width = 80;
            gridViewBills.Columns["发件详细地址"].Width = 300;
            // The order-source cell holds "线下", "线上" or the platform name, as set in the loop
            // above.
            gridViewBills.Columns["订单来源"].Width = 80;
        }
    }
}
