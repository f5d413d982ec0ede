/*
 * Pages through sub-area quote data in a given time window for one company, with results typed as
 * ZtSyncDrarelorQuoteAreaSubResponse.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorQuoteAreaSubRequest : AbsNetGatewayRequest<ZtSyncDrarelorQuoteAreaSubResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.ztoquoteareasub";
        }

        public DateTime StartTime
        { get; set; }

        public DateTime EndTime
        { get; set; }

        /// <summary>
        /// PageIndex and PageSize are plain ints, so an unset page request holds 0 and 0.
        /// </summary>
        public int PageIndex
        { get; set; }

        public int PageSize
        { get; set; }
        public string CompanyID
        { get; set; }
    }
}
