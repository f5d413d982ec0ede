/*
 * Request to reset the password of one user by ID, answered by a plain NetGatewayResponse. UserID
 * must lie in 1..long.MaxValue, so 0 fails. Password carries no length or presence check.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 根据用户ID重置密码
    /// </summary>
    public class UserResetPwdByUserIdRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.resetpwdbyuserid";
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空"), Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserID { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
    }
}
