/*
 * Lists the organizations under one parent via basic.organize.querybyparentid, with
 * BasicBaseOrganizeResponses as the response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByParentIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybyparentid";
        }

        /// <summary>
        /// The parent id must be at least 1; an unset ParentId is 0 and fails the Range check.
        /// </summary>
        [Required(ErrorMessage = "父ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "父ID超出范围")]
        public long ParentId { get; set; }
    }
}
