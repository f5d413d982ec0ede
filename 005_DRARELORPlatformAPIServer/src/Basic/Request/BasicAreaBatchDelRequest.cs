/*
 * Defines the gateway request for basic.area.batchdelete, which is answered with a plain
 * NetGatewayResponse.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Id and UserId are non-nullable longs, so Required never fails on them. An unset value stays
    /// 0, and only Range(1, Int64.MaxValue) rejects it.
    /// </summary>
    public class BasicAreaBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Gives the base request type this request's fixed operation name.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.area.batchdelete";
        }
         
        /// <summary>
        /// 主键
        /// </summary>
        [Required(ErrorMessage = "区域Id不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }


        /// <summary>
        /// 用户编号
        /// </summary>
        [Required(ErrorMessage = "用户编号不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        /// <summary>
        /// 操作IP
        /// </summary>
        public string IP { get; set; }

    }
}
