/*
 * Log-on request by OpenID, answered by a plain NetGatewayResponse. Only OpenID and AppID are
 * required, and there is no Password member. The three Get flags default to false, and SourceType
 * starts as client.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据OPENID用户登录
	/// </summary>
	public class UserLogOnByOpenIdRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.logonbyopenid";
		}

		/// <summary>
		/// Required rejects a null, empty or whitespace-only OpenID when validation runs.
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string OpenID { get; set; }

		/// <summary>
		/// 密码加密
		/// </summary>
		public bool Encrypted { get; set; }

		/// <summary>
		/// 系统编码
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string AppID { get; set; }

		public bool GetIndentitys { get; set; }

		public bool GetRoles { get; set; }

		public bool GetModules { get; set; }

		/// <summary>
		/// 来源端，非空时候记录登录日志，取值为 client、web、app 之一。
		/// </summary>
		public string SourceType { get; set; } = "client";

		/// <summary>
		/// IP, MacAddress and ComputerName have no validation attributes and may stay null.
		/// </summary>
		public string IP { get; set; }

		public string MacAddress { get; set; }

		public string ComputerName { get; set; }
	}
}
