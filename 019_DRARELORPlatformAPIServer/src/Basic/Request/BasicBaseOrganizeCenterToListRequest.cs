/*
 * A request with no parameters. It adds only its operation name and its pairing with
 * BasicBaseOrganizeMainResponses to the gateway base.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicBaseOrganizeCenterToListRequest : AbsNetGatewayRequest<BasicBaseOrganizeMainResponses>
    {

        protected override string ApiName()
        {
            return "basic.organize.center.tolist";
        }
    }

}
