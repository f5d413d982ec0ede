namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 店铺发货请求
    /// </summary>
    public class DrarelorShopSendReq
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 平台ID
        /// </summary>
        public string PlatformId { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        /// 平台快递编号
        /// </summary>
        public string PlatformExpressNo { get; set; }

        /// <summary>
        /// 平台快递名称
        /// </summary>
        public string PlatformExpressName { get; set; }

        /// <summary>
        /// 商户号
        /// </summary>
        public string ShopId { get; set; }

        /// <summary>
        /// 特殊的标识
        /// </summary>
        public string Extension { get; set; }
    }
}
