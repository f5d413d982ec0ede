/*
 * Packs a time window, page position and company id for the truck sync, with the reply typed as
 * ZtSyncDrarelorTruckResponse.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorTruckRequest : AbsNetGatewayRequest<ZtSyncDrarelorTruckResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.ztotruck";
        }

        public DateTime StartTime
        { get; set; }

        public DateTime EndTime
        { get; set; }

        /// <summary>
        /// The page fields carry no range check, so zero or negative values are not rejected by
        /// this class.
        /// </summary>
        public int PageIndex
        { get; set; }

        public int PageSize
        { get; set; }
        public string CompanyID
        { get; set; }
    }
}
