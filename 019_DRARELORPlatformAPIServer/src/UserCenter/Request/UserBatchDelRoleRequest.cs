/*
 * Request that carries a list of role IDs in Id, plus the AppId, to delete roles in one call. A
 * plain NetGatewayResponse answers it.
 */
using System.Collections.Generic;

using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据Id批量删除角色
	/// </summary>
	public class UserBatchDelRoleRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.batchdelete";
		}

		public List<long> Id { get; set; }

		public string AppId { get; set; }
	}
}
