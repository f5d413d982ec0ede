using DRARELOR.KDGJModel.CS.Local.LocalRequestModel;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// One goods line of an order (the "goodInfo" list of DrarelorNewOrderPrintBillEntity): the goodInfo record.
    /// </summary>
    public class DrarelorNewGoodsInfoEntity : goodInfo
    {
        // The names the order-detail control reads (the same fields; EnglishName is the goods id the grid keys rows by).
        [Newtonsoft.Json.JsonIgnore] public string picUrl { get { return PIC_PATH; } set { PIC_PATH = value; } }
        [Newtonsoft.Json.JsonIgnore] public string ImageUrl { get { return PIC_PATH; } set { PIC_PATH = value; } }
        [Newtonsoft.Json.JsonIgnore] public string quantity { get { return NUM; } set { NUM = value; } }
        [Newtonsoft.Json.JsonIgnore] public string price { get { return PRICE; } set { PRICE = value; } }
        [Newtonsoft.Json.JsonIgnore] public string title { get { return TITLE; } set { TITLE = value; } }
        [Newtonsoft.Json.JsonIgnore] public string outerId { get { return SKU_ATTRIBUTE; } set { SKU_ATTRIBUTE = value; } }
        [Newtonsoft.Json.JsonIgnore] public string numIid { get { return NUM_IID; } set { NUM_IID = value; } }
        [Newtonsoft.Json.JsonIgnore] public string EnglishName { get { return NUM_IID; } set { NUM_IID = value; } }
    }
}
