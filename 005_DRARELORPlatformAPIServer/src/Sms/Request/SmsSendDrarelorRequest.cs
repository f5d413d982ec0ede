/*
 * Sends an SMS identified by OpenId. OpenId, Mobiles and Message must each be non-empty, and
 * CustomerName is optional. IsHotline defaults to true and IsConfidential to false, so callers
 * must set those explicitly to change them.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 通过OpenId发送短信
    /// </summary>
    public class SmsSendDrarelorRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for sending by OpenId.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.send.drarelor";
        }
        /// <summary>
        /// OpenId（使用此接口基本公共参数中两个都是必填项, 随便填一个即可）	   
        /// </summary>
        [Required(ErrorMessage = "OpenId不能为空")]
        public string OpenId { get; set; }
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
