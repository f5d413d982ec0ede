/*
 * Batch request for the basic.kilometer.batchdelete gateway API, built on
 * AbsNetGatewayBatchRequest with KiloMeter as the element type and a plain NetGatewayResponse.
 * Each KiloMeter element carries only a string Id.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量删除公里数请求
    /// </summary>
    public class BasicKiloMeterBatchDelRequest
        :AbsNetGatewayBatchRequest<KiloMeter,NetGatewayResponse>
    {
        /// <summary>
        /// Fixed literal for the batch delete.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.kilometer.batchdelete";
        }
    }
    /// <summary>
    /// 删除对象
    /// </summary>
    public class KiloMeter
    {
        /// <summary>
        /// String ID, matching the string Id of the single-delete request.
        /// </summary>
        public string Id { get; set; }
    }
}
