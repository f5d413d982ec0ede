/*
 * Reply to CainiaoGetSendRequest that adds the receiver's mobile and name, bound to the camel-case
 * keys recMobile and recName, on top of the Japi gateway's base response.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Japi;

namespace DRARELOR.Platform.API.Server.Cainiao.Response
{
    public class CainiaoGetSendResponse : JapiGatewayResponse
    {
        /// <summary>
        /// 收件人手机号
        /// </summary>
        [JsonProperty("recMobile")]
        public string RecMobile
        {
            get;
            set;
        }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [JsonProperty("recName")]
        public string RecName
        {
            get;
            set;
        }
    }

}
