/*
 * Fetches the departments of one subsidiary company by CompanyID and replies with
 * BasicBaseDepartmentCIdResponse. CompanyID is a nullable long under Required, so null fails but 0
 * is accepted.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;


namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 部门通过子公司主键获取
    /// </summary>
    public class BasicDeptQueryByCompanyIdRequest : AbsNetGatewayRequest<BasicBaseDepartmentCIdResponse>
    {
        /// <summary>
        /// 公司主键ID
        /// </summary>
        [Required(ErrorMessage = "公司CompanyID不能为空")]
        public long? CompanyID { get; set; }
        protected override string ApiName()
        {
            return "basic.department.querybycompanyid";
        }
    }
}
