/*
 * Takes no parameters; the API name gateway.time.server alone selects the call, and the reply is a
 * plain NetGatewayResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Gateway.Request
{
    /// <summary>
    /// 获取服务器时间的请求类
    /// </summary>
    public class GatewayTimeServerRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "gateway.time.server";
        }
    }
}
