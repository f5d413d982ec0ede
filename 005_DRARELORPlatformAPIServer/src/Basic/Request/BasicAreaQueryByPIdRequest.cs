/*
 * Defines the basic.area.querybyparentid request, which lists areas by ParentId.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// ParentId is a non-nullable long with no Range check, so Required always passes and an unset
    /// value stays 0.
    /// </summary>
    public class BasicAreaQueryByPIdRequest : AbsNetGatewayRequest<BasicBaseAreaResponses>
    {
        protected override string ApiName()
        {
            return "basic.area.querybyparentid";
        }

        /// <summary>
        /// 上级主键
        /// </summary>
        [Required(ErrorMessage = "上级主键不能为空")]
        public long ParentId { get; set; }

    }
}
