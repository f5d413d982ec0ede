using System.Collections.Generic;
using System.Data;
using System.IO;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.YCH;

namespace DRARELOR.KDGJPrint.Utilities
{
    public static partial class ExcelHlHepers
    {
        /// <summary>
        /// 导出订单到 Excel(保存在 文档/ZTOKHPrint/日期 下，文件名为标题加时间)：给了订单就导出这些订单，
        /// 否则按查询条件向服务器取出全部 recordCount 条(一页取完)再导出；返回导出的表
        /// </summary>
        public static DataTable getSelectServiceTable(string title, DrarelorQueryInfo queryInfo, int recordCount, DrarelorShopInfo shopInfo, string orderSource, List<DrarelorNewOrderPrintBillEntity> orders)
        {
            if (orders == null)
            {
                queryInfo.pageNumber = "1";
                queryInfo.pageSize = recordCount > 0 ? recordCount.ToString() : queryInfo.pageSize;
                var result = NewOnLineClientHelp.NewOrderQueryInfo(queryInfo, shopInfo, orderSource);
                if (!result.status)
                {
                    throw new System.Exception(result.msg);
                }
                orders = result.data ?? new List<DrarelorNewOrderPrintBillEntity>();
            }
            DataTable dt = new DataTable(title);
            string[] columns = { "订单号", "运单号", "大头笔", "订单类型", "打印状态", "物流公司", "面单类型", "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县", "收件人详细地址",
                "发件人姓名", "发件电话", "发件省份", "发件城市", "发件区县", "发件详细地址", "商品信息", "代收金额", "到付金额", "买家备注", "下单时间", "打印时间" };
            foreach (string column in columns)
            {
                dt.Columns.Add(column);
            }
            foreach (DrarelorNewOrderPrintBillEntity o in orders)
            {
                dt.Rows.Add(o.TID, o.BILL_CODE, o.BIGPEN, o.getOrderType(), o.getPrintStatusName(), o.EXPRESS_NAME, o.TEMPLATE_TYPE, o.REC_MAN, o.getRec_Phone(), o.REC_PROVINCE, o.REC_CITY, o.REC_COUNTY, o.REC_ADDRESS,
                    o.SEND_MAN, o.getSEND_Phone(), o.SEND_PROVINCE, o.SEND_CITY, o.SEND_COUNTY, o.SEND_ADDRESS, o.GoodInfo == null ? "" : o.PrintGoodsInfos(0), o.COLLECTION_MONEY, o.TOPAY_MONEY, o.BUYER_MESSAGE, o.ORDERDATE, o.PRINTDATE);
            }
            Directory.CreateDirectory(Helper.ConfigHelper.SaveFilePath);
            ExcelHelper.ExportExcelFromDataTable(dt, title + System.DateTime.Now.ToString("yyyyMMddHHmmss"), false, Helper.ConfigHelper.SaveFilePath);
            return dt;
        }
    }
}
