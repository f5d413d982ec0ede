/*
 * Request asking whether a user belongs to the role with a given RoleCode in an app. AppID,
 * RoleCode and a positive UserID are required.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 判断用户是不是在角色里
	/// </summary>
	public class UserQueryIsInRoleRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.role.isinrole";
		}

		[Required]
		public string AppID { get; set; }

		[Required]
		public string RoleCode { get; set; }

		/// <summary>
		/// Required always passes for a long, so Range(1, long.MaxValue) is what rejects 0, as in a
		/// request whose UserID was never set.
		/// </summary>
		[Required]
		[Range(1, long.MaxValue)]
		public long UserID { get; set; }
	}
}
