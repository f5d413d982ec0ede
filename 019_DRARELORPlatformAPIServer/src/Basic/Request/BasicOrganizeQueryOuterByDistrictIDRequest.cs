/*
 * Queries organization address entries for a district ID through
 * basic.organize.queryouterbydistrictid. The call is typed to return
 * BasicBaseOrganizeOuterItemsResponse.
 */
#region

using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据ADSL DistrictID查找网点地址信息接口请求类
    /// </summary>
    public class BasicOrganizeQueryOuterByDistrictIDRequest : AbsNetGatewayRequest<BasicBaseOrganizeOuterItemsResponse>
    {

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // DistrictID has no Range or Required, so validation does not reject an unset 0.
            return "basic.organize.queryouterbydistrictid";
        }

        #region 属性

        /// <summary>
        /// ADSL行政区ID
        /// </summary>
        public long DistrictID { get; set; }
        #endregion

    }
}
