/*
 * Describes one paged, time-windowed query whose reply deserializes as
 * ZtSyncDrarelorBalanceAccountResponse; callers fill the window and page fields before sending.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Request
{
    using System;
    using DRARELOR.Platform.API.Gateway.Net;
    using DRARELOR.Platform.API.Server.CyvaVik.Response;

    public class ZtSyncDrarelorBalanceAccountRequest : AbsNetGatewayRequest<ZtSyncDrarelorBalanceAccountResponse>
    {
        /// <summary>
        /// Overrides the base hook with a constant name, so every instance targets the same API.
        /// </summary>
        protected override string ApiName()
        {
            return "cyvavik.synchronous.ztobalanceaccount";
        }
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
