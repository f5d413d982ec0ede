/*
 * Looks up a user by UserCode through basic.user.querybyusercode, typed to BasicBaseUserResponse.
 * UserCode is Required, so null, empty or whitespace-only text fails validation with a fixed
 * message.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据用户编号获取用户信息
    /// </summary>
    public class BasicUserQueryByUserCodeRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.querybyusercode";
        }
        /// <summary>
        /// 查询条件-Code
        /// </summary>
        [Required(ErrorMessage = "用户编号不能为空")]
        public string UserCode { get; set; }
    }
}
