/*
 * Carries a user ID and a list of message IDs under the name cyvavik.message.read, and expects the
 * untyped NetGatewayResponse back.
 */
using System;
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

        public Int64 UserID { get; set; }
        /// <summary>
        /// 更新时传入ID
        /// </summary>
        public List<Int64> IDs { get; set; }
    }
}
