/*
 * Asks basic.organize.querybyprovinceid for the organizations of one province, with
 * BasicBaseOrganizeResponses as the response argument.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeQueryByProvinceIdRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponses>
    {

        protected override string ApiName()
        {
            return "basic.organize.querybyprovinceid";
        }

        /// <summary>
        /// An omitted ProvinceId stays 0, which Required cannot catch on a long, so the Range
        /// minimum of 1 rejects it.
        /// </summary>
        [Required(ErrorMessage = "省ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "省ID超出范围")]
        public long ProvinceId { get; set; }
    }
}
