/*
 * Defines the basic.area.setcode request, which gives one area a new string Code on behalf of
 * UserId.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Id and UserId are nullable longs and Code is a string, so Required rejects null on all three
    /// and also rejects an empty or whitespace-only Code.
    /// </summary>
    public class BasicAreaSetCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.setcode";
        }

        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage = "地区主键Id不能为空")]
        public long? Id { get; set; }

        /// <summary>
        /// 不可能重复编码Code
        /// </summary>
        [Required(ErrorMessage = "新编码Code不能为空")]
        public string Code { get; set; }

        /// <summary>
        /// 操作人用户Id
        /// </summary>
        [Required(ErrorMessage = "操作人用户Id不能为空")]
        public long? UserId { get; set; }

    }
}
