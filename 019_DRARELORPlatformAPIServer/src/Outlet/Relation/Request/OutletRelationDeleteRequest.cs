/*
 * Deletes a relation found by its category plus the pair of organize code and related organize
 * code, rather than by Id. All four fields are marked [Required].
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    public class OutletRelationDeleteRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "outlet.relation.delete";
        }

        [Required]
        public CategoryId CategoryId { get; set; }
        [Required]
        public string RelatedOrganizeCode { get; set; }
        [Required]
        public string OrganizeCode { get; set; }
        [Required]
        public Nullable<Int64> OpUserId { get; set; }
    }
}
