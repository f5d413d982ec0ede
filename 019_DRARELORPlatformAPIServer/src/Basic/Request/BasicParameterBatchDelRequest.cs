/*
 * Deletes several parameter rows in one basic.parameter.batchdelete call. The batch holds
 * BatchParameter items, and each names a table, a row ID and the acting user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterBatchDelRequest : AbsNetGatewayBatchRequest<BatchParameter, NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.batchdelete"; }
    }

    public class BatchParameter
    {
        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ID { get; set; }

        /// <summary>
        /// Null fails Required, and any value below 1, such as 0, fails Range.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? UserID { get; set; }
    }
}
