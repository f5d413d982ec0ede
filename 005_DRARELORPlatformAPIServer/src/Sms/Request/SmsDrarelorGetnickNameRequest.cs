/*
 * Looks up a nickname by mobile number. Mobile is the only field, and it must be a non-empty,
 * non-whitespace string.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// sms.drarelor.getnickname
    /// </summary>
    public class SmsDrarelorGetnickNameRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the nickname lookup.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.drarelor.getnickname";
        }
        /// <summary>
        /// （必填)手机号	   
        /// </summary>
        [Required(ErrorMessage = "手机号不能为空")]
        public string Mobile { get; set; }
    }
}
