/*
 * Temporarily disables an outlet by Code for a StartOn to EndOn window, with the operator and a
 * remark. The two dates carry no validation attributes, so either may be null when sent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Exceptions;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Outlet.Status.Request
{
    public class OutletStatusTemporaryDisableRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "outlet.status.temporarydisable";
        }
        /// <summary>
        /// 机构编码
        /// </summary>
        [Required]
        public string Code { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        [Required]
        public Nullable<Int64> OpUserId { get; set; }
        /// <summary>
        /// 有效期开始时间
        /// </summary>
        public Nullable<DateTime> StartOn { get; set; }
        /// <summary>
        /// 有效期结束时间
        /// </summary>
        public Nullable<DateTime> EndOn { get; set; }
        /// <summary>
        /// Remark is optional and has no [Required].
        /// </summary>
        public string Remark { get; set; }
    }

}
