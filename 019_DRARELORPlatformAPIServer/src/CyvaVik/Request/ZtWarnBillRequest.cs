/*
 * Fetches warn-bill sync data for a company by offset and count, not by page index and size, and
 * reads the reply as ZtWarnBillResponse.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtWarnBillRequest : AbsNetGatewayRequest<ZtWarnBillResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.warnbill";
        }

        public long CompanyId { get; set; }

        public long Offset { get; set; }

        public int Count { get; set; }
    }
}
