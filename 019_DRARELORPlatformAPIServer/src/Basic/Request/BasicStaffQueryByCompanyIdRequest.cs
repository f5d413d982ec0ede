/*
 * Lists the staff of one company through basic.staff.querybycompanyid, optionally including child
 * departments. Both fields are non-nullable, so their Required checks never fail. Range rejects an
 * unset CompanyId of 0, while an unset ContainChildren is simply false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicStaffQueryByCompanyIdRequest : AbsNetGatewayRequest<BasicBaseStaffsResponse>
    {
        protected override string ApiName() { return "basic.staff.querybycompanyid"; }

        /// <summary>
        /// 公司Id
        /// </summary>
        [Required(ErrorMessage = "公司ID不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "用户ID超出范围")]
        public long CompanyId { get; set; }

        /// <summary>
        /// 是否包含子部门
        /// </summary>
        [Required(ErrorMessage = "是否包含子部门不能为空")]
        public bool ContainChildren { get; set; }
        
    }
}
