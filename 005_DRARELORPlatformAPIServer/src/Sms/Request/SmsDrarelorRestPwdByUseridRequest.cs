/*
 * Carries a password and user identifiers under the API name sms.drarelor.restpwdbyuserid; no
 * property has a validation attribute.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 后台修改密码请求实体
    /// </summary>
    public class SmsDrarelorRestPwdByUseridRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        public string PassWord { get; set; }
        /// <summary>
        /// UserIds is a string while UserId is a long that defaults to 0.
        /// </summary>
        public string UserIds { get; set; }
        public long UserId { get; set; }
        public string UserRealName { get; set; }


        protected override string ApiName()
        {
            return "sms.drarelor.restpwdbyuserid";
        }
        
    }
}
