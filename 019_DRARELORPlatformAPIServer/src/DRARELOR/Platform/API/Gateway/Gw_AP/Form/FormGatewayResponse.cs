/*
 * Maps form-gateway JSON replies onto the shared response base, reading status, statusCode and
 * message for the status fields and result for Data. The generic form also reads data into
 * ResultData as TArrayType. These key names differ from the signed gateway's, which uses errorCode
 * and errorMsg.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;

namespace DRARELOR.Platform.API.Gateway.Gw_AP.Form
{
    public class FormGatewayResponse : AbsApiResponse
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

    public class FormGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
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
