/*
 * Request for sms.mobile.exists with a single Required Mobile. The result comes back as a plain
 * NetGatewayResponse with no typed payload.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsMobileExistsRequest:AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.mobile.exists";
        }
        /// <summary>
        /// 手机号
        /// </summary>
        [Required(ErrorMessage = "手机号Mobile不能为空")]
        public string Mobile { get; set; }
    }
}
