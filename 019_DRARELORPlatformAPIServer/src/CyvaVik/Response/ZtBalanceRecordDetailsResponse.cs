/*
 * Details come back in the same shape as a list page: BalanceRecords plus PageSize, PageIndex and
 * RecordCount.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    public class ZtBalanceRecordDetailsResponse : NetGatewayResponse<ZtBalanceRecordListResponseItem>
    {
        public ZtBalanceRecordDetailsResponse() : base()
        {
        }
    }
}
