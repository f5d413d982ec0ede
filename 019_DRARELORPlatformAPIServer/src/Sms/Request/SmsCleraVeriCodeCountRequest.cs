/*
 * Request for sms.vericode.clearvericount, which names the verification-code counter to clear by
 * Mobile and AppId. Both are Required, so validation fails if either is null, empty or whitespace.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 清除手机号已发送验证码次数
    /// </summary>
    public class SmsCleraVeriCodeCountRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "sms.vericode.clearvericount";
        }
        /// <summary>
        /// 手机号
        /// </summary>
        [Required(ErrorMessage = "手机号Mobile不能为空")]
        public string Mobile { get; set; }
        /// <summary>
        /// 系统编号
        /// </summary>
        [Required(ErrorMessage = "系统编号不能为空.")]
        public string AppId { get; set; }
    }
}
