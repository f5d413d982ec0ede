/*
 * Resets a password by mobile number. Mobile must be non-empty, while UserCode and NickName are
 * optional.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 通过手机号重置密码
    /// </summary>
    public class UserResetPwdByMobileRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the reset by mobile.
        /// </summary>
        protected override string ApiName()
        {
            // Password is checked only by StringLength. That check treats null as valid, so a null
            // Password passes. "12345" fails with "Password长度不能低于6位", and "123456" passes.
            return "usercenter.authentication.resetpwdbymobile";
        }
        
        /// <summary>
        /// （非必填）工号
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// （非必填）花名
        /// </summary>
        public string NickName { get; set; }
        /// <summary>
        /// 【手机号】
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Mobile { get; set; }
        /// <summary>
        /// 重置密码
        /// </summary>
        [StringLength(int.MaxValue, MinimumLength = 6, ErrorMessage = "{0}长度不能低于6位")]
        public string Password { get; set; }
    }
}
