/*
 * Defines the basic.area.querybyid request, which fetches one area by Id.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// BasicBaseAreaResponse is the response type this request is declared with. Id is nullable, so
    /// Required rejects an unset Id.
    /// </summary>
    public class BasicAreaQueryByIdRequest : AbsNetGatewayRequest<BasicBaseAreaResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.querybyid";
        }
        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? Id { get; set; }

    }
}
