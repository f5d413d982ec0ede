using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 海外购订单普通面单打印(FrmNewPrintDataPTMD)用的名称：同一字段的另一种写法；是否用店铺发货地址(UseShopAddress "1")另有一项
    /// </summary>
    public partial class DrarelorNewOrderPrintBillEntity
    {
        [JsonIgnore] public string Id { get { return ID; } set { ID = value; } }
        [JsonIgnore] public string OrderNo { get { return TID; } set { TID = value; } }
        [JsonIgnore] public string RecordNo { get { return TID; } set { TID = value; } }
        [JsonIgnore] public string OrderState { get { return PRINT_STATUS; } set { PRINT_STATUS = value; } }
        [JsonIgnore] public string ExpressName { get { return EXPRESS_NAME; } set { EXPRESS_NAME = value; } }
        [JsonIgnore] public string ExpressRegex { get { return EXPRESS_NO; } set { EXPRESS_NO = value; } }
        [JsonIgnore] public string TemplateUse { get { return TEMPLATE_TYPE; } set { TEMPLATE_TYPE = value; } }
        [JsonIgnore] public string SendDate { get { return SEND_DATE; } set { SEND_DATE = value; } }
        [JsonIgnore] public string Remark { get { return REMARK; } set { REMARK = value; } }

        /// <summary>
        /// 是否用店铺的发货地址："1" 时打印用所选发货人
        /// </summary>
        [JsonProperty(PropertyName = "useShopAddress")]
        public string UseShopAddress { get; set; }
    }
}
