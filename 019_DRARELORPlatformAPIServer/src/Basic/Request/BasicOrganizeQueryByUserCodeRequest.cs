/*
 * Requests organization details for a user code through basic.organize.querybyusercode.
 */
#region

using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据用户编号获取网点ID、网点编号、名称（网点简称）、网点类别、省级场地接口请求类
    /// </summary>
    public class BasicOrganizeQueryByUserCodeRequest : AbsNetGatewayRequest<BasicBaseOrganizeResponse>
    {
        /// <summary>
        /// No attribute guards UserCode, so validation does not reject a null or empty code.
        /// </summary>
        public string UserCode { get; set; }
        protected override string ApiName()
        {
            return "basic.organize.querybyusercode";
        }
    }
}
