/*
 * Requests a page from cyvavik.synchronous.baseorganize for a time window, with a string
 * CompanyID, and types it as ZtSyncBaseOrganizeResponse.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncBaseOrganizeRequest : AbsNetGatewayRequest<ZtSyncBaseOrganizeResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.baseorganize";
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        /// Only this version carries CompanyID; ZtSyncBaseOrganizeV2Request has none.
        /// </summary>
        public string CompanyID { get; set; }
    }
}
