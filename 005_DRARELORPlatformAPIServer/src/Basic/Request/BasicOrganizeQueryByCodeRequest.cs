/*
 * Looks up one organization by its Code through basic.organize.querybycode, with
 * BasicBaseOrganizeResponse as the response argument.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByCodeRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponse>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybycode";
        }

        /// <summary>
        /// Rejects null, empty and whitespace-only codes.
        /// </summary>
        [Required(ErrorMessage = "网点代码Code不能为空")]
        public string Code { get; set; }
    }
}
