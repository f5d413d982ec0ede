/*
 * Sets a new code on one area. Id and UserId are nullable longs and Code is a string, each under
 * Required. Id and UserId fail only when null, while Code also fails when empty or whitespace.
 * Here Code is text, whereas the batch variant types it as a number.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 设置地区编码
    /// </summary>
    public class BasicAreaSetCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {

        protected override string ApiName()
        {
            return "basic.area.setcode";
        }
        /// <summary>
        /// 地区主键
        /// </summary>
        [Required(ErrorMessage = "地区主键Id不能为空")]
        public long? Id { get; set; }
        /// <summary>
        /// 地区编码
        /// </summary>
        [Required(ErrorMessage = "新编码Code不能为空")]
        public string Code { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        [Required(ErrorMessage = "操作人用户Id不能为空")]
        public long? UserId { get; set; }
    }
}
