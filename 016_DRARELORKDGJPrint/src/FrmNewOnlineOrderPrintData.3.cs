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
        /// columns. The column names here also serve as the keys for the gvOrders.Columns lookups
        /// below, so renaming one here means renaming its lookups as well.
        /// </summary>
        private void InitializeControlValue()
        {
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

            string shopName = "";
            DrarelorShopInfo shopInfo = GetSelectOrderInfo(_shopCode);
            // Shop info is looked up once for the form, not per order. When it is null, the form
            // is treated as offline and every row gets an empty shop name.
            bool isOnLine = shopInfo != null;
            if (isOnLine)
            {
                // Joins the platform and shop name, e.g. platform "A" and shop "B" give "A_B".
                shopName = string.Concat(shopInfo.PlatformName, "_", shopInfo.ShopName);
            }
            string orderSourceStr = String.Empty;
            foreach (DrarelorNewOrderPrintBillEntity item in _data)
            {
                // Source is decided per row. A shop ID of "0" or empty means offline. Any other ID
                // means online, shown with the platform name when one is known and as plain "线上"
                // otherwise.
                if (item.店铺ID == "0" || string.IsNullOrEmpty(item.店铺ID))
                {
                    orderSourceStr = "线下";
                }
                else if (shopInfo == null || string.IsNullOrEmpty(shopInfo.PlatformName))
                {
                    orderSourceStr = "线上";
                }
                else
                {
                    orderSourceStr = shopInfo.PlatformName.ToString();
                }
                DataRow row = dtSource.NewRow();
                row["Check"] = false;
                // A null Id is stored as an empty string so the row always has a string key.
                row["Id"] = item.Id == null ? "" : item.Id;
                row["店铺名称"] = shopName;
                row["订单号"] = item.客户单号;
                row["订单类型"] = item.单据备注;
                row["商品信息"] = item.GetGoodsInfo(0);
                row["平台订单状态"] = item.状态;
                row["打印状态"] = item.打印状态;
                row["运单号"] = item.运单号;
                row["大头笔"] = item.大头笔;
                row["买家昵称"] = item.买家昵称;
                row["收件人姓名"] = item.收件姓名;
                row["收件电话"] = item.收件手机;
                row["收件省份"] = item.收件省份;
                row["收件城市"] = item.收件城市;
                row["收件区县"] = item.收件区县;
                row["收件镇街"] = item.收件镇街;
                row["收件人详细地址"] = item.收件详细地址;
                row["物流公司"] = item.物流公司;
                row["面单类型"] = item.面单类型;
                row["代收金额"] = item.代收货款;
                row["到付金额"] = item.到付款;
                row["下单时间"] = item.下单时间;
                row["付款时间"] = item.付款时间;
                row["打印时间"] = item.打印时间;
                row["买家备注"] = item.买家备注;
                // Falls back to 用户备注 when the buyer remark is null or empty, so this column shows
                // whichever remark exists.
                if (!string.IsNullOrEmpty(item.买家备注) && item.买家备注 != null)
                {
                    row["买家备注"] = item.买家备注;
                }
                else
                {
                    row["买家备注"] = item.用户备注;
                }
                row["发件人姓名"] = item.发件姓名;
                row["发件电话"] = item.发件手机;
                row["发件省份"] = item.发件省份;
                row["发件城市"] = item.发件城市;
                row["发件区县"] = item.发件区县;
                row["发件镇街"] = item.发件镇街;
                row["发件详细地址"] = item.发件详细地址;
                row["订单来源"] = orderSourceStr;
                dtSource.Rows.Add(row);
            }
            gvOrders.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9f);
            gvOrders.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            // The column lookups below depend on columns that are generated from this table when
            // it is bound, so this binding has to stay ahead of them.
            cbOrderState.DataSource = dtSource;
            // Turned off so the fixed widths below are kept and the grid scrolls horizontally
            // instead of shrinking columns to fit.
            gvOrders.OptionsView.ColumnAutoWidth = false;

            // Kept as a hidden column so each grid row still carries its order Id.
            gvOrders.Columns["Id"].Visible = false;
            gvOrders.Columns["Id"].Fixed = FixedStyle.Left;
            // Narrow caption-less column that holds only the checkbox. It cannot be moved or
            // sorted, so it stays first.
            gvOrders.Columns["Check"].Width = 22;
            gvOrders.Columns["Check"].OptionsColumn.AllowMove = false;
            gvOrders.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            gvOrders.Columns["Check"].OptionsColumn.ShowCaption = false;
            gvOrders.Columns["Check"].Fixed = FixedStyle.Left;
            // Columns set to FixedStyle.Left stay visible while the remaining columns scroll
            // horizontally.
            gvOrders.Columns["店铺名称"].Fixed = FixedStyle.Left;
            gvOrders.Columns["店铺名称"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold);
            gvOrders.Columns["店铺名称"].Width = 120;
            gvOrders.Columns["店铺名称"].AppearanceCell.ForeColor = Color.Red;
            gvOrders.Columns["订单号"].Width = 220;
            gvOrders.Columns["订单号"].Fixed = FixedStyle.Left;
            gvOrders.Columns["订单类型"].Width = 80;
            gvOrders.Columns["订单类型"].Fixed = FixedStyle.Left;
            gvOrders.Columns["商品信息"].Width = 160;
            gvOrders.Columns["运单号"].Width = 100;
            gvOrders.Columns["运单号"].Fixed = FixedStyle.Left;
            gvOrders.Columns["大头笔"].Width = 80;
            gvOrders.Columns["大头笔"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold);
            gvOrders.Columns["大头笔"].AppearanceCell.ForeColor = Color.Red;
            gvOrders.Columns["大头笔"].Fixed = FixedStyle.Left;
            gvOrders.Columns["打印状态"].Width = 60;
            gvOrders.Columns["打印状态"].AppearanceCell.ForeColor = Color.Blue;
            gvOrders.Columns["打印状态"].Fixed = FixedStyle.Left;
            gvOrders.Columns["平台订单状态"].Width = 60;
            gvOrders.Columns["平台订单状态"].AppearanceCell.ForeColor = Color.Green;
            gvOrders.Columns["平台订单状态"].Fixed = FixedStyle.Left;
            gvOrders.Columns["买家昵称"].Width = 120;
            gvOrders.Columns["买家昵称"].Fixed = FixedStyle.Left;
            gvOrders.Columns["收件人姓名"].Fixed = FixedStyle.Left;
            gvOrders.Columns["收件人姓名"].AppearanceCell.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold);
            gvOrders.Columns["收件人姓名"].Width = 80;
            gvOrders.Columns["收件人姓名"].AppearanceCell.ForeColor = Color.Red;
            gvOrders.Columns["收件电话"].Width = 100;
            gvOrders.Columns["收件省份"].Width = 80;
            gvOrders.Columns["收件城市"].Width = 80;
            gvOrders.Columns["收件区县"].Width = 80;
            gvOrders.Columns["收件镇街"].Width = 80;
            gvOrders.Columns["收件人详细地址"].Width = 300;
            gvOrders.Columns["物流公司"].Width = 80;
            gvOrders.Columns["面单类型"].Width = 80;
            gvOrders.Columns["代收金额"].Width = 80;
            gvOrders.Columns["到付金额"].Width = 80;
            gvOrders.Columns["下单时间"].Width = 160;
            // This display format applies to all three time columns.
            gvOrders.Columns["下单时间"].DisplayFormat.FormatString = "yyyy/MM/dd hh:mm:ss";
            gvOrders.Columns["付款时间"].Width = 160;
            gvOrders.Columns["付款时间"].DisplayFormat.FormatString = "yyyy/MM/dd hh:mm:ss";
            gvOrders.Columns["打印时间"].Width = 160;
            gvOrders.Columns["打印时间"].DisplayFormat.FormatString = "yyyy/MM/dd hh:mm:ss";
            gvOrders.Columns["买家备注"].Width = 100;
            gvOrders.Columns["发件人姓名"].Width = 80;
            gvOrders.Columns["发件电话"].Width = 100;
            gvOrders.Columns["发件省份"].Width = 80;
            gvOrders.Columns["发件城市"].Width = 80;
            gvOrders.Columns["发件区县"].Width = 80;
            gvOrders.Columns["发件镇街"].Width = 80;
            gvOrders.Columns["发件详细地址"].Width = 300;
            gvOrders.Columns["订单来源"].Width = 80;
        }
    }
}
