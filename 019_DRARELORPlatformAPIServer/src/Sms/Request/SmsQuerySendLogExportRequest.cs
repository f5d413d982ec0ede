/*
 * Request for sms.query.sumsendlog with SystemCode and a date range held as plain strings, so no
 * date format is checked here.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsQuerySendLogExportRequest: AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.sumsendlog";
        }

        public string SystemCode { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
    }
}
