/*
 * Has the same shape and reply type as BasicAuthQueryByUserOpenIdRequest and differs only in the
 * operation name it returns. OpenId has no validation and may be null.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// PDA根据调用app的openID、userid去获取用户信息
    /// </summary>
    public class BasicAuthQueryByUserPdaOpenIdRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authentication.querybypdaopenid";
        }

        /// <summary>
        /// 调用app openid
        /// </summary>
        public string OpenId { get; set; }
    }
}
