/*
 * Looks up a single user by email address, returned as BasicBaseUserResponse. Email has no
 * validation attribute, so a null or empty string passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 判断Email是否已存
    /// </summary>
	public class BasicUserQueryByEmailRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybyemail";
		}

		#region 参数
		        
		
				/// <summary>
				/// 电子邮箱
				/// </summary>
				public string Email { get; set; }
		
		#endregion
	}
}
