/*
 * Defines a gateway request that has no fields of its own. It supplies only its API name, and its
 * reply is read as an array of ManagedOrganizeItem.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Outlet.Relation.Response;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    public class ManagedOrganizeToListRequest : AbsNetGatewayRequest<ManagedOrganizeResponses>
    {
        protected override string ApiName()
        {
            return "outlet.relation.mangedorganize.tolist";
        }
    }
}
