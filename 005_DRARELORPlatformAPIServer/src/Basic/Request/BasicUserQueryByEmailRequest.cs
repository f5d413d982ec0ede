/*
 * Looks up a user by Email through basic.user.querybyemail, typed to BasicBaseUserResponse. Email
 * carries no validation attribute, so null or empty text is not rejected.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据用户Email获取用户信息
    /// </summary>
    public class BasicUserQueryByEmailRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.querybyemail";
        }
        /// <summary>
        /// 查询条件-Email
        /// </summary>
        public string Email { get; set; }
    }
}
