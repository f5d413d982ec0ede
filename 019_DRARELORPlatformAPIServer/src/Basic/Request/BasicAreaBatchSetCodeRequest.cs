/*
 * Requests a batch code assignment for one area Id, acting as UserId, with Code typed as a number
 * rather than a string. All three properties are nullable longs marked Required. A null value
 * fails validation, but 0 or a negative value passes.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicAreaBatchSetCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.batchsetcode";
        }
        /// <summary>
        /// 地区主键
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? Id { get; set; }
        /// <summary>
        /// 编码Code
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public long? Code { get; set; }
        /// <summary>
        /// 用户主键
        /// </summary>
        [Required(ErrorMessage = "用户主键UserId不能为空")]
        public long? UserId { get; set; }
    }
}
