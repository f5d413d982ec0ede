/*
 * Names the basic.parameter.querybillrule call and carries no data; as an internal class it is
 * visible only within its own assembly.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    internal class BasicParameterQueryBillRuleRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.parameter.querybillrule";
        }
    }
}
