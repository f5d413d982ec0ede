/*
 * Fetches one organization by Id via basic.organizeexpress.querybyid, with
 * BasicBaseOrganizeExpressResponse as the response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeeQueryByIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeExpressResponse>
    {

        protected override string ApiName()
        {
            return "basic.organizeexpress.querybyid";
        }

        /// <summary>
        /// The Range minimum of 1 rejects the 0 that an omitted Id gets.
        /// </summary>
        [Required(ErrorMessage = "组织机构ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "组织机构ID超出范围")]
        public long Id { get; set; }
    }
}
