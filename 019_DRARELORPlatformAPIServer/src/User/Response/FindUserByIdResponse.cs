/*
 * Wraps a single UserItem payload in the form gateway response shape.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;

namespace DRARELOR.Platform.API.Server.User.Response
{
    public class FindUserByIdResponse : FormGatewayResponse<UserItem>
    {
    }
}
