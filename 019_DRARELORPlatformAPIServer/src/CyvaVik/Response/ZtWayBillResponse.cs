/*
 * Response carrying an array of ZtWayBillItem, each holding a Type, an int Id, a BillCode and a
 * nullable GmtModified.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtWayBillResponse : NetGatewayResponse<ZtWayBillItem[]>
    {

    }

    public class ZtWayBillItem
    {
        public int Type { get; set; }

        public int Id { get; set; }

        public string BillCode { get; set; }

        public DateTime? GmtModified { get; set; }

    }
}
