/*
 * Batch-delete request for transfer-center detail records, answered with a plain
 * NetGatewayResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 中转部明细批量删除
    /// </summary>
    public class BasicDrarelorTransferCenterBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Returns the fixed method name; the Required rule on the nullable IDs fails only when it
        /// is left null.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.ztotransfercenter.batchdelete";
        }
        /// <summary>
        /// 主键
        /// </summary> 
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? IDs { get; set; }

    }
}
