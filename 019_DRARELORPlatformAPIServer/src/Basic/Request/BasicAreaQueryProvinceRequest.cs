/*
 * A request with no parameters whose only content is its operation name. It is answered with
 * BasicBaseAreaResponses, the same reply type as the by-parent and by-ids area lookups.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询省
    /// </summary>
    public class BasicAreaQueryProvinceRequest : AbsNetGatewayRequest<BasicBaseAreaResponses>
    {
        protected override string ApiName()
        {
            return "basic.area.querytprovince";
        }
    }
}
