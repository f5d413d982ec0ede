/*
 * Carries a required mobile number plus a code, a message and a platform account. VeriCode is an
 * int, so a code with leading zeros such as 0123 travels as 123.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsVericodeSendvericodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.vericode.sendvericode";
        }

        /// <summary>
        /// 手机号
        /// </summary>
        [Required(ErrorMessage = "手机号不能为空")]
        public string Mobile { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public int VeriCode { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 平台帐号
        /// </summary>
        public string UserCode { get; set; }
    }
}
