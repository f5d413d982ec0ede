/*
 * Maps a warning-bill reply onto JsonGatewayResponse, a different base from the NetGatewayResponse
 * used by the other responses, with a list of WarnBillItem as payload.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Gw_AP.Json;
    using DRARELOR.Platform.API.Utils;

    public class WarnBillResponse : JsonGatewayResponse<List<WarnBillItem>>
    {
        [JsonProperty("result")]
        [JsonIgnore]
        public override List<WarnBillItem> ResultData { get; set; }
    }

    public class WarnBillItem
    {
        public string Id { get; set; }
        public string BillCode { get; set; }
        public short Type { get; set; }
        public string Extend { get; set; }

        /// <summary>
        /// ExpireDate arrives as a millisecond count added to 1970-01-01 08:00, so 86400000 reads
        /// as 1970-01-02 08:00.
        /// </summary>
        [JsonConverter(typeof(TimestampConverter))]
        public DateTime ExpireDate { get; set; }

        public long Offset { get; set; }
    }
}
