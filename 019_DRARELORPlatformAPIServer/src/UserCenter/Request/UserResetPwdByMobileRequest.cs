/*
 * Request to reset a password by mobile number, with an optional user code and nickname. Mobile
 * must be non-empty. Password must have at least 6 characters when set: "12345" fails and "123456"
 * passes, while null passes because StringLength does not check null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
	/// <summary>
	/// 根据手机号重置密码
	/// </summary>
	public class UserResetPwdByMobileRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
			return "usercenter.authentication.resetpwdbymobile";
		}

		/// <summary>
		/// 用户编号
		/// </summary>
		public string UserCode { get; set; }

		/// <summary>
		/// 昵称
		/// </summary>
		public string NickName { get; set; }

		/// <summary>
		/// 手机号
		/// </summary>
		[Required(ErrorMessage = "{0}不能为空")]
		public string Mobile { get; set; }

		/// <summary>
		/// 密码
		/// </summary>
		[StringLength(int.MaxValue, MinimumLength = 6, ErrorMessage = "{0}长度不能低于6位")]
		public string Password { get; set; }
	}
}
