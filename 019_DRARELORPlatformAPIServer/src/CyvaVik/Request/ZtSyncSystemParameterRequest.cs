/*
 * Pages through system-parameter sync data within a DateTime window, with replies read as
 * ZtSyncBaseParameterResponse, the type its V2 counterpart also uses.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncSystemParameterRequest : AbsNetGatewayRequest<ZtSyncBaseParameterResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.systemparameter";
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Unlike most sync requests here, it has no company filter.
        /// </summary>
        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }
}
