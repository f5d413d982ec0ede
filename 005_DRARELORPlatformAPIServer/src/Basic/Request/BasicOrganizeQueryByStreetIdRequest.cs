/*
 * Asks basic.organize.querybystreetid for the organizations of one street, with
 * BasicBaseOrganizeResponses as the response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByStreetIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybystreetid";
        }

        /// <summary>
        /// A default 0 fails the Range, so only a positive StreetId passes validation.
        /// </summary>
        [Required(ErrorMessage = "街道ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "街道ID超出范围")]
        public long StreetId { get; set; }
    }
}
