/*
 * Response whose payload is an array of ZtSyncDeleteApiItem, used by three delete sync requests.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtsyncDeleteResponse : NetGatewayResponse<ZtSyncDeleteApiItem[]>
    {

    }
}
