/*
 * Carries only an OpenID for the usercenter.authentication.getauthorizationcode call; no attribute
 * marks it Required, so attribute checks do not reject a null OpenID.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 获取授权码
    /// </summary>
    public class UserGetAuthorizationCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.getauthorizationcode";
        }

        public string OpenID { get; set; }
    }
}
