/*
 * Looks up a single user by mobile number, returning BasicBaseUserResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据手机号查询用户请求
    /// </summary>
    public class BasicUserQueryMobileRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        /// <summary>
        /// Returns the fixed method name; Mobile has no Required rule, so a null number passes
        /// validation.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.user.querybymobile";
        }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }
    }
}
