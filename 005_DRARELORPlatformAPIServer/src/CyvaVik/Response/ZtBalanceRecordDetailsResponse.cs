/*
 * Binds AbsApiResponse to the balance-record page payload and adds no members of its own.
 */
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtBalanceRecordDetailsResponse : AbsApiResponse<ZtBalanceRecordListResponseItem>
    {
    }
}
