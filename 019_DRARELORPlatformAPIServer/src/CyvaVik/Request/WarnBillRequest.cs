/*
 * Builds a JSON gateway request for warnSearchService. Unlike the other requests here, it derives
 * from AbsJsonGatewayRequest. Newtonsoft JsonProperty attributes fix the lower-camel names of the
 * nested sync object and its siteId, offset and count members.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class WarnBillRequest : AbsJsonGatewayRequest<WarnBillResponse>
    {
        protected override string ApiName()
        {
            return "warnSearchService";
        }

        [JsonProperty("sync")]
        public WarnBillRequestParam Sync { get; set; }
    }

    public class WarnBillRequestParam
    {
        [JsonProperty("siteId")]
        public long SiteId { get; set; }

        [JsonProperty("offset")]
        public long Offset { get; set; }

        [JsonProperty("count")]
        public int Count { get; set; }
    }
}
