/*
 * Same window-and-page request as ZtSyncBaseOrganizeRequest, sharing ZtSyncBaseOrganizeResponse.
 * It is sent to cyvavik.synchronous.baseorganizev2 and has no CompanyID, so no company can be
 * given.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncBaseOrganizeV2Request : AbsNetGatewayRequest<ZtSyncBaseOrganizeResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.baseorganizev2";
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }
}
