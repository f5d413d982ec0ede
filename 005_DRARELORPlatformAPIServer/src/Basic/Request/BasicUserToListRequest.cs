/*
 * Paged user list filtered by company name and department name, returning
 * BasicBaseUserListResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据公司名称查询用到列表请求
    /// </summary>
    public class BasicUserToListRequest : AbsNetGatewayRequest<BasicBaseUserListResponse>
    {
        /// <summary>
        /// Returns the fixed method name. No rule is applied, so either name may be null, and
        /// PageIndex and PageSize are not range-checked, so defaults of 0 pass validation.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.user.tolist";
        }
        /// <summary>
        /// 公司名称
        /// </summary> 
        public string CompanyName { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string DepartmentName { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize { get; set; }

    }
}
