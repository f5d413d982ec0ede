namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 已打印订单(FrmNewAlreadyOrderPrintData)查询时另带的条件
    /// </summary>
    public partial class DrarelorQueryInfo
    {
        /// <summary>
        /// 选中的订单来源(线上订单/线下导入)
        /// </summary>
        public string selectedShopName
        {
            set;
            get;
        }
    }
}
