/*
 * Field-for-field copy of ZtSyncBaseUserRequest, sharing ZtSyncBaseUserResponse. It differs only
 * in targeting cyvavik.synchronous.baseuserv2, so changes to the shared response type affect both
 * requests.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtSyncBaseUserV2Request : AbsNetGatewayRequest<ZtSyncBaseUserResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.baseuserv2";
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        public string CompanyID { get; set; }

        public long UserID { get; set; }
    }
}
