/*
 * Request that sends a single OpenID to get an authorization code. The OpenID carries no
 * validation attribute.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据OpenID分同获取授权码（Code）
	/// </summary>
	public class UserGetAuthorizationCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.getauthorizationcode";
		}

		public string OpenID { get; set; }
	}
}
