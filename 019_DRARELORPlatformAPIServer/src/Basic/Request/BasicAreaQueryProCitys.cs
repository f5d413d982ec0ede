/*
 * A request with no parameters. Its whole content is the operation name and its pairing with
 * BasicBaseAreaConnectResponse, the same reply type that BasicAreaQueryAreasRequest uses.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询省市
    /// </summary>
    public class BasicAreaQueryProCitys : AbsNetGatewayRequest<BasicBaseAreaConnectResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.queryprocitys";
        }
    }
}
