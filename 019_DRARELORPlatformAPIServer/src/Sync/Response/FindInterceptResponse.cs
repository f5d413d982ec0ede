/*
 * Reply model for findIntercept. The JSON gateway envelope wraps a WayBillResponse whose list
 * holds FindInterceptItem records.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Json;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.Sync.Response
{
    public class FindInterceptResponse: JsonGatewayResponse<WayBillResponse<FindInterceptItem>>
    {
    }

    public class FindInterceptItem
    {
        public int Type { get; set; }
        public int Id { get; set; }

        public string BillCode { get; set; }

        /// <summary>
        /// TimestampConverter parses this value. It is nullable, so an absent value stays null.
        /// </summary>
        [JsonConverter(typeof(TimestampConverter))]
        public System.DateTime? GmtModified { get; set; }
    }
}
