/*
 * Validates one bill code through basic.parameter.validateelecbill. The single BillCode field is
 * Required, so it must be non-null, non-blank text.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterValidateElecBillRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.validateelecbill"; }

        /// <summary>
        /// 单号
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string BillCode { get; set; }
    }
}
