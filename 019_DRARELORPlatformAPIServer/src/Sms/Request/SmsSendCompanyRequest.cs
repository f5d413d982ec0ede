/*
 * Sends a message to the given mobiles on behalf of a site through sms.send.company. SiteCode,
 * Mobiles and Message are all Required, so validation fails on a null, empty or whitespace value
 * of any of them. IsHotline defaults to true and IsConfidential to false. Mobiles is one string
 * and is not split here, and the reply is a plain NetGatewayResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 对网点发送短信
    /// </summary>
    public class SmsSendCompanyRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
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
        /// 是否使用95开头的热线
        /// </summary>
        public bool IsHotline { get; set; } = true;

        /// <summary>
        /// 备案涉密是否需要匹配设备，YES：需要，NO:不需要（默认NO)
        /// </summary>
        public bool IsConfidential { get; set; } = false;

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }
    }
}
