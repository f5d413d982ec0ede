/*
 * Asks basic.organize.querybycityid for the organizations of one city, with
 * BasicBaseOrganizeResponses as the base type's response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByCityIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybycityid";
        }

        /// <summary>
        /// An omitted CityId stays 0 and is rejected by the Range minimum, not by Required.
        /// </summary>
        [Required(ErrorMessage = "城市ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "城市ID超出范围")]
        public long CityId { get; set; }
    }
}
