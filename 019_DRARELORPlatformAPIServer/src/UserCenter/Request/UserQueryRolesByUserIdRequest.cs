/*
 * Request for the roles of one user in an app, answered by UserBaseRoleResponse with an array of
 * UserBaseRoleItem.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据用户获取角色
	/// </summary>
	public class UserQueryRolesByUserIdRequest : AbsNetGatewayRequest<UserBaseRoleResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.queryrolesbyuserid";
		}

		[Required(ErrorMessage = "{0}不能为空")]
		public string AppID { get; set; }

		/// <summary>
		/// Required never fails for a long, so the range check rejects 0 and negative IDs. For
		/// example, UserID 0 fails and UserID 1 passes.
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		[Range(1, long.MaxValue, ErrorMessage = "{0}范围有误")]
		public long UserID { get; set; }
	}
}
