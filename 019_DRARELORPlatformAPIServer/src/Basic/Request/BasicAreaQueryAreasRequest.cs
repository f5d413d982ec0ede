/*
 * A request with no properties of its own. The operation name and the BasicBaseAreaConnectResponse
 * type argument are all it adds to the gateway base.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询所有省市区（不包含街道）
    /// </summary>
    public class BasicAreaQueryAreasRequest : AbsNetGatewayRequest<BasicBaseAreaConnectResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.queryareas";
        }
    }
}
