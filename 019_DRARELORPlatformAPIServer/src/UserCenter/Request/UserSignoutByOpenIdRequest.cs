/*
 * Request to sign out by OpenID, answered by a plain NetGatewayResponse. Only OpenID is required.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据OPENID退出，清除缓存
	/// </summary>
	public class UserSignoutByOpenIdRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.signoutbyopenid";
		}

		[Required(ErrorMessage = "{0}不能为空")]
		public string OpenID { get; set; }

		/// <summary>
		/// AppID, IP and MacAddress carry no attributes and may be null.
		/// </summary>
		public string AppID { get; set; }

		public string IP { get; set; }

		public string MacAddress { get; set; }
	}
}
