/*
 * Log-on request by Code. Unlike the other log-on requests here, its reply is typed as
 * UserLoginBaseUserInfoResponse, which exposes the BaseUserInfoVO payload.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据Code用户登录
	/// </summary>
	public class UserLogOnByCodeRequest : AbsNetGatewayRequest<UserLoginBaseUserInfoResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.logonbycode";
		}

		[Required(ErrorMessage = "{0}不能为空")]
		public string Code { get; set; }

		/// <summary>
		/// AppId is optional, and only Code is required.
		/// </summary>
		public string AppId { get; set; }
	}
}
