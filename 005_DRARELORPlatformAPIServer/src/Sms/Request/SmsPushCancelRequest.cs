/*
 * Cancels push service for mobile numbers. Mobiles is one required string that can hold several
 * numbers.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 取消推送服务
    /// </summary>
    public class SmsPushCancelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for cancelling push subscriptions.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.push.cancel";
        }

        /// <summary>
        /// 手机号，Mobile，13012345678;13012345679	string	系统必选
        /// </summary>
        [Required(ErrorMessage = "手机号Mobiles不能为空")]
        public string Mobiles { get; set; }
    }
}
