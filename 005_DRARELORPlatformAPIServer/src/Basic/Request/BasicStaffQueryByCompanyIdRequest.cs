/*
 * Queries staff by company through basic.staff.querybycompanyid, typed to BasicBaseStaffsResponse,
 * the same type as the staff-ids query.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
 
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// CompanyId is a plain Int64, so Required never fails and Range(1, Int64.MaxValue) rejects the
    /// default 0; ContainChildren is a bool, so an unset value reads as false.
    /// </summary>
    public class BasicStaffQueryByCompanyIdRequest : AbsNetGatewayRequest<BasicBaseStaffsResponse>
    {
        protected override string ApiName()
        {
            return "basic.staff.querybycompanyid";
        }

        /// <summary>
        /// 查询条件-公司或者二级公司ID
        /// </summary>
        [Required(ErrorMessage = "公司ID不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "用户ID超出范围")]
        public Int64 CompanyId { get; set; }     
        /// <summary>
        /// 是否查询子部门数据  
        /// true 查询全部下级部门数据
        /// false 只能查询所属部门数据
        /// </summary>
        [Required(ErrorMessage = "是否包含子部门不能为空")]
        public bool ContainChildren { get; set; }
 
    }
}
