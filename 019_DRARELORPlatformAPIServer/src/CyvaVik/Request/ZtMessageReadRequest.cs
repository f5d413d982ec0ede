/*
 * Sends cyvavik.message.read for the recipient in UserID, with the message IDs in IDs, and takes
 * the untyped NetGatewayResponse. An IDs list left unset stays null, not empty.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    public class ZtMessageReadRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.message.read";
        }

        /// <summary>
        /// BigInt 消息接收人ID
        /// </summary>
        public long UserID { get; set; }

        /// <summary>
        /// String 排队ID列表 逗号隔开
        /// </summary>
        public List<long> IDs { get; set; }

    }
}
