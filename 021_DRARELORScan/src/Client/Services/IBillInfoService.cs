/*
 * Contract that deletes a bill described by a request model, returning an int.
 */
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.Services
{
    public interface IBillInfoService
    {
        int DeleteBill(DeleteBillReqModel model);
    }
}
