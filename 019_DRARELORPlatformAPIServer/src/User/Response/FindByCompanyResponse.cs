/*
 * Types the findByCompany reply as a form gateway PageBean of UserItem records.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.Outlet.Response;

namespace DRARELOR.Platform.API.Server.User.Response
{
    public class FindByCompanyResponse : FormGatewayResponse<PageBean<UserItem>>
    {
    }
}
