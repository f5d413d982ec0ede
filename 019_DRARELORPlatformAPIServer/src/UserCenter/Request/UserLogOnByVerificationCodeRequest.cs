/*
 * Log-on request by user code and a numeric verification code. UserCode must be non-empty.
 * Required on the long VerificationCode always passes because a long always has a value, so 0 is
 * accepted. AppId is optional.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 用户通过验证码登录
	/// </summary>
	public class UserLogOnByVerificationCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.logonbyverificationcode";
		}

		/// <summary>
		/// 用户编号
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string UserCode { get; set; }

		/// <summary>
		/// 验证码
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public long VerificationCode { get; set; }

		/// <summary>
		/// 编号
		/// </summary>
		public string AppId { get; set; }
	}
}
