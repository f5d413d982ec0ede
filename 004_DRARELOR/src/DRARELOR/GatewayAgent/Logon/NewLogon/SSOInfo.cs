using System;

namespace DRARELOR.GatewayAgent.Logon.NewLogon
{
    /// <summary>
    /// 单点信息
    /// </summary>
    public class SSOInfo
    {
        /// <summary>
        /// 令牌A
        /// </summary>
        public string AccessToken { get; set; }
        /// <summary>
        /// 令牌R
        /// </summary>
        public string RefreshToken { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string OpenID { get; set; }
        /// <summary>
        /// WebApi返回部分得用户信息
        /// </summary>
        public DotNet.Model.UserLogOnResult UserResult { get; set; }
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime { get; set; }
        /// <summary>
        /// 刷新时间
        /// </summary>
        public DateTime RefreshTime { get; set; }
        /// <summary>
        /// 总控反馈消息
        /// </summary>
        public string Msg { get; set; }
    }
}
