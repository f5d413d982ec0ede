/*
 * Carries the organization Id, the new Code and the acting UserId for basic.organize.batchsetcode;
 * IP is optional.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeBatchSetCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.organize.batchsetcode";
        }

        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// Code is a string here, while the single set-code request takes a long?; Required rejects
        /// null, empty and whitespace-only text.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Code { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        public string IP { get; set; }
    }
}
