/*
 * Declares a delete call keyed by a transfer number string and the acting user's ID. UserId is a
 * plain long, so an unset value of 0 passes Required and is caught only by the Range lower bound
 * of 1.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
	public class BasicDrarelorTransferCenterDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		/// <summary>
		/// Returns a constant, so every instance targets the same delete method whatever its
		/// property values.
		/// </summary>
		protected override string ApiName()
		{
		    return "basic.ztotransfercenter.delete";
		}

		#region 参数
				/// <summary>
				/// 主键ID
				/// </summary>
                [Required(ErrorMessage="{0}不能为空")]
				public string TransferNo  { get; set; }

				/// <summary> 
				/// 修改人主键
				/// </summary>
                [Required(ErrorMessage="{0}不能为空")]
                [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
				public long UserId  { get; set; }
		#endregion
	}
}
