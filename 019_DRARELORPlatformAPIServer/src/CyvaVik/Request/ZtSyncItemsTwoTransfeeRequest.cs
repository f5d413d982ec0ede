/*
 * Requests a page from cyvavik.synchronous.itemstwotransfee for a StartTime–EndTime window. Its
 * fields match the item sync requests, but it alone among them expects its own
 * ZtSyncItemsTwoTransfeeResponse instead of the shared ZtSyncBaseItemsResponse.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncItemsTwoTransfeeRequest : AbsNetGatewayRequest<ZtSyncItemsTwoTransfeeResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.itemstwotransfee";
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
