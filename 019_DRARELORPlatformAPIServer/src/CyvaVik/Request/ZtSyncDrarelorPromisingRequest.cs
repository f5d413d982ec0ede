/*
 * Asks for one page of records within a time window for a CompanyID, and reads the reply as
 * ZtWayBillResponse.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorPromisingRequest : AbsNetGatewayRequest<ZtWayBillResponse>
    {
        protected override string ApiName()
        {
            // Only this name separates the request from the intercept sync, which has identical
            // fields and reply type.
            return "cyvavik.synchronous.promising";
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
