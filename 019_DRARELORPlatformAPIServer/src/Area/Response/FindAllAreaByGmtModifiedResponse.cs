/*
 * Result type of the area-by-modified-time request: a gateway response carrying a PageBean of
 * AreaItem, with no added members.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.Outlet.Response;
using DRARELOR.Platform.API.Serializer.Gw_Ap.Form;
using DRARELOR.Platform.API.Server.User.Response;

namespace DRARELOR.Platform.API.Server.Area.Response
{
    public class FindAllAreaByGmtModifiedResponse : FormGatewayResponse<PageBean<AreaItem>>
    {
    }
}
