/*
 * Sends a mobile number, plus an unannotated user code and name, under the API name
 * sms.drarelor.restpwdbymobile.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 手机验证码重置密码请求
    /// </summary>
    public class SmsDrarelorRestPwdByMobileRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        public string UserCode { get; set; }
        public string UserName { get; set; }
        protected override string ApiName()
        {
            return "sms.drarelor.restpwdbymobile";
        }

        /// <summary>
        /// DataAnnotations validation of this request fails with the given message when Mobile is
        /// null, empty or whitespace.
        /// </summary>
        [Required(ErrorMessage = "手机号不能为空")]
        public string Mobile { get; set; }
   
     
    }
}
