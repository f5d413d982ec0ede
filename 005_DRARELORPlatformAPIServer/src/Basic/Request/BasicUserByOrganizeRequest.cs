using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Paged search by organization with optional filters; the reply is read as a user list.
    /// </summary>
    public class BasicUserByOrganizeRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
    {
        protected override string ApiName()
        {
            // Operation name the gateway uses to route this request.
            return "basic.user.querybyorganize";
        }
        /// <summary>
        /// 查询条件-部门ID
        /// [公司][部门][组ID]
        /// </summary>
        public long? OrganizeId { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 编号-工号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        public long? RoleID { get; set; }

        /// <summary>
        /// 保存用户的应用ID
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 角色
        /// </summary>
        public List<long> ExceptRoleIDs { get; set; }

        /// <summary>
        /// 是否忽略在职离职
        /// </summary>
        public bool IsIgnoreRecord { get; set; }
    }

}
