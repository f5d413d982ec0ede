/*
 * Typed reply for the dated organize sync, whose payload is one PageBean page of
 * ZtSyncBaseOrganizeItem records.
 */
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.Outlet.Response
{
    public class SycOrganizeDataByDateResponse : FormGatewayResponse<PageBean<ZtSyncBaseOrganizeItem>>
    {
    }
}
