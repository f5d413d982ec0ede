using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 已打印订单(FrmNewAlreadyOrderPrintData)列表读取的订单属性
    /// </summary>
    public partial class DrarelorNewOrderPrintBillEntity
    {
        /// <summary>
        /// 是否线下订单的电子面单："0" 为线上订单(订单来源 "1")，其余为线下
        /// </summary>
        [JsonIgnore] public string IsOfflineDz { get { return ORDERSOURCE == "1" ? "0" : "1"; } }
    }
}
