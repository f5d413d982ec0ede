/*
 * Gateway response typed to one page of area search results.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseAreaSearchResponse : NetGatewayResponse<BasicBaseAreaSearchItem>
    {
    }
}
