/*
 * Fetches one parameter through basic.parameter.queryparameter, with BasicParameterResponse as the
 * type argument. All four keys are required, so category, parameter ID, code and table must all be
 * given together.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterQueryParameterRequest : AbsNetGatewayRequest<BasicParameterResponse>
    {
        protected override string ApiName() { return "basic.parameter.queryparameter"; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string CategoryCode { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ParameterID { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ParameterCode { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum { get; set; }
    }
}
