/*
 * Request for the module list of one user in an app, answered by UserBaseModuleResponse.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据用户Id读取可以菜单列表
	/// </summary>
	public class UserQueryListByUserIdRequest : AbsNetGatewayRequest<UserBaseModuleResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authorization.querylistbyuserid";
		}

		/// <summary>
		/// 用户编号
		/// </summary>
		public string UserId { get; set; }

		/// <summary>
		/// 应用编码
		/// </summary>
		public string AppId { get; set; }
		/// <summary>
		/// UserId is a string here, unlike the long user IDs of the other requests.
		/// IgnoreAdministrator defaults to false.
		/// </summary>
		public bool IgnoreAdministrator { get; set; }
	}
}
