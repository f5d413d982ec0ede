/*
 * Describes one page of quote-expression sync data bounded by StartTime and EndTime and scoped by
 * CompanyID, answered as ZtSyncDrarelorQuoteExpressionResponse.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorQuoteExpressionRequest : AbsNetGatewayRequest<ZtSyncDrarelorQuoteExpressionResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.ztoquoteexpression";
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
        /// CompanyID is a string here, unlike the long CompanyId on ZtWarnBillRequest.
        /// </summary>
        public string CompanyID
        { get; set; }
    }
}
