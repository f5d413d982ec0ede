/*
 * Gateway response typed to one page of ManageOrganize records.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseManageOrganizeSearchResponse : NetGatewayResponse<BasicBaseManageOrganizeItem>

    {

    }
}
