/*
 * Same shape as the batch delete request, sent as basic.parameter.delete.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.parameter.delete";
        }

        /// <summary>
        /// ID is a string, so Required also rejects empty or whitespace-only text.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string ID { get; set; }

        /// <summary>
        /// Must be at least 1, and a null value is caught by Required instead.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? UserID { get; set; }
    }
}
