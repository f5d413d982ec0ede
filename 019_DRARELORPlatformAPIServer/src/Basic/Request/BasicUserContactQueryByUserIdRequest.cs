/*
 * Fetches one user's contact record, returned as BasicBaseUserContactResponse. Id is a plain long,
 * so an unset 0 passes Required and is rejected only by the Range lower bound of 1.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{

	public class BasicUserContactQueryByUserIdRequest : AbsNetGatewayRequest<BasicBaseUserContactResponse>
	{
		protected override string ApiName()
		{
		    return "basic.usercontact.querybyuserid";
		}

		#region 参数
		        
		
				/// <summary>
				/// 用户ID
				/// </summary>
                
                [Required(ErrorMessage="用户ID不能为空")]
                [Range(1,long.MaxValue, ErrorMessage = "用户ID超出范围")]
				public long Id { get; set; }
		
		#endregion
	}
}
