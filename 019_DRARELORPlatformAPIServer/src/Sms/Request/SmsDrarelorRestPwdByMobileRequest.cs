/*
 * Carries a required mobile number plus an optional platform account code and user name for the
 * restpwdbymobile operation. Only Mobile is validated, so UserCode and UserName may be null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsDrarelorRestPwdByMobileRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.drarelor.restpwdbymobile";
        }

        /// <summary>
        /// 手机号
        /// </summary>
        [Required(ErrorMessage = "手机号不能为空")]
        public string Mobile { get; set; }
        /// <summary>
        /// 平台帐号
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 平台姓名
        /// </summary>
        public string UserName { get; set; }
    }
}
