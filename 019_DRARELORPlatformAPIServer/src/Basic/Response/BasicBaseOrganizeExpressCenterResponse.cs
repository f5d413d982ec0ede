/*
 * Gateway response typed to the ID list in BasicBaseOrganizeExpressCenterItem.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseOrganizeExpressCenterResponse : NetGatewayResponse<BasicBaseOrganizeExpressCenterItem>
    {

    }
}
