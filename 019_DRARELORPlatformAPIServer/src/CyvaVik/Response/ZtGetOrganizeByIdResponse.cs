/*
 * Response for fetching one organization by id, with its payload typed as OrganizeItem from the
 * Outlet response namespace.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.Outlet.Response;

    public class ZtGetOrganizeByIdResponse : NetGatewayResponse<OrganizeItem>
    {
        public ZtGetOrganizeByIdResponse() : base()
        {
        }
    }
}
