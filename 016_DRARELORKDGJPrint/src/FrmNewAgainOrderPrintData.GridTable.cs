/*
 * Builds the order grid's data source and draws a check box into the grid's "Check" column header.
 * GetPrintDataTable copies each bill in dataCollection into a DataTable row, adding shop and
 * order-source text that comes from the shop selected in cbShop. The header handler paints the
 * header background, then calls DrawCheckBox, which shows a tick when GetCheckedCount reports that
 * every data row of gridViewOrder is checked.
 */
using System.Data;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAgainOrderPrintData : BaseForm
    {
        /// <summary>
        /// Returns a fresh table with one row per bill; each row's Check starts false, so the grid
        /// opens with nothing selected and GetCheckedCount can cast every Check cell to bool.
        /// </summary>
        private DataTable GetPrintDataTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Check", typeof(bool));
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("店铺名称", typeof(string));
            table.Columns.Add("订单号", typeof(string));
            table.Columns.Add("订单类型", typeof(string));
            table.Columns.Add("商品信息", typeof(string));
            table.Columns.Add("平台订单状态", typeof(string));
            table.Columns.Add("打印状态", typeof(string));
            table.Columns.Add("运单号", typeof(string));
            table.Columns.Add("大头笔", typeof(string));
            table.Columns.Add("买家昵称", typeof(string));
            table.Columns.Add("收件人姓名", typeof(string));
            table.Columns.Add("收件电话", typeof(string));
            table.Columns.Add("收件省份", typeof(string));
            table.Columns.Add("收件城市", typeof(string));
            table.Columns.Add("收件区县", typeof(string));
            table.Columns.Add("收件镇街", typeof(string));
            table.Columns.Add("收件人详细地址", typeof(string));
            table.Columns.Add("物流公司", typeof(string));
            table.Columns.Add("面单类型", typeof(string));
            table.Columns.Add("代收金额", typeof(string));
            table.Columns.Add("到付金额", typeof(string));
            table.Columns.Add("买家备注", typeof(string));
            table.Columns.Add("下单时间", typeof(string));
            table.Columns.Add("付款时间", typeof(string));
            table.Columns.Add("打印时间", typeof(string));
            table.Columns.Add("发件人姓名", typeof(string));
            table.Columns.Add("发件电话", typeof(string));
            table.Columns.Add("发件省份", typeof(string));
            table.Columns.Add("发件城市", typeof(string));
            table.Columns.Add("发件区县", typeof(string));
            table.Columns.Add("发件镇街", typeof(string));
            table.Columns.Add("发件详细地址", typeof(string));
            table.Columns.Add("订单来源", typeof(string));

            // The shop label is built once as platform name, underscore, shop name, and the same
            // text goes into every row; with no shop selected it stays empty.
            string shopName = "";
            DrarelorShopInfo shopInfo = GetSelectOrderInfo(cbShop);
            if (shopInfo != null)
            {
                shopName = shopInfo.PaltformName + "_" + shopInfo.ShopName;
            }
            string orderSource = string.Empty;

            // Every branch below assigns orderSource, so no value carries over from the previous
            // bill.
            foreach (DrarelorNewOrderPrintBillEntity bill in dataCollection)
            {
                // A source of "0", empty or null counts as offline. Any other source falls back to
                // the generic online label when no shop or platform name is known, and otherwise
                // uses the platform name, so "1" with the platform "A" gives "A".
                if (bill.ORDERSOURCE == "0" || string.IsNullOrEmpty(bill.ORDERSOURCE))
                {
                    orderSource = "线下";
                }
                else if (shopInfo == null || string.IsNullOrEmpty(shopInfo.PaltformName))
                {
                    orderSource = "线上";
                }
                else
                {
                    orderSource = shopInfo.PaltformName;
                }

                DataRow row = table.NewRow();
                row["Check"] = false;
                // A null ID is stored as an empty string rather than DBNull.
                row["Id"] = bill.ID == null ? "" : bill.ID;
                row["店铺名称"] = shopName;
                row["订单号"] = bill.TID;
                row["订单类型"] = bill.ORDERTYPE;
                // The goods text for the row comes from the bill's own formatting with argument 0.
                row["商品信息"] = bill.PrintGoodsInfos(0);
                row["平台订单状态"] = bill.ORDER_STATUS;
                row["打印状态"] = bill.getPrintStatusName();
                row["运单号"] = bill.BILL_CODE;
                row["大头笔"] = bill.BIGPEN;
                row["买家昵称"] = bill.NICKNAME;
                row["收件人姓名"] = bill.REC_MAN;
                row["收件电话"] = bill.REC_PHONE;
                row["收件省份"] = bill.REC_PROVINCE;
                row["收件城市"] = bill.REC_CITY;
                row["收件区县"] = bill.REC_COUNTY;
                row["收件镇街"] = bill.REC_TOWN;
                row["收件人详细地址"] = bill.REC_ADDRESS;
                row["物流公司"] = bill.EXPRESS_NAME;
                row["面单类型"] = bill.TEMPLATE_TYPE;
                row["代收金额"] = bill.COLLECTION_MONEY;
                row["到付金额"] = bill.TOPAY_MONEY;
                row["下单时间"] = bill.ORDERDATE;
                row["付款时间"] = bill.PAYDATE;
                row["打印时间"] = bill.PRINTDATE;
                // Only one note column exists, so the buyer's message wins and the seller's
                // message is shown only when the buyer's is null or empty.
                if (!string.IsNullOrEmpty(bill.BUYER_MESSAGE))
                {
                    row["买家备注"] = bill.BUYER_MESSAGE;
                }
                else
                {
                    row["买家备注"] = bill.SELLER_MESSAGE;
                }
                row["发件人姓名"] = bill.SEND_MAN;
                row["发件电话"] = bill.getSEND_Phone();
                row["发件省份"] = bill.SEND_PROVINCE;
                row["发件城市"] = bill.SEND_CITY;
                row["发件区县"] = bill.SEND_COUNTY;
                row["发件镇街"] = bill.SEND_TOWN;
                row["发件详细地址"] = bill.SEND_ADDRESS;
                row["订单来源"] = orderSource;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Paints a check box in rectangle r with a short-lived editor, view info and painter, so
        /// nothing is kept between calls.
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            ControlGraphicsInfoArgs args = null;
            RepositoryItemCheckEdit edit = new RepositoryItemCheckEdit();
            CheckEditViewInfo info = edit.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = edit.CreatePainter() as CheckEditPainter;
            if (info != null)
            {
                info.EditValue = Checked;
                info.Bounds = r;
                info.PaintAppearance.ForeColor = Color.Black;
                // The view info has to be calculated for these bounds and graphics before the
                // painter can lay out the box.
                info.CalcViewInfo(g);
                args = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
            }
            painter.Draw(args);
            if (args != null)
            {
                // The GraphicsCache wraps the caller's Graphics only for this drawing and is
                // disposed once painting is done.
                args.Cache.Dispose();
            }
        }

        /// <summary>
        /// Only the Check column's header is replaced; all other headers keep the default drawing.
        /// </summary>
        private void GridViewCustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridView view = sender as GridView;
            if (view != null && e.Column == view.Columns["Check"])
            {
                // Clearing the inner elements and making the text colour transparent leaves just
                // the header background, so the check box is not drawn over the caption.
                e.Info.InnerElements.Clear();
                e.Info.Appearance.ForeColor = Color.Transparent;
                e.Painter.DrawObject(e.Info);
                // The box is ticked when the checked count equals DataRowCount; with zero rows
                // both are 0, so an empty grid shows a ticked header.
                DrawCheckBox(e.Graphics, e.Bounds, GetCheckedCount(gridViewOrder) == gridViewOrder.DataRowCount);
                // Setting Handled stops the grid from drawing the default header over the custom
                // one.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Counts checked rows by visiting row handles 0 to DataRowCount - 1, which are the view's
        /// data rows; the cast needs each Check cell to hold a bool.
        /// </summary>
        public int GetCheckedCount(GridView gridViewBill)
        {
            int count = 0;
            for (int i = 0; i < gridViewBill.DataRowCount; i++)
            {
                if ((bool)gridViewBill.GetRowCellValue(i, gridViewBill.Columns["Check"]))
                {
                    count++;
                }
            }
            return count;
        }
    }
}
