using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询地址库(根据关键字前辍索引查询)
    /// </summary>
    public class BasicAreaSearchRequest : AbsNetGatewayRequest<BasicBaseAreaSearchResponse>
    {

        /// <summary>
        /// PageSize and PageIndex are plain ints without Range, so they default to zero when unset
        /// and are not checked here; every other field is optional.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.area.search";
        }
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword { get; set; }
        /// <summary>
        /// 地区层级
        /// </summary>
        public LevelEnum? Level { get; set; }
        /// <summary>
        /// 地区ID
        /// </summary>
        public long? ID { get; set; }
        /// <summary>
        /// 上级地区ID
        /// </summary>
        public long? ParentID { get; set; }
        /// <summary>
        /// 返回记录条数
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 记录开始点
        /// </summary>
        public int PageIndex { get; set; }
    }
}
