/*
 * Typed reply for the TBase keyword search, whose form gateway payload is a list of
 * TBaseOrganizeItem records.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.Outlet.Response
{
    public class GetTBaseOrganizeByLikeFullnameOrCodeResponse : FormGatewayResponse<List<TBaseOrganizeItem>>
    {
    }
}
