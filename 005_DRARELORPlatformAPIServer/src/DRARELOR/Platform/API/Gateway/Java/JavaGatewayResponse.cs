/*
 * Maps the Java gateway's JSON reply (status, statusCode, message, result) onto the common
 * response properties, in a plain and a generic form.
 */
using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Gateway.Java
{
    public class JavaGatewayResponse : AbsApiResponse
    {
        [JsonProperty("status")]
        public override bool Status { get; set; }

        [JsonProperty("statusCode")]
        public override string StatusCode { get; set; }

        [JsonProperty("message")]
        public override string StatusMessage { get; set; }

        /// <summary>
        /// Typed as object, so Json.NET leaves a nested object or array here as a JToken.
        /// </summary>
        [JsonProperty("result")]
        public override object Data { get; set; }
    }

    /// <summary>
    /// Same field mapping; the type argument is only handed on to the base class.
    /// </summary>
    public class JavaGatewayResponse<TArrayType> : AbsApiResponse<TArrayType>
    {
        [JsonProperty("status")]
        public override bool Status { get; set; }

        [JsonProperty("statusCode")]
        public override string StatusCode { get; set; }

        [JsonProperty("message")]
        public override string StatusMessage { get; set; }

        [JsonProperty("result")]
        public override object Data { get; set; }
    }
}
