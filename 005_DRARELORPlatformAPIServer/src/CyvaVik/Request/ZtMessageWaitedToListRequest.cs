/*
 * Carries a user ID and paging values for the cyvavik.message.waitedtolist call; the generic
 * argument ties the reply to ZtMessageWaitedResponse, whose payload is a ZtMessageListResponseItem
 * page.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtMessageWaitedToListRequest : AbsNetGatewayRequest<ZtMessageWaitedResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.message.waitedtolist";
        }
        public Int64 UserID { get; set; }
        public int PageSize { get; set; }

        public int PageIndex { get; set; }
    }
}
