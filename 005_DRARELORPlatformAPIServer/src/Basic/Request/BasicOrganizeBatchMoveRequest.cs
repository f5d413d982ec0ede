/*
 * Carries the user, organization and new parent ids for basic.organize.batchmove; all three must
 * be at least 1.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeBatchMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.organize.batchmove";
        }

        /// <summary>
        /// Range(1, long.MaxValue) binds to the double overload, so bounds are compared as doubles;
        /// a default 0 fails it, which Required cannot catch on a long.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long UserId { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long OrgId { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超过范围")]
        public long ParentId { get; set; }

    }
}
