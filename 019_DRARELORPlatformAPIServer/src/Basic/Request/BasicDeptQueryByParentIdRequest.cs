/*
 * Lists departments under ParentID. ParentID is a non-nullable int, narrower than the long ids
 * used elsewhere, and Required never rejects a value type. A request that leaves it unset
 * therefore carries 0 without a validation error.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 部门通过上级部门主键获取部门信息
    /// </summary>
    public class BasicDeptQueryByParentIdRequest : AbsNetGatewayRequest<BasicBaseDepartmentResponses>
    {

        protected override string ApiName()
        {
            return "basic.department.querybyparentid";
        }
        /// <summary>
        /// 父级ID
        /// </summary>
        [Required(ErrorMessage = "父级主键ParentID不能为空")]
        public int ParentID { get; set; }
    }
}
