/*
 * Carries PassWord, UserIds as one string, a single numeric UserId and a real name. No field has a
 * validation attribute, so any combination passes, even one left wholly empty.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsDrarelorRestPwdByUseridRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.drarelor.restpwdbyuserid";
        }

        public string PassWord { get; set; }
        public string UserIds { get; set; }
        public long UserId { get; set; }
        public string UserRealName { get; set; }
    }
}
