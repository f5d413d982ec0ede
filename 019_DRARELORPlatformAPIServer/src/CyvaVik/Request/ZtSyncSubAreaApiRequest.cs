/*
 * Uses the same field layout as the main-api sync: a site id, numeric start and end, pageNo and
 * pageSize. Only its own API name and its ZtSyncSubAreaApiResponse reply differ.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncSubAreaApiRequest : AbsNetGatewayRequest<ZtSyncSubAreaApiResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.syncsubareaapi";
        }

        public long useSiteId { get; set; }

        public long startTime { get; set; }

        public long endTime { get; set; }

        public int pageNo { get; set; }

        public int pageSize { get; set; }
    }
}
