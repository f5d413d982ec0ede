/*
 * Gateway response typed to a single BasicBaseItemsItemDetailsItem record.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseItemsItemDetailsResponse : NetGatewayResponse<BasicBaseItemsItemDetailsItem>
    {
    }
}
