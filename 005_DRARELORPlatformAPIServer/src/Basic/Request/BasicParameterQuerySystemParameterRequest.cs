/*
 * Names the basic.parameter.querysystemparameter call and adds no properties, so the request holds
 * nothing beyond its API name and what the base type defines.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterQuerySystemParameterRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.parameter.querysystemparameter";
        }
    }
}
