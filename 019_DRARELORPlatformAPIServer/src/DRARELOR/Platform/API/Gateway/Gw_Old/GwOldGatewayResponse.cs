/*
 * Maps older-gateway JSON replies onto the shared response base through status, statusCode,
 * message and result. Unlike the signed, form and JSON generic responses, the generic form here
 * declares no mapping for a data key into ResultData.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DRARELOR.Platform.API.Gateway.Gw_Old
{
    public class GwOldGatewayResponse : AbsApiResponse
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

    public class GwOldGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
    {
        [JsonProperty("status")]
        public override bool Status { get;set; }

        [JsonProperty("statusCode")]
        public override string StatusCode { get; set; }

        [JsonProperty("message")]
        public override string StatusMessage { get; set; }

        [JsonProperty("result")]
        protected internal override object Data { get; set; }
    }

    
}
