/*
 * Fetches departments by a list of ids. Required on a List<long> checks only for null, so an empty
 * list passes validation, and this class does not remove duplicates.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据主键ID，查询部门
    /// </summary>
    public class BasicDeptQueryByIdsRequest : AbsNetGatewayRequest<BasicBaseDepartmentResponses>
    {

        protected override string ApiName()
        {
            return "basic.department.querybyids";
        }
        /// <summary>
        /// 主键ID
        /// </summary>
        [Required(ErrorMessage = "主键Id不能为空")]
        public List<long> IDs { get; set; }
    }
}
