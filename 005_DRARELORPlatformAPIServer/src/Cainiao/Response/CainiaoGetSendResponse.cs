/*
 * Holds the recipient mobile and name from a Java gateway reply, mapped from the camel-case JSON
 * names recMobile and recName.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Java;

namespace DRARELOR.Platform.API.Server.Cainiao.Response
{
    public class CainiaoGetSendResponse : JavaGatewayResponse
    {
        [JsonProperty("recMobile")]
        public string RecMobile { get; set; }

        [JsonProperty("recName")]
        public string RecName { get; set; }
    }
}
