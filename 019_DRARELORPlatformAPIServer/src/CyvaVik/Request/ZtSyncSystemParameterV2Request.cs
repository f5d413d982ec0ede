/*
 * Mirrors the system-parameter request field for field and shares its ZtSyncBaseParameterResponse;
 * only the API name with the v2 suffix differs.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncSystemParameterV2Request : AbsNetGatewayRequest<ZtSyncBaseParameterResponse>
    {
        protected override string ApiName()
        {
            // Callers choose between the two versions only by which class they instantiate.
            return "cyvavik.synchronous.systemparameterv2";
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }
}
