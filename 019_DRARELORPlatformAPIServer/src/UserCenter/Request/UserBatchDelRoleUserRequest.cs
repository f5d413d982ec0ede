/*
 * Request that carries a list of role IDs and a list of user IDs so the users are removed from
 * those roles in one call. A plain NetGatewayResponse answers it.
 */
using System.Collections.Generic;

using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 将多个用户从多个角色中移除
	/// </summary>
	public class UserBatchDelRoleUserRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.userrolebatchdelete";
		}

		/// <summary>
		/// Nothing is validated here, so null lists and a zero ModifiedUserID pass through.
		/// </summary>
		public string AppId { get; set; }

		/// <summary>
		/// 角色编号
		/// </summary>
		public List<long> RoleIDs { get; set; }

		/// <summary>
		/// 用户编号
		/// </summary>
		public List<long> UserIDs { get; set; }

		/// <summary>
		/// 修改人编码
		/// </summary>
		public long ModifiedUserID { get; set; }
	}
}
