using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Gw_AP.Attribute;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.User.Response
{
    /// <summary>
    /// 用户自动匹配响应
    /// </summary>
    public class UserAutoResponse : FormGatewayResponse<List<UserAutoResponseItem>>
    {
    }
}
