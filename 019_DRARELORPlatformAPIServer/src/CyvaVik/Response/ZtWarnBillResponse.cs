/*
 * Defines a response whose payload is an array of ZtWarnBillItem. Each item has an ID, a bill
 * code, a short Type, extension text, an expiry date and a long Offset.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtWarnBillResponse : NetGatewayResponse<ZtWarnBillItem[]>
    {

    }

    public class ZtWarnBillItem
    {
        public string Id { get; set; }

        public string BillCode { get; set; }

        public short Type { get; set; }

        public string Extend { get; set; }

        public DateTime ExpireDate { get; set; }

        public long Offset { get; set; }
    }
}
