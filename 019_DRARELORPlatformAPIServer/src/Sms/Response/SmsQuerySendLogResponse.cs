/*
 * Reply type for both send-log queries, holding a list of SmsSendLogItem plus TotalCount.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    public class SmsQuerySendLogResponse : NetGatewayResponse
    {
        /// <summary>
        /// Maps the JSON key sendLogs.
        /// </summary>
        [JsonProperty("sendLogs")]
        public List<SmsSendLogItem> SendLogs { get; set; }

        public int TotalCount { get; set; }
    }
}
