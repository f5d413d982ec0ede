/*
 * Requests a StartTime–EndTime page from cyvavik.synchronous.itemsztoarea and reads it as
 * ZtSyncBaseItemsResponse. The class, currency-transfer, quote-fee-type, fast-type, goods-type,
 * problem-type and scan-type item requests share that response type.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncItemsDrarelorAreaRequest : AbsNetGatewayRequest<ZtSyncBaseItemsResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.itemsztoarea";
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 第几页(从1开始)
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize { get; set; }
    }
}
