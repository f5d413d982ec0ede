/*
 * Has no fields, so the request consists only of the operation name
 * basic.parameter.quercarbillrule.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterQueryCarBillRuleRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.quercarbillrule"; }
    }
}
