/*
 * Looks up one user by ID, returned as BasicBaseUserResponse. UserId is a plain long, so an unset
 * value of 0 passes Required and is rejected by Range, whose lower bound is 1.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{

    /// <summary>
    /// 用户ID查询用户
    /// </summary>
	public class BasicUserQueryByUserIdRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybyuserid";
		}

		#region 参数

		/// <summary>
		/// 用户ID
		/// </summary>
		[Required(ErrorMessage = "用户ID不能为空")]
		[Range(1, long.MaxValue, ErrorMessage = "用户ID超出范围")]
		public long UserId { get; set; }
		
		#endregion
	}
}
