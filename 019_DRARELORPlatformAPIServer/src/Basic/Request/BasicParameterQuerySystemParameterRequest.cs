/*
 * Queries the parameters of one table through basic.parameter.querysystemparameter. The nullable
 * ParameterEnum is the only input, and validation rejects null.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterQuerySystemParameterRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.querysystemparameter"; }

        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum { get; set; }
    }
}
