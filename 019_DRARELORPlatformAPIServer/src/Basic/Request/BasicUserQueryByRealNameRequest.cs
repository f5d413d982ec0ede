/*
 * Looks up users by real name and returns BasicBaseUsersResponse, the list-shaped type rather than
 * the single-user type used by the nickname and code lookups. Required rejects null, empty or
 * whitespace-only names.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 用户姓名查询用户
    /// </summary>
	public class BasicUserQueryByRealNameRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybyrealname";
		}

		#region 参数

		/// <summary>
		/// 用户姓名
		/// </summary>
		[Required(ErrorMessage = "用户姓名不能为空")]
		public string RealName { get; set; }
		
		#endregion
	}
}
