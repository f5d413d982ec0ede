/*
 * Form gateway reply for nickname lookups, carrying one UserItem payload.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;

namespace DRARELOR.Platform.API.Server.User.Response
{
    public class FindUserByNickNameResponse : FormGatewayResponse<UserItem>
    {
    }
}
