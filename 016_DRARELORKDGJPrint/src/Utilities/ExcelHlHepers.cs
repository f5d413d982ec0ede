using System.Collections.Generic;
using System.Data;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// Excel 导出数据
    /// </summary>
    public static partial class ExcelHlHepers
    {
        /// <summary>
        /// 把选中的订单转成导出表(列与按模板导出相同，店铺为 Surplus1 中的店铺名)
        /// </summary>
        public static DataTable Impotent(List<DrarelorPrintBillEntity> bills)
        {
            DataTable dt = new DataTable();
            string[] columns = { "订单号", "店铺", "订单类型", "到付款", "代收货款", "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县", "收件人详细地址", "收件人单位", "收件邮编",
                "发件人姓名", "发件电话", "发件省份", "发件城市", "发件区县", "发件详细地址", "发件单位", "发件邮编", "品名", "数量", "备注", "创建时间", "创建人" };
            foreach (string column in columns)
            {
                dt.Columns.Add(column);
            }
            foreach (DrarelorPrintBillEntity b in bills)
            {
                dt.Rows.Add(b.OrderNumber, b.Surplus1, b.Surplus4, b.TOPAYMENT, b.GOODS_PAYMENT, b.ReceiveMan, b.ReceivePhone, b.ReceiveProvince, b.ReceiveCity, b.ReceiveCounty, b.ReceiveAddress, b.ReceiveCompany, b.ReceivePostcode,
                    b.SendMan, b.SendPhone, b.SendProvince, b.SendCity, b.SendCounty, b.SendAddress, b.SendCompany, b.SendPostcode, b.GoodsName, b.TotalNumber, b.Remark, b.CreateOn, b.CreateUserName);
            }
            return dt;
        }
    }
}
