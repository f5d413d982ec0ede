/*
 * Wraps the id in a BasicOrganizeQueryByIdRequest and sends it through a new DrarelorApiClient
 * with the GatewayAccount credentials. The BasicBaseOrganizeResponse is returned as the gateway
 * gives it, with no status check.
 */
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Request;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 通过调用网关对组织机构的增删改查
    /// </summary>
    public class OrganizeAgent
    {
        /// <summary>
        /// 根据ID查询组织信息
        /// </summary>
        public BasicBaseOrganizeResponse OrganizeQueryById(long id)
        {
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<BasicBaseOrganizeResponse>(new BasicOrganizeQueryByIdRequest() { Id = id });

            return result;
        }
       
    }
}
