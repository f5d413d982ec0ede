using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Gateway.Net
{
    /// <summary>
    ///  网关 响应基类
    /// </summary>
    public class NetGatewayResponse : AbsApiResponse
    {
        /// <summary>
        /// 业务数据
        /// </summary>
        [JsonProperty("Data")]
        protected internal override object Data { get; set; }

        /// <summary>
        /// 业务数据
        /// </summary>
        public string ResultValue { get; set; }
    }
    /// <summary>
    ///  网关 响应基类
    /// </summary>
    public class NetGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
    {
        /// <summary>
        /// 业务数据
        /// </summary>
        [JsonProperty("Data")]
        protected internal override object Data { get; set; }

        /// <summary>
        /// 业务数据
        /// </summary>
        public string ResultValue { get; set; }
    }
}
