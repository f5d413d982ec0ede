/*
 * Builds a form-gateway request for the API named findAllAreaAndExpandByGmtModified, asking for
 * areas modified in a time window and receiving them as a paged list of AreaItem.
 */
using System;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Serializer;
using DRARELOR.Platform.API.Utils;
using DRARELOR.Platform.API.Serializer.Gw_Ap.Form;
using DRARELOR.Platform.API.Server.Area.Response;

namespace DRARELOR.Platform.API.Server.Area.Request
{
    public class FindAllAreaByGmtModifiedRequest : AbsFormGatewayRequest<FindAllAreaByGmtModifiedResponse>
    {
        protected override string ApiName() { return "findAllAreaAndExpandByGmtModified"; }
        /// <summary>
        /// Both bounds are nullable and are written through IsoDateTimeFormatConverter, which sets
        /// their text form.
        /// </summary>
        [JsonProperty("startTime")]
        [JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public DateTime? StartTime { get; set; }

        [JsonProperty("endTime")]
        [JsonConverter(typeof(IsoDateTimeFormatConverter))]
        public DateTime? EndTime { get; set; }

        [JsonProperty("pageIndex")]
        public int? PageIndex { get; set; }

        [JsonProperty("pageSize")]
        public int? PageSize { get; set; }
    }
}
