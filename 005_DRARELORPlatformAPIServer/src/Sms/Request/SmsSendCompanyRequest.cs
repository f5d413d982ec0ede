/*
 * Sends an SMS on behalf of a site. SiteCode, Mobiles and Message are required, non-empty strings.
 * IsHotline starts as true and IsConfidential as false. CustomerName is optional.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 按网点发送
    /// </summary>
    public class SmsSendCompanyRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for sending by site. It differs from the user and OpenId
        /// variants only in this name and the identifying field.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.send.company";
        }
        /// <summary>
        /// 网点编号	   
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string SiteCode { get; set; }
        /// <summary>
        /// 手机号	   
        /// </summary>
        [Required(ErrorMessage = "手机号不能为空")]
        public string Mobiles { get; set; }
        /// <summary>
        /// 短信内容	   
        /// </summary>
        [Required(ErrorMessage = "短信内容不能为空")]
        public string Message { get; set; }
        /// <summary>
        /// 是否隐私 	   
        /// </summary>
        public bool IsConfidential { get; set; }
        /// <summary>
        /// 客户名称	   
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// 是否热线	   
        /// </summary>
        public bool IsHotline { get; set; } = true;
    }
}
