/*
 * Looks up users by login name, returning BasicBaseUsersResponse, the same response type as the
 * company-scoped lookup.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据登录名查询用户
    /// </summary>
    public class BasicUserQueryUserNameRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
    {
        /// <summary>
        /// Returns the fixed method name; UserName is required, so null or empty fails.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.user.querybyusername";
        }
        /// <summary>
        /// 用户名，登录名
        /// </summary>
        [Required(ErrorMessage = "用户名，登录名不能为空")]
        public string UserName { get; set; }
    }
}
