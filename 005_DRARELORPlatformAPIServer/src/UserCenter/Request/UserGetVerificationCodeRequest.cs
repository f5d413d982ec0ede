/*
 * Carries UserCode, Mobile and AppID, all marked Required, for the
 * usercenter.authentication.getverificationcode call.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 用户获取验证码
    /// </summary>
    public class UserGetVerificationCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.getverificationcode";
        }
        /// <summary>
        /// This message and the Mobile one have no {0}, so they do not name the empty field, unlike
        /// the AppID message.
        /// </summary>
        [Required(ErrorMessage = "不能为空")]
        public string UserCode { get; set; }

        [Required(ErrorMessage = "不能为空")]
        public string Mobile { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string AppID { get; set; }
    }
}
