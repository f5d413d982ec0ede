namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 通用返回
    /// </summary>
    public class CommonResultModel<T>
    {
        /// <summary>
        /// 数据
        /// </summary>
        public T Data
        {
            // Data is read only as far as Status allows; with Status false it may stay at
            // default(T).
            get;
            set;
        }
        /// <summary>
        /// 返回的状态
        /// </summary>
        public bool Status
        {
            get;
            set;
        }
        /// <summary>
        /// 消息
        /// </summary>
        public string Msg
        {
            get;
            set;
        }
    }
}
