/*
 * Requests a page from cyvavik.synchronous.basecustomer for a time window and a company, and types
 * it as ZtSyncBaseCustomerResponse.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncBaseCustomerRequest : AbsNetGatewayRequest<ZtSyncBaseCustomerResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.basecustomer";
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        /// Company filter held as a string. Left unset it stays null, whereas the DateTime and int
        /// fields fall back to their default values.
        /// </summary>
        public string CompanyID { get; set; }
    }
}
