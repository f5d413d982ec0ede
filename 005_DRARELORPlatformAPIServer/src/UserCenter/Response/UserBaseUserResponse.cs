/*
 * Binds the singular NetGatewayResponse to one UserBaseUserItem page and adds no members.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class UserBaseUserResponse : Gateway.Net.NetGatewayResponse<UserBaseUserItem>
    {

    }
}
