/*
 * Request for the basic.items.itemdetailsquerybyitemcode gateway API, looking up a detail record
 * by table name and item code. Its response type is BasicBaseItemsItemDetailsResponse, the
 * singular form, unlike the list requests below.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据编码查询字典请求
    /// </summary>
    public class BasicItemsItemDetailsQueryByCodeRequest
        : AbsNetGatewayRequest<BasicBaseItemsItemDetailsResponse>
    {
        /// <summary>
        /// Fixed literal, returned unchanged on every call.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.itemdetailsquerybyitemcode";
        } 

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string ItemCode { get; set; }
    }
}
