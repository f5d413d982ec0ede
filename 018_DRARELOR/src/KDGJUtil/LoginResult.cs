namespace DRARELOR.KDGJUtil
{
    /// <summary>
    /// 登录认证Result
    /// </summary>
    public class LoginResult
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 返回结果
        /// 0000000-登录成功
        /// 0000003-用户不存在
        /// 0000007-权限审核未通过
        /// </summary>
        public string Status { get; set; }
    }
}
