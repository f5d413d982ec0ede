namespace DRARELOR.Platform.API.Server.User.Response
{
    /// <summary>
    /// 用户自动匹配结果
    /// </summary>
    public class UserAutoResponseItem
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
        /// 姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
    }
}
