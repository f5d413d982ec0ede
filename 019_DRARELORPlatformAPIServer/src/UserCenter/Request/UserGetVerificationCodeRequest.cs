/*
 * Request for a verification code that needs UserCode, Mobile and AppID. Each of the three is
 * marked Required, so a null, empty or whitespace-only value fails validation.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 获取验证码
	/// </summary>
	public class UserGetVerificationCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.getverificationcode";
		}

		/// <summary>
		/// Unlike the AppID message, these two messages have no {0} placeholder, so they do not
		/// name the field.
		/// </summary>
		[Required(ErrorMessage = "不能为空")]
		public string UserCode { get; set; }

		[Required(ErrorMessage = "不能为空")]
		public string Mobile { get; set; }

		/// <summary>
		/// 系统编码
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string AppID { get; set; }
	}
}
