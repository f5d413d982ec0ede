/*
 * Queries users by RealName through basic.user.querybyrealname.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
 

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Typed to BasicBaseUsersResponse rather than BasicBaseUserResponse; RealName is Required, so
    /// null or blank text fails.
    /// </summary>
    public class BasicUserQueryByRealNameRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.querybyrealname";
        }
        /// <summary>
        /// 查询条件-姓名
        /// </summary>
        [Required(ErrorMessage = "用户姓名不能为空")]
        public string RealName { get; set; }
    }

}
