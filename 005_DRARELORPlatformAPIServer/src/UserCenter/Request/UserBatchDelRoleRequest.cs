/*
 * Carries a list of role IDs and an AppId for the usercenter.authorization.batchdelete call;
 * neither is checked for null or emptiness here.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.UserCenter.Response;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    public class UserBatchDelRoleRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authorization.batchdelete";
        }
        public List<Int64> Id { get; set; }
        public string AppId { get; set; }
    }
}
