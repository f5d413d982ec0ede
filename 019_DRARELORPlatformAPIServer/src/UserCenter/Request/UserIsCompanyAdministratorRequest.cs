/*
 * Request that sends a user ID and a company ID to ask about company administrator status.
 */
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.UserCenter.Request
{
    /// <summary>
    /// 判断是否是公司管理员
    /// </summary>
    public class UserIsCompanyAdministratorRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "usercenter.authorization.role.iscompanyadministrator";
        }

        /// <summary>
        /// Both IDs are plain longs with no Range check, so 0 is sent as is.
        /// </summary>
        public long UserID { get; set; }

        public long CompanyID { get; set; }

    }
}
