namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 已打印订单(FrmNewAlreadyOrderPrintData)列表读取的店铺属性
    /// </summary>
    public partial class DrarelorShopInfo
    {
        /// <summary>
        /// 是否线下店铺("True" 为线下；服务端不带时为线上)
        /// </summary>
        public string IsOffline { get; set; }
    }
}
