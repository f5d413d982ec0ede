/*
 * Request that sends one OpenID to be checked for validity. The OpenID carries no validation
 * attribute.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 验证OpendID有效性
    /// </summary>
    public class UserOpenIdValidateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.openidvalidate";
        }

        public string OpenID { get; set; }
    }
}
