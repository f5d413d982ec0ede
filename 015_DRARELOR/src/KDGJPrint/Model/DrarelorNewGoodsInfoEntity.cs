using DRARELOR.KDGJModel.CS.Local.LocalRequestModel;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// One goods line of an order (the "goodInfo" list of DrarelorNewOrderPrintBillEntity): the goodInfo record.
    /// </summary>
    public class DrarelorNewGoodsInfoEntity : goodInfo
    {
    }
}
