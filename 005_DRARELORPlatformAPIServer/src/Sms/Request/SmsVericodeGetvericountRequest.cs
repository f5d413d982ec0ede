/*
 * Requests the verification-code count for a mobile number, which must be a non-empty string.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// sms.vericode.getvericount
    /// </summary>
    public class SmsVericodeGetvericountRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the verification count query.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.vericode.getvericount";
        }
        /// <summary>
        /// （必填)手机号	   
        /// </summary>
        [Required(ErrorMessage = "手机号不能为空")]
        public string Mobile { get; set; }
    }
}
