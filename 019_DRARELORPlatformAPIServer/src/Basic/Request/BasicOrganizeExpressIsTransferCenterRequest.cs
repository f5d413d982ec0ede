/*
 * Carries only the organization ID for the basic.organizeexpress.istransfercenter call, answered
 * by a plain NetGatewayResponse.
 */
#region

using DRARELOR.Platform.API.Gateway.Net;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 更新转运中心状态接口请求类
    /// </summary>
    public class BasicOrganizeExpressIsTransferCenterRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // ID has no validation attribute, so an unset request keeps ID 0 and nothing rejects
            // it.
            return "basic.organizeexpress.istransfercenter";
        }

        #region 属性

        /// <summary>
        /// 组织机构ID
        /// </summary>
        public long ID { get; set; }

        #endregion

    }
}
