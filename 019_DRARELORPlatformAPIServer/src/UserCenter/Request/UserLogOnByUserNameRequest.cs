/*
 * Log-on request by user name and password, with an optional company name, answered by a plain
 * NetGatewayResponse. Password and AppID are required. The Get flags default to false, and
 * SourceType starts as client.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据用户名用户登录
	/// </summary>
	public class UserLogOnByUserNameRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.logonbyusername";
		}

		/// <summary>
		/// UserName is not marked Required, unlike Password and AppID, so a null UserName passes
		/// attribute validation.
		/// </summary>
		public string UserName { get; set; }

		/// <summary>
		/// 单位名称
		/// </summary>
		public string CompanyName { get; set; }

		/// <summary>
		/// 密码
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string Password { get; set; }

		/// <summary>
		/// 密码加密
		/// </summary>
		public bool Encrypted { get; set; }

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
