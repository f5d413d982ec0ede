/*
 * Sends the deleted-variant quote-area sync name with a time window, page and company, and reads
 * the reply as ZtSyncDrarelorQuoteAreaResponse, the same type as the non-deleted quote-area
 * request.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorQuoteAreaDeletedRequest : AbsNetGatewayRequest<ZtSyncDrarelorQuoteAreaResponse>
    {
        protected override string ApiName()
        {
            // This constant is the only thing that tells the request apart from the non-deleted
            // one.
            return "cyvavik.synchronous.ztoquoteareadeleted";
        }

        public DateTime StartTime
        { get; set; }

        public DateTime EndTime
        { get; set; }

        public int PageIndex
        { get; set; }

        public int PageSize
        { get; set; }
        public string CompanyID
        { get; set; }
    }
}
