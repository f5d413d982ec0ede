/*
 * Carries the user, organization and parent ids for basic.organize.move, all as nullable longs.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.organize.move";
        }

        /// <summary>
        /// Unlike the batch move request, these have no Range, so only a missing value fails and 0
        /// passes.
        /// </summary>
        [Required(ErrorMessage = "用户主键UserId不能为空")]
        public long? UserId { get; set; }

        [Required(ErrorMessage = "区域主键OrgId不能为空")]
        public long? OrgId { get; set; }

        [Required(ErrorMessage = "父级主键ParentId不能为空")]
        public long? ParentId { get; set; }
    }
}
