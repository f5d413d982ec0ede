/*
 * Request for the basic.items.querybyid gateway API, fetching one item by nullable ID together
 * with an AppID string, typed to BasicBaseItemsResponse. Neither property is validated.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询明细请求
    /// </summary>
    public class BasicItemsQueryByIdRequest
        : AbsNetGatewayRequest<BasicBaseItemsResponse>
    {
        /// <summary>
        /// Same literal on every call.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.querybyid";
        }

        /// <summary>
        /// 主键ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 应用来源
        /// </summary>
        public string AppID { get; set; }
    }
}
