/*
 * Declares the batch-delete call whose method name ApiName returns, with a single nullable IDs
 * value; Required fails when IDs is null, but with no Range attribute an explicit 0 still passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量删除
    /// </summary>
	public class BasicDrarelorTransferCenterBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
	{
		protected override string ApiName()
		{
		    return "basic.ztotransfercenter.batchdelete";
		}

		#region 参数
				/// <summary>
				/// 主键IDs
				/// </summary>
                [Required(ErrorMessage="主键Id不能为空")]
				public long? IDs { get; set; }

		#endregion
	}
}
