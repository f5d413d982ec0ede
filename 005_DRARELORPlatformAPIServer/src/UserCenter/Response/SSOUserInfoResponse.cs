/*
 * Binds NetGatewayResponse to a single SSOUserInfoItem payload and adds no members of its own.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class SSOUserInfoResponse : NetGatewayResponse<SSOUserInfoItem>
    {
    }
}
