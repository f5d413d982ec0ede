using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Gateway.Japi
{
    /// <summary>
    ///  JAPI 网关 响应基类
    /// </summary>
    public class JapiGatewayResponse : AbsApiResponse
    {
        public JapiGatewayResponse()
        {

        }

        /// <summary>
        /// 是否执行成功
        /// </summary>
        [JsonProperty("status")]
        public override bool Status { get; set; }

        /// <summary>
        /// 响应代码
        /// </summary>
        [JsonProperty("statusCode")]
        public override string StatusCode { get; set; }

        /// <summary>
        /// 响应消息
        /// </summary>
        [JsonProperty("message")]
        public override string StatusMessage { get; set; }

        /// <summary>
        /// 业务数据
        /// </summary>
        [JsonProperty("result")]
        protected internal override object Data { get; set; }
    }
}
