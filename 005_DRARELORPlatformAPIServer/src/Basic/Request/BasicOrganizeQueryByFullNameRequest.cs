/*
 * Looks up an organization by FullName through basic.organize.querybyfullname, with the singular
 * BasicBaseOrganizeResponse as the response argument.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByFullNameRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponse>
    {
        protected override string ApiName()
        {
            return "basic.organize.querybyfullname";
        }

        /// <summary>
        /// Null, empty or whitespace-only names fail Required.
        /// </summary>
        [Required(ErrorMessage = "名称不能为空")]
        public string FullName { get; set; }
    }
}
