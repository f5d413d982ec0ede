/*
 * Fetches the areas below ParentID, with Level giving the parent's tier as a LevelEnum. Both
 * properties are nullable and have no validation, so either can be left null. The reply is
 * BasicBaseAreaConnectResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据父级ID获取下级地区
    /// </summary>
    public class BasicAreaQueryCoreByParentIDRequest : AbsNetGatewayRequest<BasicBaseAreaConnectResponse>
    {
        /// <summary>
        /// 父级ID
        /// </summary>
        public long? ParentID { get; set; }

        /// <summary>
        /// 父级层级
        /// </summary>
        public LevelEnum? Level { get; set; }

        protected override string ApiName()
        {
            return "basic.area.querycorebyparentid";
        }
    }
}
