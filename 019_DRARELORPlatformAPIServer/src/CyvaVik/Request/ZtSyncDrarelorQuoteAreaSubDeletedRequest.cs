/*
 * Sends a time window, page position and company for the deleted sub-area sync. Unlike the other
 * deleted requests here, it reads its reply as a dedicated
 * ZtSyncDrarelorQuoteAreaSubDeletedResponse.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorQuoteAreaSubDeletedRequest : AbsNetGatewayRequest<ZtSyncDrarelorQuoteAreaSubDeletedResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.ztoquoteareasubdeleted";
        }

        /// <summary>
        /// StartTime and EndTime hold DateTime.MinValue if never set.
        /// </summary>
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
