/*
 * Fetches one user's contact record through basic.usercontact.querybyuserid, typed to
 * BasicBaseUserContactResponse. Id is a plain Int64, so Required cannot fail; Range(1,
 * Int64.MaxValue) is what rejects the default 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据用户ID获取用户联系方式
    /// </summary>
    public class BasicUserContactQueryByUserIdRequest : AbsNetGatewayRequest<BasicBaseUserContactResponse>
    {
        protected override string ApiName()
        {
            return "basic.usercontact.querybyuserid";
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        [Required(ErrorMessage = "用户ID不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "用户ID超出范围")]
        public Int64 Id { get; set; }
    }
}
