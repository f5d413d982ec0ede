/*
 * Describes a paged sync call keyed by a site id, whose window bounds are long numbers rather than
 * DateTime values. The reply is read as ZtSyncMainApiResponse.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncMainApiRequest : AbsNetGatewayRequest<ZtSyncMainApiResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.syncmainapi";
        }

        public long useSiteId { get; set; }

        public long startTime { get; set; }

        public long endTime { get; set; }

        /// <summary>
        /// Paging here uses pageNo instead of PageIndex.
        /// </summary>
        public int pageNo { get; set; }

        public int pageSize { get; set; }
    }
}
