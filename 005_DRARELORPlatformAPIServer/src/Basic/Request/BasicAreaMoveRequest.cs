/*
 * Defines the gateway request for basic.area.move. It has the same fields and validation as
 * BasicAreaBatchMoveRequest but a different operation name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// The ids are non-nullable longs, so Required always passes and an unset id stays 0. The
    /// Range(1, Int64.MaxValue) check is what rejects that 0.
    /// </summary>
    public class BasicAreaMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.move";
        }
        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// 上级区域主键
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long ParentId { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        /// <summary>
        /// 操作IP
        /// </summary>
        public string IP { get; set; }

    }
}
