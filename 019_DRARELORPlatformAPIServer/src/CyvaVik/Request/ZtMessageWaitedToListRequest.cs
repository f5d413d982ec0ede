/*
 * Requests a page from cyvavik.message.waitedtolist for one recipient and types it as
 * ZtMessageWaitedResponse. UserID picks the recipient, and PageSize and PageIndex choose the
 * slice. None of the three is nullable, so each stays 0 unless the caller sets it.
 */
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

        /// <summary>
        /// BigInt 消息接收人ID
        /// </summary>
        public long UserID { get; set; }
        /// <summary>
        /// Int 分页大小
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// Int 分页索引
        /// </summary>
        public int PageIndex { get; set; }

    }
}
