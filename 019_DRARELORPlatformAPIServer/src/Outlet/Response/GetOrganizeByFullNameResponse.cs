/*
 * Typed reply for the lookup by full name, carrying one OrganizeItem as the form gateway payload.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.Outlet.Response
{
    public class GetOrganizeByFullNameResponse : FormGatewayResponse<OrganizeItem>
    {
    }
}
