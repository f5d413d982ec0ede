/*
 * Posts one free-text Message to cyvavik.clientlog.collectlog and takes the untyped
 * NetGatewayResponse in return.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtCollectLogRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.clientlog.collectlog";
        }

        public string Message { get; set; }
    }
}
