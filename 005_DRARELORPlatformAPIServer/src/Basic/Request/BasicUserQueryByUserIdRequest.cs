/*
 * Looks up one user by id through basic.user.querybyuserid, typed to BasicBaseUserResponse. UserId
 * is a non-nullable long, so Required cannot fail; Range(1, Int64.MaxValue) rejects the default 0
 * and any negative id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
 
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据User ID 获取用户个人信息
    /// </summary>
    public class BasicUserQueryByUserIdRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.querybyuserid";
        }
        /// <summary>
        /// 用户ID
        /// </summary>
         [Required(ErrorMessage = "用户ID不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "用户ID超出范围")]
        public long UserId { get; set; }
    }

}
