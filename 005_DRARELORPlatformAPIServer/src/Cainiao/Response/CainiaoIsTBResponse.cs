/*
 * Exposes the boolean result of a Java gateway reply, mapped from the JSON name result.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Java;

namespace DRARELOR.Platform.API.Server.Cainiao.Response
{
    public class CainiaoIsTBResponse : JavaGatewayResponse
    {
        [JsonProperty("result")]
        public bool Result { get; set; }
    }
}
