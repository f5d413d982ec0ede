/*
 * Fetches one organization by Id via basic.organize.querybyid, with BasicBaseOrganizeResponse as
 * the response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponse>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybyid";
        }

        /// <summary>
        /// Any positive long is accepted; 0, the value an omitted Id gets, and negatives fail the
        /// Range check.
        /// </summary>
        [Required(ErrorMessage = "组织机构ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "组织机构ID超出范围")]
        public long Id { get; set; }
    }
}
