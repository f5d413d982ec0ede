/*
 * Two thin pass-throughs. Each creates a DrarelorApiClient with the GatewayAccount credentials,
 * sends the caller's request object unchanged and returns the response. WatedToList returns a
 * ZtMessageWaitedResponse and Read returns a NetGatewayResponse.
 */
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.GatewayAgent
{
    public class MessageAgent
    {
        public ZtMessageWaitedResponse WatedToList(ZtMessageWaitedToListRequest dto)
        {
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<ZtMessageWaitedResponse>(dto);

            return result;
        }

        public NetGatewayResponse Read(ZtMessageReadRequest dto)
        {
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<NetGatewayResponse>(dto);

            return result;
        }

    }
}
