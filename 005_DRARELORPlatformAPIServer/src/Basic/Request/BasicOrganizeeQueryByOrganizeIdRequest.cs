/*
 * Queries basic.organize.querybyorganizeid with a single id, a name distinct from the plural
 * querybyorganizeids, with BasicBaseOrganizeResponses as the response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeeQueryByOrganizeIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybyorganizeid";
        }

        /// <summary>
        /// A positive OrganizeId is required, and the default 0 fails the Range.
        /// </summary>
        [Required(ErrorMessage = "组织机构ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "组织机构ID超出范围")]
        public long OrganizeId { get; set; }
    }
}
