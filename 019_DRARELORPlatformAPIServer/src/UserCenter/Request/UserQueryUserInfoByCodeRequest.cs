/*
 * Request that exchanges a Code for single sign-on user info, answered by SSOUserInfoResponse.
 * Code has no validation attribute, so null is sent as is.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 根据Code获取单点登录用户信息
    /// </summary>
    public class UserQueryUserInfoByCodeRequest : AbsNetGatewayRequest<SSOUserInfoResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.queryuserinfobycode";
        }

        /// <summary>
        /// Code密钥
        /// </summary>
        public string Code { get; set; }
    }
}
