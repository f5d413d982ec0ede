namespace DRARELOR.KDGJBSModel.CS.TBOrder
{
    /// <summary>
    /// 查询电子面单剩余量
    /// </summary>
    public class TBElecBillCount
    {
        /// <summary>
        /// 商户ID
        /// </summary>
        public string StoreId { get; set; }
        /// <summary>
        /// 网点编号
        /// </summary>
        public string BranchCode { get; set; }
    }
}
