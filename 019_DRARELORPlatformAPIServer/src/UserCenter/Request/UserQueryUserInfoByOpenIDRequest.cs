/*
 * Request that fetches single sign-on user info by OpenID, answered by SSOUserInfoResponse. OpenID
 * has no validation attribute, so null is sent as is.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 根据OpenID获取单点登录用户信息
    /// </summary>
    public class UserQueryUserInfoByOpenIDRequest : AbsNetGatewayRequest<SSOUserInfoResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.queryuserinfobyopenid";
        }

        /// <summary>
        /// OpenID
        /// </summary>
        public string OpenID { get; set; }
    }
}
