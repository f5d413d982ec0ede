/*
 * Request for the basic.items.querybyitemname gateway API, searching detail records by table name,
 * item name and an optional parent ID. It is typed to BasicBaseItemsItemDetailsResponses, the
 * plural response type also used by the list request.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 按照类别名称查询请求
    /// </summary>
    public class BasicItemsItemDetailsQueryByItemNameRequest
       : AbsNetGatewayRequest<BasicBaseItemsItemDetailsResponses>
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 上级主键ID
        /// </summary>
        public long? ParentID { get; set; }

        /// <summary>
        /// Declared after the properties; member order has no effect on the override.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.querybyitemname";
        }
    }
}
