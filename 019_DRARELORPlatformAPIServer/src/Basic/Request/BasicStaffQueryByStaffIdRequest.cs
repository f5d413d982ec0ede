/*
 * Fetches one staff record by numeric id through basic.staff.querybystaffid. StaffId is a plain
 * long, so Required always passes, and Range rejects an unset 0 or any negative id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicStaffQueryByStaffIdRequest : AbsNetGatewayRequest<BasicBaseStaffResponse>
    {
        protected override string ApiName() { return "basic.staff.querybystaffid"; }

        /// <summary>
        /// 员工ID
        /// </summary>
        [Required(ErrorMessage = "员工ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "员工ID超出范围")]
        public long StaffId { get; set; }
    }
}
