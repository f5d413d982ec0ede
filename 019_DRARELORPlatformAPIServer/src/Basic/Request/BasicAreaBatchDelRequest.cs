/*
 * Requests the batch area delete for one area Id, performed as UserId. Id and UserId are plain
 * longs, so Required cannot reject them. The Range floor of 1 is what rejects an unset 0.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicAreaBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.batchdelete";
        }

        /// <summary>
        /// 区域Id
        /// </summary>
        [Required(ErrorMessage = "区域Id不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        [Required(ErrorMessage = "用户编号不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        /// <summary>
        /// IP has no attribute and may be null.
        /// </summary>
        public string IP { get; set; }
    }
}
