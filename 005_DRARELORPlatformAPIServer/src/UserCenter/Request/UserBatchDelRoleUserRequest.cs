/*
 * Carries role IDs, user IDs, the system AppId and the modifying user for the
 * usercenter.authorization.userrolebatchdelete call. It has the same list fields as
 * UserBatchAddRoleUserRequest, but ModifiedUserID takes the place of CreateUserID and there is no
 * Enabled flag.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    public class UserBatchDelRoleUserRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authorization.userrolebatchdelete";
        }
        /// <summary>
        /// 系统ID
        /// </summary>
        public String AppId { get; set; }
        /// <summary>
        /// 角色IDS
        /// </summary>
        public List<Int64> RoleIDs { get; set; }
        /// <summary>
        /// 用户IDS集合
        /// </summary>
        public List<Int64> UserIDs { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public Int64 ModifiedUserID { get; set; }
    }
}
