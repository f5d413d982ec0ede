/*
 * Has the same base and element type as UserBaseRoleResponse and adds no members.
 */
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class UserBaseRolesResponse : Gateway.Net.NetGatewayResponses<UserBaseRoleItem>
    {
    }
}
