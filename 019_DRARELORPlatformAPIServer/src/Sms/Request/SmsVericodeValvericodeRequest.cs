/*
 * Carries a mobile number, a code and a user Id with no validation attributes, so even Mobile may
 * be null. VeriCode is an int, so 0045 is held as 45.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsVericodeValvericodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.vericode.valvericode";
        }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public int VeriCode { get; set; }
        /// <summary>
        /// 员工编号
        /// </summary>
        public long UserId { get; set; }
    }
}
