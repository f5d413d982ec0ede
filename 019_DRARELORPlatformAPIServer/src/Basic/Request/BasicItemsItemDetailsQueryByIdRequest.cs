/*
 * Request for the basic.items.itemdetailsquerybyid gateway API, looking up one detail record by
 * table name and nullable ID. It is typed to the singular BasicBaseItemsItemDetailsResponse.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 按照ID查询类别请求
    /// </summary>
    public class BasicItemsItemDetailsQueryByIdRequest
        : AbsNetGatewayRequest<BasicBaseItemsItemDetailsResponse>
    {
        /// <summary>
        /// Returns a constant; no property affects the name.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.itemdetailsquerybyid";
        } 

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 主键ID
        /// </summary>
        public long? ID { get; set; }
    }
}
