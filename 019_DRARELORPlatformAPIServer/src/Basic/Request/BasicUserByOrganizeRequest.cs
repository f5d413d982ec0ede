/*
 * Queries a page of users under one organization node, optionally narrowed by real name, code,
 * role, application ID and excluded roles, and returns BasicBaseUsersResponse. No property carries
 * a validation attribute, so every filter is optional at this layer.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据组织结构查询用户列表
    /// </summary>
    public class BasicUserByOrganizeRequest : AbsNetGatewayRequest<BasicBaseUsersResponse>
    {
        protected override string ApiName()
        {
            return "basic.user.querybyorganize";
        }

        #region 参数
        /// <summary>
        /// 父级ID（可以是公司ID、部门ID或工作组ID）
        /// </summary>
        public long? OrganizeId { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string RealName { get; set; }
      
        
        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 角色ID
        /// </summary>
        public long? RoleID { get; set; }

        /// <summary>
        /// 业务系统标识
        /// </summary>
        public string AppId { get; set; }


        /// <summary>
        /// Has no Range attribute, unlike the contact-list and search requests, so 0 or a negative
        /// page number passes validation unchanged.
        /// </summary>
        public Int32 PageIndex { set; get; }

        /// <summary>
        /// Likewise unchecked, so a page size of 0 and a null ExceptRoleIDs list are both left as
        /// they are.
        /// </summary>
        public Int32 PageSize { set; get; }
        /// <summary>
        /// 排除拥有的角色
        /// </summary>
        public List<long> ExceptRoleIDs { get; set; }

        /// <summary>
        /// 是否忽略记录数
        /// </summary>
        public bool IsIgnoreRecord { get; set; } 


        #endregion
    }
}
