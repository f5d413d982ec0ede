/*
 * Request for sms.account.remainingcredit keyed by a single UserCode. Unlike
 * SmsAccountRemainigRequest, it takes one code rather than a list and gets a plain
 * NetGatewayResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsAccountRemainingRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.account.remainingcredit";
        }

        /// <summary>
        /// 业务员编号
        /// </summary>
        [Required(ErrorMessage = "业务员编号UserCode不能为空")]
        public string UserCode { get; set; }
    }
}
