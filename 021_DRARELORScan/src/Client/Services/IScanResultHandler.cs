/*
 * Contract that takes a batch's status, bills and per-bill results, and counts fatal events.
 */
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.Services
{
    public interface IScanResultHandler
    {
        void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results);

        void AddFatalCount();
    }
}
