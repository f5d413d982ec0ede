/*
 * Asks whether a nickname already exists, answered with the plain NetGatewayResponse. NickName has
 * no Required attribute here, unlike the query-by-nickname request, so null passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 判断昵称是否已存
    /// </summary>
	public class BasicUserIsNickNameExistRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.isnicknameexist";
		}

		#region 参数
		        
		
				/// <summary>
				/// 用户昵称
				/// </summary>
				public string NickName { get; set; }
		
		#endregion
	}
}
