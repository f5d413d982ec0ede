/*
 * Sends a role query through a new DrarelorApiClient with the GatewayAccount credentials.
 * systemCode goes into the request's AppID field and userId into UserID. The UserBaseRoleResponse
 * is returned as it comes back.
 */
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server;
using DRARELOR.Platform.API.Server.UserCenter.Request;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.GatewayAgent
{
    public class RoleAgent
    {
        /// <summary>
        /// 查询指定用户所拥有的角色
        /// </summary>
        public UserBaseRoleResponse QueryRolesByUserId(string systemCode, long userId)
        {
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<UserBaseRoleResponse>(new UserQueryRolesByUserIdRequest {AppID = systemCode, UserID = userId});
            return result;
        }
    }
}
