/*
 * Looks up a single user by user code, returned as BasicBaseUserResponse. A null, empty or
 * whitespace-only UserCode fails Required with the fixed message rather than one built from a {0}
 * placeholder.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 用户编号查询用户
    /// </summary>
	public class BasicUserQueryByUserCodeRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybyusercode";
		}

		#region 参数

		/// <summary>
		/// 用户编号
		/// </summary>
		[Required(ErrorMessage = "用户编号不能为空")]
		public string UserCode { get; set; }
		
		#endregion
	}
}
