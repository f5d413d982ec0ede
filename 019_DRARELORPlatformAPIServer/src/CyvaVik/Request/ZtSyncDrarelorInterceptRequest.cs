/*
 * Builds a paged, time-windowed sync query for one company, answered as ZtWayBillResponse, the
 * reply type it shares with the promising sync request.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorInterceptRequest : AbsNetGatewayRequest<ZtWayBillResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.intercept";
        }

        public DateTime StartTime
        { get; set; }

        public DateTime EndTime
        { get; set; }

        public int PageIndex
        { get; set; }

        public int PageSize
        { get; set; }
        /// <summary>
        /// CompanyID is a reference type, so it stays null unless the caller sets it.
        /// </summary>
        public string CompanyID
        { get; set; }
    }
}
