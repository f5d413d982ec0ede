/*
 * Request for sms.query.getbyaccountcode taking one Required AccountCode string. A null, empty or
 * whitespace code fails DataAnnotations validation.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsQueryByAccountCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.query.getbyaccountcode";
        }

        /// <summary>
        /// 业务员编号
        /// </summary>
        [Required(ErrorMessage = "业务员编号不能为空")]
        public string AccountCode { get; set; }
    }
}
