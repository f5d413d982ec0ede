/*
 * Gateway response typed to an array of BasicBaseAreaConnectItem rows.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseAreaConnectResponse : NetGatewayResponse<BasicBaseAreaConnectItem[]>
    {
    }
}
