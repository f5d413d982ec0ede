using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    /// <summary>
    /// The fields match DorbeLiaAuthorizationQueryRequest, but this request writes to the save
    /// endpoint.
    /// </summary>
    public class ZtsaveAuthorizationSnRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.saveauthorizationsn";
        }

        //sn号  
        public string SnCode { get; set; }

        //设备型号
        public string Model { get; set; }

        //制造商
        public string Manufacturer { get; set; }

        //设备归属网点( 子母设备ID）
        public string SiteCode { get; set; }
    }
}
