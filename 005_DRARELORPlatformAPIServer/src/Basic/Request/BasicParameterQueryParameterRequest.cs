/*
 * Carries the category, id, code and enum value that identify one parameter for
 * basic.parameter.queryparameter.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterQueryParameterRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.parameter.queryparameter";
        }

        [Required(ErrorMessage = "{0}不能为空")]
        public string CategoryCode { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ParameterID { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ParameterCode { get; set; }

        /// <summary>
        /// The property shares its type's name, which C# resolves by context; Required rejects only
        /// null, so any value of the enum type passes.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum
        {
            get;
            set;       
        }
    }
}
