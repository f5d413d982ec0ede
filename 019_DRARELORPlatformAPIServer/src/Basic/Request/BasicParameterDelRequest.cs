/*
 * Deletes one parameter row through basic.parameter.delete, chosen by table and string ID. Its
 * three checked fields match one BatchParameter item.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.delete"; }

        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ID { get; set; }

        /// <summary>
        /// UserID must be present and at least 1, so 0 or a negative id fails Range.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? UserID { get; set; }
    }
}
