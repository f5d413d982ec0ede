namespace DRARELOR.KDGJModel.CS.Search
{
    /// <summary>
    /// 登录返回实体
    /// </summary>
    public class StoreInfoResultModel
    {
        /// <summary>
        /// 店铺id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 店铺名称
        /// </summary>
        public string StoreName { get; set; }

        /// <summary>
        /// 平台编号
        /// </summary>
        public string PlatformNo { get; set; }

        /// <summary>
        /// 平台名称
        /// </summary>
        public string PlatformName { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }
    }
}
