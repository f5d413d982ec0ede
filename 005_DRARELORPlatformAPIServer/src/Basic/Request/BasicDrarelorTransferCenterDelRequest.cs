/*
 * Delete request for one transfer-center detail, identified by TransferNo and carrying the acting
 * UserId, answered with a plain NetGatewayResponse.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 中转部明细删除
    /// </summary>
    public class BasicDrarelorTransferCenterDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Returns the fixed method name. UserId must be at least 1, so its unset default of 0
        /// fails validation.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.ztotransfercenter.delete";
        }
        /// <summary>
        /// 中转部编号
        /// </summary> 
        [Required(ErrorMessage = "{0}不能为空")]
        public string TransferNo { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary> 
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserId { get; set; }

    }
}
