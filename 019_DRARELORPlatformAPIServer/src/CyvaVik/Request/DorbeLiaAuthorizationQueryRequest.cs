/*
 * Request for the cyvavik.clientlog.equipmentauthorization gateway call. It carries a device's SN
 * code, model, manufacturer and site code, and is paired with the untyped NetGatewayResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class DorbeLiaAuthorizationQueryRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.equipmentauthorization";
        }

        //sn号
        public string SnCode { get; set; }

        //设备型号
        public string Model { get; set; }

        //制造商
        public string Manufacturer { get; set; }

        //设备归属网点ID
        public string SiteCode { get; set; }
    }
}
