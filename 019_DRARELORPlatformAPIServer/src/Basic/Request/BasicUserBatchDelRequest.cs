/*
 * Builds a user-delete call keyed by one user ID and the ID of the user making the change, with an
 * optional IP string. Id and ModifiedUserId are nullable, so Required rejects a missing value and
 * Range rejects 0 or negatives; for example, Id = 0 fails with the out-of-range message.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{

	public class BasicUserBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.user.batchdelete";
		}

		#region 参数
		        
		
				/// <summary>
				/// 主键ID
				/// </summary>
                [Required(ErrorMessage="{0}不能为空")]
                [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
				public long? Id { get; set; }
		        
		
				/// <summary>
				/// 修改用户
				/// </summary>
                [Required(ErrorMessage="{0}不能为空")]
                [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
				public long? ModifiedUserId  { get; set; }
		        
		
				/// <summary>
				/// IP地址
				/// </summary>
				public string  IP { get; set; }
		
		#endregion
	}
}
