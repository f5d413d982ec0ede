/*
 * Typed response for the send-log query, carrying an SmsQuerySendLogItem payload.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    public class SmsQuerySendLogResponse : NetGatewayResponse<SmsQuerySendLogItem>
    {
    }
}
