/*
 * Types a reply as an array of ZtSyncDrarelorWantedBillItem rows with upper-snake field names.
 * CREATE_DATE and STATUS are nullable, so a row can hold null for either, while ID and SEND_ID are
 * kept as strings.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Response;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    /// <summary>
    /// 结果数据集
    /// </summary>
    public class ZtSyncDrarelorWantedBillItem
    {
        public string ID { set; get; }

        public string BILL_CODE { set; get; }

        public DateTime? CREATE_DATE { set; get; }

        public string SEND_CODE { set; get; }

        public string SEND_NAME { set; get; }

        public string SEND_ID { set; get; }

        public int? STATUS { set; get; }
    }

    /// <summary>
    /// 全网[加]-集网标记表
    /// </summary>
    public class ZtSyncDrarelorWantedBillResponse : NetGatewayResponse<ZtSyncDrarelorWantedBillItem[]>
    {

    }
}
