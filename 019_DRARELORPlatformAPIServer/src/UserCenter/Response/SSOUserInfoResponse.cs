/*
 * Net gateway reply whose typed payload is one SSOUserInfoItem.
 */
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Response
{
    public class SSOUserInfoResponse : NetGatewayResponse<SSOUserInfoItem>
    {

    }
}
