namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 订单补打(FrmNewAgainOrderPrintData)查询时另带的条件
    /// </summary>
    public partial class DrarelorQueryInfo
    {
        /// <summary>
        /// 是否按下单时间倒序  1：倒序  0：正序
        /// </summary>
        public string Isdesc { get; set; }

        /// <summary>
        /// 查询的用户
        /// </summary>
        public string UserId { get; set; }
    }
}
