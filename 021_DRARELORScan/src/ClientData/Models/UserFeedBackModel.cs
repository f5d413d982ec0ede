namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>
    /// 用户反馈
    /// </summary>
    public class UserFeedBackModel
    {
        /// <summary>
        /// 联系方式
        /// </summary>
        public string contact { get; set; }
        /// <summary>
        /// 问题描述
        /// </summary>
        public string content { get; set; }
    }
}
