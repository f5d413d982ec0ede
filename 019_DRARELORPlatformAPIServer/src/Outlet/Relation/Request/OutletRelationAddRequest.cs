/*
 * Carries one relation to add under a category: an organize code, the related organize code and
 * the creating user. ApiName returns the name it is sent under.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    public class OutletRelationAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "outlet.relation.add";
        }

        [Required]
        public CategoryId CategoryId { get; set; }
        [Required]
        public string RelatedOrganizeCode { get; set; }
        [Required]
        public string OrganizeCode { get; set; }
        /// <summary>
        /// This property is nullable, so [Required] can reject a missing value. A plain Int64 would
        /// default to 0 and always pass.
        /// </summary>
        [Required]
        public Nullable<Int64> CreateUserId { get; set; }
    }
}
