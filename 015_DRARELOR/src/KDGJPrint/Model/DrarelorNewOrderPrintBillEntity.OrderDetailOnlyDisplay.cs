using System.Linq;
using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 订单详情(OrderDetailOnlyDisplay)读取订单时用的名称：同一字段的另一种写法(散客与订单类型同为 ORDERTYPE，"2" 为散客)。
    /// </summary>
    public partial class DrarelorNewOrderPrintBillEntity
    {
        [JsonIgnore] public string BillCode { get { return BILL_CODE; } set { BILL_CODE = value; } }
        [JsonIgnore] public string OrderNumber { get { return TID; } set { TID = value; } }
        [JsonIgnore] public string SendMan { get { return SEND_MAN; } set { SEND_MAN = value; } }
        [JsonIgnore] public string SendPhone { get { return SEND_PHONE; } set { SEND_PHONE = value; } }
        [JsonIgnore] public string SendMobile { get { return SEND_MOBILE; } set { SEND_MOBILE = value; } }
        [JsonIgnore] public string SendProvince { get { return SEND_PROVINCE; } set { SEND_PROVINCE = value; } }
        [JsonIgnore] public string SendCity { get { return SEND_CITY; } set { SEND_CITY = value; } }
        [JsonIgnore] public string SendCounty { get { return SEND_COUNTY; } set { SEND_COUNTY = value; } }
        [JsonIgnore] public string SendAddress { get { return SEND_ADDRESS; } set { SEND_ADDRESS = value; } }
        [JsonIgnore] public string SendCompany { get { return SEND_COMPANY; } set { SEND_COMPANY = value; } }
        [JsonIgnore] public string SendPostcode { get { return SEND_ZIP; } set { SEND_ZIP = value; } }
        [JsonIgnore] public string SellerRemark { get { return SELLER_MESSAGE; } set { SELLER_MESSAGE = value; } }
        [JsonIgnore] public string BuyerRemark { get { return BUYER_MESSAGE; } set { BUYER_MESSAGE = value; } }
        [JsonIgnore] public string ReceiveMan { get { return REC_MAN; } set { REC_MAN = value; } }
        [JsonIgnore] public string ReceivePhone { get { return REC_PHONE; } set { REC_PHONE = value; } }
        [JsonIgnore] public string ReceiveMobile { get { return REC_MOBILE; } set { REC_MOBILE = value; } }
        [JsonIgnore] public string ReceiveProvince { get { return REC_PROVINCE; } set { REC_PROVINCE = value; } }
        [JsonIgnore] public string ReceiveCity { get { return REC_CITY; } set { REC_CITY = value; } }
        [JsonIgnore] public string ReceiveCounty { get { return REC_COUNTY; } set { REC_COUNTY = value; } }
        [JsonIgnore] public string ReceiveAddress { get { return REC_ADDRESS; } set { REC_ADDRESS = value; } }
        [JsonIgnore] public string ReceiveCompany { get { return REC_COMPANY; } set { REC_COMPANY = value; } }
        [JsonIgnore] public string ReceivePostcode { get { return REC_ZIP; } set { REC_ZIP = value; } }
        [JsonIgnore] public string Payment { get { return PAYMENT; } set { PAYMENT = value; } }
        [JsonIgnore] public string BigPen { get { return BIGPEN; } set { BIGPEN = value; } }
        [JsonIgnore] public string CreateOn { get { return CREATE_DATE; } set { CREATE_DATE = value; } }
        [JsonIgnore] public string ModifiedOn { get { return MODIFY_DATE; } set { MODIFY_DATE = value; } }
        [JsonIgnore] public string ToPayMoney { get { return TOPAY_MONEY; } set { TOPAY_MONEY = value; } }
        [JsonIgnore] public string CollectMoney { get { return COLLECTION_MONEY; } set { COLLECTION_MONEY = value; } }
        [JsonIgnore] public string OrderType { get { return ORDERTYPE; } set { ORDERTYPE = value; } }
        [JsonIgnore] public string CustomerType { get { return ORDERTYPE; } set { ORDERTYPE = value; } }
        [JsonIgnore] public string PRINTSTATUS { get { return PRINT_STATUS; } set { PRINT_STATUS = value; } }

        /// <summary>商品名称：各商品标题</summary>
        [JsonIgnore] public string GoodsName { get { return GoodInfo == null ? "" : string.Join(",", GoodInfo.Select(g => g.TITLE)); } }

        /// <summary>件数：各商品数量之和</summary>
        [JsonIgnore] public string TotalNumber { get { return GoodInfo == null ? "" : GoodInfo.Sum(g => int.TryParse(g.NUM, out int n) ? n : 0).ToString(); } }

        /// <summary>重量(订单里没有重量，录入时填)</summary>
        [JsonIgnore] public string Weight { get; set; }
    }
}
