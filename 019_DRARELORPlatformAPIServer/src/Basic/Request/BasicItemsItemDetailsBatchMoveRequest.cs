/*
 * Request for the basic.items.itemdetailsbatchmoveto gateway API, carrying a table name, a record
 * ID, the modifying user's ID and a new parent ID, and typed to a plain NetGatewayResponse. None
 * of its properties has a validation attribute, so null IDs are not caught here.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量移动类别请求
    /// </summary>
    public class BasicItemsItemDetailsBatchMoveRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Returns the same literal on every call and reads none of the properties below.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.itemdetailsbatchmoveto";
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
        public long? ModifiedUserId { get; set; }

        /// <summary>
        /// 父主键ID
        /// </summary>
        public long? ParentID { get; set; }
    }
}
