namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    /// <summary>
    /// 单点登录用户信息
    /// </summary>
    public class SSOUserInfoItem
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public long? CompanyID { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
    }
}
