/*
 * Parameterless request for sms.query.template whose reply wraps a single SmsTemplateItem rather
 * than an array.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsQueryTemplateRequest : AbsNetGatewayRequest<SmsTemplateResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.template";
        }
    }
}
