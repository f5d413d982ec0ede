/*
 * Parameterless request naming the gateway.time.database method. Its reply is the non-generic
 * NetGatewayResponse, so no payload type is bound here.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Outlet.Basic.Response;

namespace DRARELOR.Platform.API.Server.Gateway.Request
{
    /// <summary>
    /// 获取数据库时间
    /// </summary>
    public class GatewayTimeDatabaseRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "gateway.time.database";
        }
    }
}
