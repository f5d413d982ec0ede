/*
 * Gateway response typed to an array of BasicBaseItemsListItem pages.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseItemsListResponses : NetGatewayResponse<BasicBaseItemsListItem[]>
    {
    }
}
