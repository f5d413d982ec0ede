/*
 * Maps JSON-gateway replies onto the shared response base. The non-generic form reads status,
 * errorCode, msg and result. The generic form reads status, statusCode, message and result, plus
 * data into ResultData, so the two forms expect different key names for the code and the message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DRARELOR.Platform.API.Gateway.Gw_AP.Json
{
    public class JsonGatewayResponse : AbsApiResponse
    {
        [JsonProperty("status")]
        public override bool Status { get; set; }

        [JsonProperty("errorCode")]
        public override string StatusCode { get; set; }

        [JsonProperty("msg")]
        public override string StatusMessage { get; set; }

        [JsonProperty("result")]
        protected internal override object Data { get; set; }
    }

    public class JsonGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
    {
        [JsonProperty("status")]
        public override bool Status { get;set; }

        [JsonProperty("statusCode")]
        public override string StatusCode { get; set; }

        [JsonProperty("message")]
        public override string StatusMessage { get; set; }

        [JsonProperty("result")]
        protected internal override object Data { get; set; }

        [JsonProperty("data")]
        public override TArrayType ResultData { get; set; }
    }

    
}
