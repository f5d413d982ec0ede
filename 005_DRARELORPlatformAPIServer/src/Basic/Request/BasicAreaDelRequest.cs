/*
 * Defines the gateway request for basic.area.delete, which takes the area Id and the deleting
 * UserId.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Both ids are nullable, so Required rejects null, but no Range check stops a value of 0 or a
    /// negative value.
    /// </summary>
    public class BasicAreaDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.delete";
        }

        /// <summary>
        /// 删除用户Id
        /// </summary>
        [Required(ErrorMessage = "用户主键UserId不能为空")]
        public long? UserId { get; set; }

        /// <summary>
        /// 地区主键Id
        /// </summary>
        [Required(ErrorMessage = "地区主键Id不能为空")]
        public long? Id { get; set; }

    }
}
