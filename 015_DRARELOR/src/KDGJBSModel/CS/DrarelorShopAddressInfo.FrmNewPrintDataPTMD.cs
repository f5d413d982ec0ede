using Newtonsoft.Json;

namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 海外购订单普通面单打印(FrmNewPrintDataPTMD)读发货人时用的名称：同一字段的另一种写法(没有国家一项)
    /// </summary>
    public partial class DrarelorShopAddressInfo
    {
        [JsonIgnore] public string SendMan { get { return SenderName; } }
        [JsonIgnore] public string SendProvince { get { return SenderProvince; } }
        [JsonIgnore] public string SendCity { get { return SenderCity; } }
        [JsonIgnore] public string SendCounty { get { return SenderCountry; } }
        [JsonIgnore] public string SendAddress { get { return SenderAddr; } }
        [JsonIgnore] public string SendCompany { get { return SenderCompany; } }
        [JsonIgnore] public string senderName { get { return SenderName; } }
        [JsonIgnore] public string address { get { return SenderAddr; } }
        [JsonIgnore] public string senderMobile { get { return SenderMobilePhone; } }
        [JsonIgnore] public string senderTel { get { return SenderPhone; } }
        [JsonIgnore] public string country { get { return null; } }
        [JsonIgnore] public string province { get { return SenderProvince; } }
        [JsonIgnore] public string city { get { return SenderCity; } }
        [JsonIgnore] public string district { get { return SenderCountry; } }
        [JsonIgnore] public string code { get { return SenderZipCode; } }
    }
}
