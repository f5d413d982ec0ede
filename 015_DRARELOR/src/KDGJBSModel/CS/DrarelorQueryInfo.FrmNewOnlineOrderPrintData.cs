namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 海外购订单打印(FrmNewOnlineOrderPrintData)查询时另带的条件
    /// </summary>
    public partial class DrarelorQueryInfo
    {
        /// <summary>
        /// 排序方式
        /// </summary>
        public string sorttype { get; set; }

        /// <summary>
        /// 排序列
        /// </summary>
        public string sortcolumn { get; set; }

        /// <summary>
        /// 其他条件
        /// </summary>
        public string other { get; set; }
    }
}
