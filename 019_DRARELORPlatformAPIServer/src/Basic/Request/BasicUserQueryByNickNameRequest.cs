/*
 * Looks up a single user by nickname, returned as BasicBaseUserResponse. Under its default
 * setting, Required rejects a null, empty or whitespace-only NickName with the fixed message.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 用户昵称查询用户
    /// </summary>
	public class BasicUserQueryByNickNameRequest : AbsNetGatewayRequest<BasicBaseUserResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.querybynickname";
		}

		#region 参数
                /// <summary>
				/// 用户昵称
				/// </summary>
				[Required(ErrorMessage = "用户昵称不能为空")]
				public string NickName { get; set; }
		
		#endregion
	}
}
