using System.Collections.Generic;
using System.Data;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.Utilities
{
    public static partial class ExcelHlHepers
    {
        /// <summary>
        /// 导出订单：给了选中的订单就导出它们，否则按查询条件向服务端取(最多 count 条，-1 为一页的默认条数)；
        /// 表存为 Excel(文件名为 kind 加"订单")，返回导出的表
        /// </summary>
        public static DataTable getSelectServiceTable(string kind, DrarelorQueryInfo query, int count, DrarelorShopInfo shop, string orderSource, List<DrarelorNewOrderPrintBillEntity> orders)
        {
            if (orders == null)
            {
                orders = new List<DrarelorNewOrderPrintBillEntity>();
                if (query != null)
                {
                    query.pageNumber = "1";
                    if (count > 0)
                    {
                        query.pageSize = count.ToString();
                    }
                    var result = YCH.NewOnLineClientHelp.NewOrderQueryInfo(query, shop, orderSource);
                    if (result != null && result.data != null)
                    {
                        orders = result.data;
                    }
                }
            }
            DataTable dt = new DataTable(kind);
            string[] columns = { "订单号", "店铺", "运单号", "大头笔", "订单类型", "打印状态", "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县", "收件人详细地址",
                "发件人姓名", "发件电话", "发件省份", "发件城市", "发件区县", "发件详细地址", "商品信息", "代收金额", "到付金额", "买家备注", "下单时间", "打印时间" };
            foreach (string column in columns)
            {
                dt.Columns.Add(column);
            }
            string shopName = shop == null ? "" : shop.ShopName;
            foreach (DrarelorNewOrderPrintBillEntity o in orders)
            {
                dt.Rows.Add(o.TID, shopName, o.BILL_CODE, o.BIGPEN, o.getOrderType(), o.getPrintStatusName(), o.REC_MAN, o.getRec_Phone(), o.REC_PROVINCE, o.REC_CITY, o.REC_COUNTY, o.REC_ADDRESS,
                    o.SEND_MAN, o.getSEND_Phone(), o.SEND_PROVINCE, o.SEND_CITY, o.SEND_COUNTY, o.SEND_ADDRESS, o.GoodInfo == null ? "" : o.PrintGoodsInfos(0), o.COLLECTION_MONEY, o.TOPAY_MONEY, o.BUYER_MESSAGE, o.ORDERDATE, o.PRINTDATE);
            }
            ExcelHelper.ExportExcelFromDataTable(dt, kind + "订单");
            return dt;
        }
    }
}
