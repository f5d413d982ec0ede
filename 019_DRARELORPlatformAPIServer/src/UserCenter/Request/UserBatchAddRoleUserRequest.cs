/*
 * Request that carries a list of role IDs and a list of user IDs for a batch assignment in one
 * call. It is sent through the net gateway base and answered by a plain NetGatewayResponse.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 将多的用户添加到多个角色中
	/// </summary>
	public class UserBatchAddRoleUserRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.userrolebatchadd";
		}

		/// <summary>
		/// No member here has a DataAnnotations attribute, so null or empty lists and a zero
		/// CreateUserID are not rejected by attribute validation.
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
		/// 是否启用
		/// </summary>
		public bool Enabled { get; set; } = true;

		/// <summary>
		/// 创建人编码
		/// </summary>
		public long CreateUserID { get; set; }
	}
}
