/*
 * Sends a single BillCode to the basic.parameter.validatebillcode operation and expects the plain
 * NetGatewayResponse; BillCode is Required, so null, empty or whitespace-only text fails
 * validation.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 参数设置中单号规则获取
    /// </summary>
    public class BasicParameterValidateBillCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.parameter.validatebillcode";
        }

        /// <summary>
        ///单据名称
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string BillCode { get; set; }
    }
    
}
