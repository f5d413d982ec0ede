/*
 * Sends the deleted-variant quote-expression sync with a time window, page and company, and shares
 * ZtSyncDrarelorQuoteExpressionResponse with the non-deleted expression request.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorQuoteExpressionDeletedRequest : AbsNetGatewayRequest<ZtSyncDrarelorQuoteExpressionResponse>
    {
        protected override string ApiName()
        {
            // Both requests use the same fields and reply type, so this constant name is their
            // only difference.
            return "cyvavik.synchronous.ztoquoteexpressiondeleted";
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
