/*
 * Requests a parameter list from basic.parameter.tolist; only ParameterEnum is required, and the
 * string filters are optional.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterToListRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.parameter.tolist";
        }

        /// <summary>
        /// Qualified with the Response namespace prefix, it is the same enum type the
        /// query-parameter request uses, and only a null value fails Required.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public Response.ParameterEnum? ParameterEnum { get; set; }

        public string ID { get; set; }

        public string CategoryCode { get; set; }

        public string ParameterID { get; set; }

        public string ParameterCode { get; set; }

        public string ParameterContent { get; set; }
    }
}
