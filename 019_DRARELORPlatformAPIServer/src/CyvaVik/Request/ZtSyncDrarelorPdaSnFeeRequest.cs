/*
 * Carries a date range plus page index and size for one synchronous query whose reply is read as
 * ZtSyncDrarelorPdaSnFeeResponse.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorPdaSnFeeRequest : AbsNetGatewayRequest<ZtSyncDrarelorPdaSnFeeResponse>
    {
        protected override string ApiName()
        {
            return "cyvavik.synchronous.ztopdasnfee";
        }
    /// <summary>
    /// Unset DateTime properties keep default(DateTime), and unset page fields stay 0.
    /// </summary>
    public DateTime StartTime
    { get; set; }
    public DateTime EndTime
    { get; set; }
    public int PageIndex
    { get; set; }
    public int PageSize
    { get; set; }
    }
}
