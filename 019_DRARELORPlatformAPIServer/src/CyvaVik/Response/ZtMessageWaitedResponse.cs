/*
 * Payload is a ZtMessageListResponseItem: a page of Messages with PageSize, PageIndex and
 * RecordCount.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class ZtMessageWaitedResponse : NetGatewayResponse<ZtMessageListResponseItem>
    {
        public ZtMessageWaitedResponse() : base()
        {
        }
    }
}
