using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 订单详情(OrderDetail)保存前检查订单时用的名称：同一字段的另一种写法(订单类型 0-4 即 ORDERTYPE)。
    /// </summary>
    public partial class DrarelorNewOrderPrintBillEntity
    {
        [JsonIgnore] public string PrintStatus { get { return PRINT_STATUS; } set { PRINT_STATUS = value; } }
        [JsonIgnore] public string OrderSource { get { return ORDERSOURCE; } set { ORDERSOURCE = value; } }
        [JsonIgnore] public string EncryptionInfo { get { return ORDERTYPE; } set { ORDERTYPE = value; } }
    }
}
