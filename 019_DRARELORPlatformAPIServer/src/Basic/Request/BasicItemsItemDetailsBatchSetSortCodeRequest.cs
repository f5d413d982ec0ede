/*
 * Request for the basic.items.itemdetailsbatchsetsortcode gateway API, holding a table name, a
 * record ID and the modifying user's ID, and typed to a plain NetGatewayResponse. It carries no
 * sort code value of its own.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量更改排序码请求
    /// </summary>
    public class BasicItemsItemDetailsBatchSetSortCodeRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Supplies the base request with a fixed API name, independent of any property value.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.itemdetailsbatchsetsortcode";
        } 

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 主键ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary>
        public long? ModifiedUserID { get; set; }
    }
}
