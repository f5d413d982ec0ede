/*
 * Looks up several users from an array of IDs and returns BasicBaseUsersResponse. Required on an
 * array rejects only null, so an empty array, or one holding 0, still passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 多个用户ID查询用户
    /// </summary>
	public class BasicUserQueryByUserIdsRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybyuserids";
		}

		#region 参数

		/// <summary>
		/// 用户ID集合
		/// </summary>
		[Required(ErrorMessage = "用户编号不能为空")]
		public long[] Userids { get; set; }
		
		#endregion
	}
}
