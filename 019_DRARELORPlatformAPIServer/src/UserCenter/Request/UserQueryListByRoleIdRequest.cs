/*
 * Request for the module list of one role in an app, answered by UserBaseModuleResponse. Neither
 * member is validated.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据角色Id读取可以菜单列表
	/// </summary>
	public class UserQueryListByRoleIdRequest : AbsNetGatewayRequest<UserBaseModuleResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.querylistbyroleid";
		}

		public long RoleID { get; set; }

		public string AppID { get; set; }
	}
}
