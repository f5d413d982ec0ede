/*
 * Asks basic.organize.querybydistrictid for the organizations of one district, with
 * BasicBaseOrganizeResponses as the response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByDistrictIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybydistrictid";
        }

        /// <summary>
        /// As with the other id queries, a default 0 fails the Range check, so the caller must set
        /// a positive id.
        /// </summary>
        [Required(ErrorMessage = "县区ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "县区ID超出范围")]
        public long DistrictId { get; set; }
    }
}
