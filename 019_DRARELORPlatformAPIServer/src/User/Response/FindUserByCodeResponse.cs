/*
 * Form gateway reply whose payload is exactly one UserItem record.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;

namespace DRARELOR.Platform.API.Server.User.Response
{
    public class FindUserByCodeResponse : FormGatewayResponse<UserItem>
    {
    }
}
