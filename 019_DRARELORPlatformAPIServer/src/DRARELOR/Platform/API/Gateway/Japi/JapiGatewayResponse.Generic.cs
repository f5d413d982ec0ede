/*
 * Maps JSON replies from this gateway onto the generic response base through status, statusCode,
 * message and result. Like the older gateway's generic response, it maps no data key.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;

namespace DRARELOR.Platform.API.Gateway.Japi
{
    public class JapiGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
    {
        [JsonProperty("status")]
        public override bool Status { get; set; }

        [JsonProperty("statusCode")]
        public override string StatusCode { get; set; }

        [JsonProperty("message")]
        public override string StatusMessage { get; set; }

        [JsonProperty("result")]
        protected internal override object Data { get; set; }
    }
}
