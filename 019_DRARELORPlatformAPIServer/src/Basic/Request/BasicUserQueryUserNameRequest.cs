/*
 * Looks up users by login user name and returns BasicBaseUsersResponse. Required rejects null,
 * empty or whitespace-only names with the fixed message rather than the {0} placeholder form.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
	public class BasicUserQueryUserNameRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybyusername";
		}

		#region 参数
		        
		
				/// <summary>
				/// 用户名，登录名
				/// </summary>
                [Required(ErrorMessage="用户名，登录名不能为空")]
				public string UserName { get; set; }
		
		#endregion
	}
}
