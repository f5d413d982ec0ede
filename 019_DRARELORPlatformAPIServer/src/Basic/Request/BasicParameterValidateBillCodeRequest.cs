/*
 * Validates one bill code through basic.parameter.validatebillcode. BillCode is required, so null,
 * empty or whitespace-only input fails validation.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterValidateBillCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.validatebillcode"; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string BillCode { get; set; }
    }
}
