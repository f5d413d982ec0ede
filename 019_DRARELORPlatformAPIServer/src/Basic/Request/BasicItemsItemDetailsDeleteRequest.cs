/*
 * Request for the basic.items.itemdetailsdelete gateway API, naming the table and record ID to
 * delete and the user who makes the change, typed to a plain NetGatewayResponse. No property is
 * validated, so any of them may be left null or empty.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 删除类别请求
    /// </summary>
    public class BasicItemsItemDetailsDeleteRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Constant API name, the only behaviour this class overrides.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.itemdetailsdelete";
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
