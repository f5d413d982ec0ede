/*
 * Defines the parameterless request for basic.area.querytprovince. Only its operation name and its
 * plural BasicBaseAreaResponses result type set it apart.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicAreaQueryProvinceRequest : AbsNetGatewayRequest<BasicBaseAreaResponses>
    {
        protected override string ApiName()
        {
            return "basic.area.querytprovince";
        }
    }
}
