/*
 * Defines the gateway request for basic.area.batchsetcode, which carries an area Id, a numeric
 * Code and the acting UserId.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// All three properties are nullable longs, so Required rejects a missing value here. Unlike in
    /// BasicAreaSetCodeRequest, Code is a number, not a string.
    /// </summary>
    public class BasicAreaBatchSetCodeRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.batchsetcode";
        }

        /// <summary>
        /// 主键Id
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public long? Id { get; set; }

        /// <summary>
        /// 编号Code
        /// </summary>
        [Required(ErrorMessage = "编号Code不能为空")]
        public long? Code { get; set; }

        /// <summary>
        /// 用户主键UserId
        /// </summary>
        [Required(ErrorMessage = "用户主键UserId不能为空")]
        public long? UserId { get; set; }

    }
}
