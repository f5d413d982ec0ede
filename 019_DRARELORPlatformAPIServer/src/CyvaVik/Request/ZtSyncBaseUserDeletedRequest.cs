/*
 * Requests a page from cyvavik.synchronous.baseuserdeleted and types it as
 * ZtSyncBaseUserDeletedResponse. The page is bounded by StartTime and EndTime and tied to a
 * company through the string CompanyID.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncBaseUserDeletedRequest : AbsNetGatewayRequest<ZtSyncBaseUserDeletedResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.baseuserdeleted";
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        public string CompanyID { get; set; }
    }
}
