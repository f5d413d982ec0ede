/*
 * Request for the basic.items.itemdetailstolist gateway API, listing detail records for a table
 * name and an optional parent ID. It is typed to the plural BasicBaseItemsItemDetailsResponses.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 获取类别信息集合请求
    /// </summary>
    public class BasicItemsItemDetailsToListRequest
        : AbsNetGatewayRequest<BasicBaseItemsItemDetailsResponses>
    {
        /// <summary>
        /// Constant literal; the properties do not change it.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.itemdetailstolist";
        }

        /// <summary>
        /// 表名
        /// </summary>

        public string TableName { get; set; }

        /// <summary>
        /// 上级主键ID
        /// </summary>

        public long? ParentID { get; set; }
    }
}
