/*
 * Binds NetGatewayResponses to UserBaseModuleItem elements and adds no members of its own.
 */
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class UserBaseModuleResponse : Gateway.Net.NetGatewayResponses <UserBaseModuleItem>
    {
        

    }
}
