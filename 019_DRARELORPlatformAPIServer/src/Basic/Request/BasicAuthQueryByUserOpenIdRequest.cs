/*
 * Asks for the user linked to an app OpenId under the usercenter.authentication operation name and
 * replies with BasicBaseUserResponse. OpenId has no attribute, so this class does not reject a
 * null or blank value.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据调用app的openID、userid去获取用户信息
    /// </summary>
    public class BasicAuthQueryByUserOpenIdRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.querybyopenid";
        }

        /// <summary>
        /// 调用app openid
        /// </summary>
        public string OpenId { get; set; }
    }
}
