/*
 * Envelope for a balance reply with code, message, status and statusCode strings around a
 * ThrallBalanceData payload. JsonProperty ties each property to its lower-case key, and Status
 * here is text while Data.Status is an int.
 */
using Newtonsoft.Json;

namespace DRARELOR.Scan.Model
{
    public class ThrallBalanceResult
    {
        [JsonProperty("code")]
        public string Code { get; set; }
        [JsonProperty("data")]
        public ThrallBalanceData Data { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("statusCode")]
        public string StatusCode { get; set; }
    }
}
