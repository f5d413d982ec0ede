/*
 * Gateway response typed to an array of BasicBaseAreaItem records.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseAreaResponses : NetGatewayResponse<BasicBaseAreaItem[]>
    {
    }
}
