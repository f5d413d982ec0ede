namespace DRARELOR.KDGJBSModel.CS.TBOrder
{
    /// <summary>
    /// 收退件地址
    /// </summary>
    public class TBAdressInfo:DRARELOR.KDGJBSModel.CS.Search.TBOrder.TBSerachBase
    {
    }
}
