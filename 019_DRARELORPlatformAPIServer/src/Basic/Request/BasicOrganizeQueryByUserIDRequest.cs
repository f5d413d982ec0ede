/*
 * Asks basic.organize.querybyuserid about the organization tied to a user ID.
 */
#region

using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据用户ID判断网点信息是否存在接口请求类
    /// </summary>
    public class BasicOrganizeQueryByUserIDRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponse>
    {
        /// <summary>
        /// With no attributes on UserID, an unset value of 0 passes validation.
        /// </summary>
        public long UserID { get; set; }

        protected override string ApiName()
        {
            return "basic.organize.querybyuserid";
        }      
    }
}
