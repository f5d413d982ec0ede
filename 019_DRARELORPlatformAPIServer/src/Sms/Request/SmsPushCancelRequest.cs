/*
 * Request for sms.push.cancel. Mobiles is one Required string, passed as set with no splitting
 * here.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    public class SmsPushCancelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.push.cancel";
        }

        /// <summary>
        /// 手机号
        /// </summary>
        [Required(ErrorMessage = "手机号Mobiles不能为空")]
        public string Mobiles { get; set; }
    }
}
