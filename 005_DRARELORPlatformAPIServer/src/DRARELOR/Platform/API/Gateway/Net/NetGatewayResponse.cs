namespace DRARELOR.Platform.API.Gateway.Net
{
    /// <summary>
    /// 响应体
    /// </summary>
    public class NetGatewayResponse : AbsApiResponse
    {
        /// <summary>
        /// 对方返回的数据
        /// </summary>
        public string ResultValue { get; set; }

        /// <summary>
        /// 返回的Text
        /// </summary>
        public string Text { get; set; }
    }
    /// <summary>
    /// 响应体
    /// </summary>
    public class NetGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
    {
        /// <summary>
        /// 对方返回的数据
        /// </summary>
        public string ResultValue { get; set; }
    }

    /// <summary>
    /// 多条结果的响应体
    /// </summary>
    public class NetGatewayResponses<T> : AbsApiResponses<T>
    {

        /// <summary>
        /// 对方返回的数据
        /// </summary>
        public string ResultValue { get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string Text { get; set; }
    }
}
