namespace DRARELOR.KDGJBSModel.CS
{
    /// <summary>
    /// 收退件地址
    /// </summary>
    public class ReqDrarelorShopAddressInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 商家ID
        /// </summary>
        public string ShopId { get; set; }

        /// <summary>
        /// 合作方编码(在调用网站后获取的CpCode)
        /// </summary>
        public string CpCode { get; set; }
    }
}
