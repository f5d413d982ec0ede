/*
 * Sends an array of user ids to basic.user.querybyuserids, typed to BasicBaseUsersResponse.
 * Required rejects only a null array. An empty array, or one holding zeros, passes, since no Range
 * applies to the elements.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
 
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据用户ID集合获取用户个人信息
    /// </summary>
    public class BasicUserQueryByUserIdsRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.querybyuserids";
        }
        /// <summary>
        /// 查询条件-用户ID集合
        /// </summary>
        [Required(ErrorMessage = "用户编号不能为空")]
        public Int64[] Userids { get; set; }
    }
}
