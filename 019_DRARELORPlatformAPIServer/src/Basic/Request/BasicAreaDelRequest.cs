/*
 * Requests deletion of one area by Id and records the deleting UserId. Both are nullable longs
 * under Required, which rejects only null. There is no Range check, so 0 is accepted.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using System.ComponentModel.DataAnnotations;
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicAreaDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// 删除人主键
        /// </summary>
        [Required(ErrorMessage = "用户主键UserId不能为空")]
        public long? UserId { get; set; }
        /// <summary>
        /// 地区主键Id
        /// </summary>
        [Required(ErrorMessage = "地区主键Id不能为空")]
        public long? Id { get; set; }
        protected override string ApiName()
        {
            return "basic.area.delete";
        }
    }
}
