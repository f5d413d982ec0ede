/*
 * Deletes one relation by its numeric Id within a category and records the operating user. Id and
 * OpUserId are nullable, so [Required] catches them when absent.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    public class OutletRelationDeleteByIdRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "outlet.relation.deletebyid";
        }

        [Required]
        public CategoryId CategoryId { get; set; }
        [Required]
        public Nullable<Int64> Id { get; set; }
        [Required]
        public Nullable<Int64> OpUserId { get; set; }
    }
}
