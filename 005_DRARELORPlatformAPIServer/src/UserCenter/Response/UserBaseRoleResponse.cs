/*
 * Binds NetGatewayResponses to UserBaseRoleItem elements, with the same base as
 * UserBaseRolesResponse.
 */
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class UserBaseRoleResponse : Gateway.Net.NetGatewayResponses<UserBaseRoleItem>
    {
    }
}
