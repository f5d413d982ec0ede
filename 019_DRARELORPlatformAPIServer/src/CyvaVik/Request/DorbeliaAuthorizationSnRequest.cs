/*
 * Carries the same SnCode, Model, Manufacturer and SiteCode fields as
 * DorbeLiaAuthorizationQueryRequest. It targets cyvavik.clientlog.queryauthorizationsn instead,
 * and expects a typed ScanAuthorizationSnReponse rather than the untyped NetGatewayResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class DorbeliaAuthorizationSnRequest : AbsNetGatewayRequest<ScanAuthorizationSnReponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.queryauthorizationsn";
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
