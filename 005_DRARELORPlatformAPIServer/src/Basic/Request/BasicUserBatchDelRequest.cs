/*
 * Sends one user Id and the modifying user's ModifiedUserId to basic.user.batchdelete, expecting
 * the plain NetGatewayResponse.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Both ids are long?, so Required rejects null and Range(1, Int64.MaxValue) rejects 0 or
    /// negatives; for example, Id = 0 fails while Id = 5 passes. IP has no rule.
    /// </summary>
    public class BasicUserBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.batchdelete";
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? Id { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? ModifiedUserId { get; set; }

        /// <summary>
        /// IP
        /// </summary>
        public string IP { get; set; }
    }
}
