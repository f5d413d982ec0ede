namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 单号类型
    /// </summary>
    public enum RegexBill
    {
        /// <summary>
        /// 一段码
        /// </summary>
        SubBillRule = 0,

        /// <summary>
        /// 电子面单和一段码 合并
        /// </summary>
        ElecBagBill = 1,
        /// <summary>
        /// 商品排序
        /// </summary>
        GoodsPay = 2,

        /// <summary>
        /// 自定义
        /// </summary>
        AllBillRule = 3,
        /// <summary>
        /// 袋子单号
        /// </summary>
        BagBill = 4,

        /// <summary>
        /// 电子面单
        /// </summary>
        ElecBill = 5
    }
}
