/*
 * Carries a user code and a numeric verification code for
 * usercenter.authentication.logonbyverificationcode.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 验证码登陆
    /// </summary>
    public class UserLogOnByVerificationCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.logonbyverificationcode";
        }
        /// <summary>
        /// UserCode's Required check rejects null, empty or blank text. VerificationCode below is a
        /// non-nullable Int64, so its Required check passes for every value, 0 included.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string UserCode { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public Int64 VerificationCode { get; set; }

        public string AppId { get; set; }
    }
}
