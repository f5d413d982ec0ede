/*
 * Looks up a single user by mobile number, returned as BasicBaseUserResponse. Mobile is a string
 * with no validation attribute here, so null or empty input passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据手机号码获取用户信息
    /// </summary>
	public class BasicUserQueryMobileRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybymobile";
		}

		#region 参数
		        
		
				/// <summary>
				/// 手机号码
				/// </summary>
				public string Mobile { get; set; }
		
		#endregion
	}
}
