/*
 * Defines the gateway request for basic.area.batchmove. It names an area Id, its new ParentId and
 * the acting UserId, plus an optional IP.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// All three ids are non-nullable longs, so Required cannot fail on them, and a value left at 0
    /// is caught only by the Range lower bound of 1. The "{0}" in each message is filled with the
    /// property name.
    /// </summary>
    public class BasicAreaBatchMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.batchmove";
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
