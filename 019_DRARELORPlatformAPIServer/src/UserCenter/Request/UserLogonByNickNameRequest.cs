/*
 * Log-on request by nickname and password, answered by a plain NetGatewayResponse. NickName,
 * Password and AppID are required. The three Get flags default to false. Client details are
 * optional, while SourceType starts as client rather than null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 用户登录
	/// </summary>
	public class UserLogonByNickNameRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.logonbynickname";
		}

		/// <summary>
		/// When DataAnnotations validation runs, Required rejects a null, empty or whitespace-only
		/// string, and {0} becomes the property name in the message.
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string NickName { get; set; }

		/// <summary>
		/// 密码
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string Password { get; set; }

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
