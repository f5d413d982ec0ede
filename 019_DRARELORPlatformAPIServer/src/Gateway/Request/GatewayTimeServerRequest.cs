/*
 * Parameterless request naming the gateway.time.server method. Its reply is the non-generic
 * NetGatewayResponse, so no payload type is bound here.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Outlet.Basic.Response;

namespace DRARELOR.Platform.API.Server.Gateway.Request
{
    /// <summary>
    /// 获取服务器时间
    /// </summary>
    public class GatewayTimeServerRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "gateway.time.server";
        }
    }
}
