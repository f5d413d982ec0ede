using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
	/// <summary>
	/// 角色列表响应
	/// </summary>
	public class UserBaseRoleResponse : NetGatewayResponse<UserBaseRoleItem[]>
	{

	}

	/// <summary>
	/// 角色列表响应
	/// </summary>
	public class UserBaseRolesResponse : NetGatewayResponse<UserBaseRoleItem[]>
	{

	}
}
