/*
 * Contract that checks a site by code and wraps the result in an API response.
 */
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.Client.Services
{
    public interface IZTCheckService
    {
        ApiResponseModel<CheckSiteByCodeModel> CheckSiteByCode(string code);
    }
}
