/*
 * Gateway response typed to a single BasicBaseAreaItem record.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseAreaResponse : NetGatewayResponse<BasicBaseAreaItem>
    {
    }
}
