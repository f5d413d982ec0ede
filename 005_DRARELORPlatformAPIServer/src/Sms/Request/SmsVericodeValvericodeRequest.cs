/*
 * Validates a verification code for a mobile number and user. No field carries a validation
 * attribute, so unset values go out as null or 0.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// sms.vericode.valvericode
    /// </summary>
    public class SmsVericodeValvericodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for checking a verification code.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.vericode.valvericode";
        }
        /// <summary>
        /// （必填)手机号	   
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// （可选)验证码 MPKEY系统随机分配消息码值	   
        /// </summary>
        public int VeriCode { get; set; }
        /// <summary>
        /// （可选)验证码对应的用户ID，	   
        /// </summary>
        public long UserId { get; set; }
    }
}
