/*
 * Requests a page from cyvavik.synchronous.baseuser for a time window and a company, and types it
 * as ZtSyncBaseUserResponse.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncBaseUserRequest : AbsNetGatewayRequest<ZtSyncBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.baseuser";
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        public string CompanyID { get; set; }

        /// <summary>
        /// A plain long, so an unset UserID is 0 rather than absent; CompanyID, being a string, is
        /// null when unset.
        /// </summary>
        public long UserID { get; set; }
    }
}
