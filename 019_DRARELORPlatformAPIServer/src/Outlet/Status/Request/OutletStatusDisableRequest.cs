/*
 * Net-gateway request to disable an outlet identified by Code, recording the operating user and an
 * optional remark. OpUserId is nullable, so [Required] catches a missing value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Outlet.Status.Request
{
    public class OutletStatusDisableRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "outlet.status.disable";
        }
        /// <summary>
        /// 营业部代码
        /// </summary>
        [Required]
        public string Code { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        [Required]
        public Nullable<Int64> OpUserId { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }

}
