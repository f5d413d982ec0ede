/*
 * Declares an empty WeihtAgent class with no members and no gateway calls.
 */
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.GatewayAgent
{
    public class WeihtAgent
    {

    }
}
