/*
 * Looks up an area by Name together with ParentID. Neither property has a validation attribute, so
 * both may be null. The reply type is the single-area BasicBaseAreaResponse rather than
 * BasicBaseAreaResponses.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据地区名称，查询地区信息，返回BasicBaseAreaResponse
    /// </summary>
    public class BasicAreaQueryByNameRequest : AbsNetGatewayRequest<BasicBaseAreaResponse>
    {
        protected override string ApiName()
        {
            return "basic.area.querybyname";
        }
        /// <summary>
        /// 地区名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 上级地区主键
        /// </summary>
        public long? ParentID { get; set; }
    }
}
