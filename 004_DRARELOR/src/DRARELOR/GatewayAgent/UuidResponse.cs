using Newtonsoft.Json;

namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// UUID响应内容
    /// </summary>
    public class UuidResponse
    {
        /// <summary>
        /// 二维码UUID
        /// </summary>
        [JsonProperty("uuid")]
        public string UUID
        {
            // Binds to the lower-case "uuid" key in the response.
            get;
            set;
        }
    }
}
