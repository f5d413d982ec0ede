/*
 * Request model for the findIntercept call. It is sent through the JSON gateway base request, and
 * the reply deserializes as FindInterceptResponse.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;
using DRARELOR.Platform.API.Server.Sync.Response;

namespace DRARELOR.Platform.API.Server.Sync.Request
{
    public class FindInterceptRequest : AbsJsonGatewayRequest<FindInterceptResponse>
    {
        /// <summary>
        /// The inner request object is serialized under the JSON key "req".
        /// </summary>
        [JsonProperty(PropertyName = "req")]
        public FindInterceptInnerRequest Request { get; set; }

        protected override string ApiName()
        {
            return "findIntercept";
        }
    }
}
