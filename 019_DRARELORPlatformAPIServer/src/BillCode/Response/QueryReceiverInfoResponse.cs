/*
 * Reply to QueryReceiverInfoRequest that adds the receiver's mobile and name, read from the mobile
 * and name keys, on top of the older gateway's base response.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_Old;

namespace DRARELOR.Platform.API.Server.BillCode.Response
{
    public class QueryReceiverInfoResponse : GwOldGatewayResponse
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        [JsonProperty("mobile")]
        public string Mobile
        {
            get;
            set;
        }

        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty("name")]
        public string Name
        {
            get;
            set;
        }
    }

}
