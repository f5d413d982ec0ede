/*
 * Looks up one parameter by table and code through basic.parameter.querybyparametercode.
 * ParameterCode is a non-nullable enum, so its Required check always passes and an unset value is
 * the enum default. Only ParameterEnum can fail validation.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterQueryByCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.querybyparametercode"; }

        /// <summary>
        /// 参数表
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum { get; set; }

        /// <summary>
        /// 参数编码
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public EnumParameterCodeType ParameterCode { get; set; }
    }
}
