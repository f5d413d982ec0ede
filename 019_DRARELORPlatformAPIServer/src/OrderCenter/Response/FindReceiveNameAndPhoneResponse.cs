/*
 * Gw gateway response carrying one ReceiveInfoDataResult instead of a list.
 */
using Newtonsoft.Json;
using DRARELOR.Platform.API.Gateway.Gw;

namespace DRARELOR.Platform.API.Server.OrderCenter.Response
{
    public class FindReceiveNameAndPhoneResponse : GwGatewayResponse<ReceiveInfoDataResult>
    {

    }
}
