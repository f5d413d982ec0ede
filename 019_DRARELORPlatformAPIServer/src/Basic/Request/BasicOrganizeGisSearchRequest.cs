#region

using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询附近网点列表服务请求类
    /// </summary>
    public class BasicOrganizeGisSearchRequest : AbsNetGatewayRequest<BasicOrganizeGisSearchResponse>
    {
       

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // This names the nearby-site search. No property carries validation, so unset
            // coordinates are sent as 0 and 0. IsForeign defaults to true unless the caller sets
            // it otherwise.
            return "basic.organizegis.nearsearch";
        }

        #region 属性

        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// 范围区间米/里
        /// </summary>
        public Precision Precision { get; set; }
        /// <summary>
        /// 是否对外（当前已不使用）
        /// </summary>
        public bool IsForeign { get; set; } = true;

        #endregion

    }
}
