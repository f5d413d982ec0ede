/*
 * Carries the Id of the organization to delete and the acting UserID for basic.organize.delete.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.organize.delete";
        }

        /// <summary>
        /// Only null is rejected; with no Range, 0 or a negative id passes validation.
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? Id { get; set; }

        [Required(ErrorMessage = "使用者主键UserID不能为空")]
        public long? UserID { get; set; }

    }
}
