/*
 * Looks up a user by NickName through basic.user.querybynickname, typed to BasicBaseUserResponse
 * like the email and code lookups. NickName is Required, so null, empty or whitespace-only text
 * fails with a fixed message.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据用户昵称获取用户信息
    /// </summary>
    public class BasicUserQueryByNickNameRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.querybynickname";
        }
        /// <summary>
        /// 查询条件-NickName
        /// </summary>
        [Required(ErrorMessage = "用户昵称不能为空")]
        public string NickName { get; set; }
    }
}
