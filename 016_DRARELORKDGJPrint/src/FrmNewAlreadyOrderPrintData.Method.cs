/*
 * Turns the loaded print bills in m_printbilllist into a DataTable for the bill grid, with one row
 * per bill and an unchecked Check column on each. The order source and shop name come from the
 * shop selected in cbmShop. When the grid paints the header of its Check column, the header is
 * replaced with a check box. That box is ticked when GetCheckedCount, reading gridViewBills, finds
 * every row checked.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DotNet.Utilities;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors.ViewInfo;
using DRARELOR.KDGJBSModel.CS;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraEditors.Drawing;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraEditors.Repository;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 新打印数据主窗体
    /// </summary>
    public partial class FrmNewAlreadyOrderPrintData : BaseForm
    {
        #region 方法
        /// <summary>
        /// Builds one grid row per entry in m_printbilllist. Every column is a string except Check,
        /// which is a bool.
        /// </summary>
        private DataTable ConvertListToDataTable()
        {
            // The column names added here are the keys the loop below writes to, so renaming a
            // column means renaming its assignment too.
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(string));
            dt.Columns.Add("店铺名称", typeof(string));
            dt.Columns.Add("运单号", typeof(string));
            dt.Columns.Add("订单来源", typeof(string));
            dt.Columns.Add("平台订单状态", typeof(string));
            dt.Columns.Add("订单类型", typeof(string));
            dt.Columns.Add("订单号", typeof(string));
            dt.Columns.Add("收件人姓名", typeof(string));
            dt.Columns.Add("收件电话", typeof(string));
            dt.Columns.Add("收件省份", typeof(string));
            dt.Columns.Add("收件城市", typeof(string));
            dt.Columns.Add("收件区县", typeof(string));
            dt.Columns.Add("收件镇街", typeof(string));
            dt.Columns.Add("收件人详细地址", typeof(string));
            dt.Columns.Add("发件人姓名", typeof(string));
            dt.Columns.Add("发件电话", typeof(string));
            dt.Columns.Add("发件省份", typeof(string));
            dt.Columns.Add("发件城市", typeof(string));
            dt.Columns.Add("发件区县", typeof(string));
            dt.Columns.Add("发件镇街", typeof(string));
            dt.Columns.Add("发件详细地址", typeof(string));
            dt.Columns.Add("买家昵称", typeof(string));
            dt.Columns.Add("买家备注", typeof(string));
            dt.Columns.Add("面单类型", typeof(string));
            dt.Columns.Add("下单时间", typeof(string));
            dt.Columns.Add("付款时间", typeof(string));
            dt.Columns.Add("代收金额", typeof(string));
            dt.Columns.Add("到付金额", typeof(string));
            dt.Columns.Add("商品信息", typeof(string));
            dt.Columns.Add("大头笔", typeof(string));
            dt.Columns.Add("打印状态", typeof(string));
            dt.Columns.Add("物流公司", typeof(string));
            dt.Columns.Add("打印时间", typeof(string));
            dt.Columns.Add("打印次数", typeof(string));
            dt.Columns.Add("Check", typeof(bool));
            // If no shop is selected, the shop name stays empty for every row and isOffline falls
            // back to true. Example: with orderInfo null, every row gets 店铺名称 "" and 订单来源 "线下".
            DrarelorShopInfo orderInfo = GetSelectOrderInfo(cbmShop);
            string shopNameItemCode = string.Empty;

            string orderSourceType = string.Empty;
            bool ifObject = orderInfo != null;
            bool isOffline = ifObject ? Convert.ToBoolean(orderInfo.IsOffline) : true;

            if (ifObject)
            {
                // The name is built once and shared by all rows, e.g. ShopName "A" with
                // PaltformName "B" gives "A_B".
                shopNameItemCode = orderInfo.ShopName + "_" + orderInfo.PaltformName;
            }

            foreach (DrarelorNewOrderPrintBillEntity printOrder in m_printbilllist)
            {
                DataRow dr = dt.NewRow();
                // Every row starts unchecked. GetCheckedCount casts this cell straight to bool, so
                // it must always hold a bool.
                dr["Check"] = false;
                dr["打印次数"] = printOrder.PRINT_COUNTS;
                // A bill-level flag takes priority over the shop setting. Any value other than
                // "0", a null one included, marks the row offline; only "0" lets the shop's
                // IsOffline decide.
                if (Convert.ToString(printOrder.IsOfflineDz) != "0")
                {
                    orderSourceType = "线下";
                }
                else
                {
                    orderSourceType = isOffline ? "线下" : "线上";
                }

                dr["订单来源"] = orderSourceType;
                dr["店铺名称"] = shopNameItemCode;
                dr["平台订单状态"] = printOrder.ORDER_STATUS;
                dr["发件详细地址"] = printOrder.SEND_ADDRESS;
                dr["收件人详细地址"] = printOrder.ReceiveAddress;
                dr["商品信息"] = printOrder.PrintGoodsInfos(0);
                dr["订单类型"] = printOrder.getOrderType();
                dr["物流公司"] = printOrder.EXPRESS_NAME;
                dr["打印时间"] = printOrder.PRINTDATE;
                dr["代收金额"] = printOrder.COLLECTION_MONEY;
                dr["到付金额"] = printOrder.TOPAY_MONEY;
                dr["下单时间"] = printOrder.ORDERDATE;
                dr["收件人姓名"] = printOrder.REC_MAN;
                dr["收件电话"] = printOrder.REC_MOBILE;
                // The mobile number is preferred, and the landline is used only when the mobile is
                // null or whitespace.
                if (string.IsNullOrWhiteSpace(printOrder.REC_MOBILE))
                {
                    dr["收件电话"] = printOrder.ReceivePhone;
                }
                dr["买家备注"] = printOrder.SELLER_MESSAGE;
                // The seller message is shown when present, and the buyer message is used only
                // when the seller message is null or whitespace.
                if (string.IsNullOrWhiteSpace(printOrder.SELLER_MESSAGE))
                {
                    dr["买家备注"] = printOrder.BUYER_MESSAGE;
                }
                dr["收件省份"] = printOrder.ReceiveProvince;
                dr["收件城市"] = printOrder.ReceiveCity;
                dr["收件区县"] = printOrder.ReceiveCounty;
                dr["收件镇街"] = printOrder.REC_TOWN;
                dr["发件人姓名"] = printOrder.SEND_MAN;
                dr["发件电话"] = printOrder.SEND_MOBILE;
                // Same fallback as the receiver: the sender's mobile first, then SEND_PHONE.
                if (string.IsNullOrWhiteSpace(printOrder.SEND_MOBILE))
                {
                    dr["发件电话"] = printOrder.SEND_PHONE;
                }
                dr["发件省份"] = printOrder.SEND_PROVINCE;
                dr["发件城市"] = printOrder.SEND_CITY;
                dr["发件区县"] = printOrder.SEND_COUNTY;
                dr["发件镇街"] = printOrder.SEND_TOWN;
                dr["运单号"] = printOrder.BILL_CODE;
                // A null ID is stored as an empty string.
                dr["Id"] = printOrder.ID == null ? "":printOrder.ID;
                dr["买家昵称"] = printOrder.NICKNAME;
                dr["打印状态"] = printOrder.getPrintStatusName();
                dr["订单号"] = printOrder.TID;
                dr["付款时间"] = printOrder.PAYDATE;
                dr["面单类型"] = printOrder.TEMPLATE_TYPE;
                dr["大头笔"] = printOrder.BIGPEN;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Paints a stand-alone DevExpress check box into rectangle r by creating a throwaway
        /// RepositoryItemCheckEdit on each call, setting its value and bounds, and drawing through
        /// its painter.
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            ControlGraphicsInfoArgs info = null;
            RepositoryItemCheckEdit item = new RepositoryItemCheckEdit();
            CheckEditViewInfo viewInfo = item.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = item.CreatePainter() as CheckEditPainter;
            bool ifObject = viewInfo != null;
            if (ifObject)
            {
                viewInfo.EditValue = Checked;
                viewInfo.Bounds = r;
                viewInfo.PaintAppearance.ForeColor = Color.Black;
                // The layout has to be calculated from the bounds and value before painting, or
                // the painter would have no computed glyph position to draw.
                viewInfo.CalcViewInfo(g);
                info = new ControlGraphicsInfoArgs(viewInfo, new GraphicsCache(g), r);
            }
            painter.Draw(info);
            bool ifObjectInfo = info != null;
            if (ifObjectInfo)
            {
                // The GraphicsCache created above belongs to this method, so it is disposed here
                // once drawing ends.
                info.Cache.Dispose();
            }
        }
        private void gridViewBill_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            bool ifObject = view != null;
            // Only the Check column's header is custom drawn; the other headers return early and
            // keep the default painting.
            bool ifObjectStr = ifObject && e.Column == view.Columns["Check"];
            if (!ifObject || !ifObjectStr) return;
            // Clearing the inner elements drops the caption and glyphs, so DrawObject paints only
            // the header background and the check box is drawn over it.
            e.Info.InnerElements.Clear();
            e.Info.Appearance.ForeColor = Color.Blue;
            e.Painter.DrawObject(e.Info);
            // The header box is ticked only when the checked count equals RowCount. Example: 3 of
            // 5 checked gives 3 != 5, so it is unticked. With zero rows, 0 == 0, so it shows
            // ticked.
            DrawCheckBox(e.Graphics, e.Bounds, GetCheckedCount(gridViewBills) == gridViewBills.RowCount);
            // Marking the event handled stops the grid from painting its default header over the
            // custom one.
            e.Handled = true;
        }
        /// <summary>
        /// Counts checked rows by walking the view's row handles 0 to RowCount-1 and reading each
        /// Check cell.
        /// </summary>
        public int GetCheckedCount(GridView gridViewBill)
        {
            int recordeNum = 0;
            for (int i = 0; i < gridViewBill.RowCount; i++)
            {
                // The unboxing cast requires every Check cell to hold a bool, which
                // ConvertListToDataTable sets up by starting each row at false.
                bool isCheck = (bool)gridViewBill.GetRowCellValue(i, gridViewBill.Columns["Check"]);
                if (isCheck)
                {
                    recordeNum++;
                }
            }
            return recordeNum;
        }
        #endregion
    }
}
