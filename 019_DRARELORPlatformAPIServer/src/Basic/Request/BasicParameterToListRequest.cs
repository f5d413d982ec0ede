/*
 * Lists the parameter rows of one table through basic.parameter.tolist, typed with
 * BasicParameterListResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterToListRequest : AbsNetGatewayRequest<BasicParameterListResponse>
    {
        protected override string ApiName() { return "basic.parameter.tolist"; }

        /// <summary>
        /// 参数表
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum { get; set; }

        /// <summary>
        /// This and the four string filters below carry no validation and may each be null. Only
        /// the table selector is required.
        /// </summary>
        public string ID { get; set; }

        public string CategoryCode { get; set; }

        public string ParameterID { get; set; }

        public string ParameterCode { get; set; }

        public string ParameterContent { get; set; }
    }
}
