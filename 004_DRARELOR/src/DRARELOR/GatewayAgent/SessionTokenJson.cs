namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 会话令牌信息
    /// </summary>
    public class SessionTokenJson
    {
        /// <summary>
        /// 返回状态
        /// </summary>
        public string Status
        {
            // Plain getter and setter with no checks; any status text or null is kept as received.
            get;
            set;
        }
        /// <summary>
        /// 会话令牌
        /// </summary>
        public string Token
        {
            get;
            set;
        }
    }
}
