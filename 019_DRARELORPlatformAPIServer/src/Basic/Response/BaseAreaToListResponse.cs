/*
 * Gateway response typed to a paged list of BasicBaseAreaItem records.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BaseAreaToListResponse : NetGatewayResponse<BasicBaseListItem<BasicBaseAreaItem>>
    {

    }
}
