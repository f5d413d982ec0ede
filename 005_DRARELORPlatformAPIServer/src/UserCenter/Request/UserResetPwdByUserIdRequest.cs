/*
 * Resets a password for a numeric user id.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 重置密码
    /// </summary>
    public class UserResetPwdByUserIdRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the reset by user id.
        /// </summary>
        protected override string ApiName()
        {
            // UserID must be at least 1, so an unset 0 fails. Password carries no length or
            // required check.
            return "usercenter.authentication.resetpwdbyuserid";
        }
        /// <summary>
        /// 【用户编号】
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserID { get; set; }

        /// <summary>
        /// 重置密码
        /// </summary>
        public string Password { get; set; }
    }
}
