/*
 * Carries lists of role IDs and user IDs plus the creating user for the
 * usercenter.authorization.userrolebatchadd call.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    public class UserBatchAddRoleUserRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authorization.userrolebatchadd";
        }

        public String AppId { get; set; }
        public List<Int64> RoleIDs { get; set; }
        public List<Int64> UserIDs { get; set; }
        public Int64 CreateUserID { get; set; }
        /// <summary>
        /// Enabled reads true unless a caller sets it to false.
        /// </summary>
        public bool Enabled { get; set; } = true;
    }
}
