/*
 * Looks up one staff member through basic.staff.querybystaffid, typed to BasicBaseStaffResponse.
 * StaffId is a plain Int64, so Required never fails; Range(1, Int64.MaxValue) rejects the default
 * 0 and negatives.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
 
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据员工ID获取信息
    /// </summary>
    public class BasicStaffQueryByStaffIdRequest : AbsNetGatewayRequest<BasicBaseStaffResponse>
    {
        protected override string ApiName()
        {
            return "basic.staff.querybystaffid";
        }
        /// <summary>
        /// 员工ID
        /// </summary>
        [Required(ErrorMessage = "员工ID不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "员工ID超出范围")]
        public Int64 StaffId { get; set; }          
    }
}
