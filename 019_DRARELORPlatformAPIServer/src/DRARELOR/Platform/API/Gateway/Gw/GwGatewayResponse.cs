/*
 * Maps the signed gateway's JSON reply onto the shared response base: status, errorCode and
 * errorMsg fill the status properties, and result fills Data. The generic form also reads data
 * into ResultData as TArrayType, so a reply may carry both a result and a data field.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;

namespace DRARELOR.Platform.API.Gateway.Gw
{
    public class GwGatewayResponse : AbsApiResponse
    {
        [JsonProperty("status")]
        public override bool Status { get; set; }

        [JsonProperty("errorCode")]
        public override string StatusCode { get; set; }

        [JsonProperty("errorMsg")]
        public override string StatusMessage { get; set; }

        [JsonProperty("result")]
        protected internal override object Data { get; set; }
    }

    public class GwGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
    {
        [JsonProperty("status")]
        public override bool Status { get;set; }

        [JsonProperty("errorCode")]
        public override string StatusCode { get; set; }

        [JsonProperty("errorMsg")]
        public override string StatusMessage { get; set; }

        [JsonProperty("result")]
        protected internal override object Data { get; set; }

        [JsonProperty("data")]
        public override TArrayType ResultData { get; set; }
    }

    
}
