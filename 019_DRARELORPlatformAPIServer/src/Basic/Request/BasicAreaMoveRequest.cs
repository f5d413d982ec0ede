/*
 * Requests moving one area Id under ParentId as UserId, with an optional IP that has no
 * validation. Each id is a non-nullable long, so Required cannot fail on it, and only the Range
 * minimum of 1 rejects a default 0. For example, a request built without setting ParentId fails on
 * ParentId.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicAreaMoveRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.move";
        }

        /// <summary>
        /// 区域Id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        /// <summary>
        /// 移动的目标Id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long ParentId { get; set; }

        /// <summary>
        /// 操作用户id
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

        public string IP { get; set; }
    }
}
