/*
 * Reply type for the user sync, holding a PageBean of UserItem records.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.Outlet.Response;

namespace DRARELOR.Platform.API.Server.User.Response
{
    public class SyncUserResponse : FormGatewayResponse<PageBean<UserItem>>
    {
    }
}
