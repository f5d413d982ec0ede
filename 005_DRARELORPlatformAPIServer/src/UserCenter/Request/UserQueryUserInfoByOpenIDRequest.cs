/*
 * Looks up user information by the OpenID returned after login. It returns the same
 * SSOUserInfoResponse type as the lookup by code.
 */
using DRARELOR.Platform.API.Server.UserCenter.Response;
using DRARELOR.Platform.API.Gateway.Net;
namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 根据OpenID查询用户信息
    /// </summary>
    public class UserQueryUserInfoByOpenIDRequest : AbsNetGatewayRequest<SSOUserInfoResponse>
    {
        /// <summary>
        /// Supplies the fixed method name for the lookup by OpenID.
        /// </summary>
        protected override string ApiName()
        {
            return "usercenter.authentication.queryuserinfobyopenid";
        }
        /// <summary>
        /// 验证完登录返回的登录ID
        /// </summary>
        public string OpenID { get; set; }
    }
}
