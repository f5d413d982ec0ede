/*
 * Request for the basic.items.querybyids gateway API, fetching several items by a list of IDs plus
 * an AppID, typed to BasicBaseItemsResponses. IDs stays null until a caller assigns a list.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量查询明细请求
    /// </summary>
    public class BasicItemsQueryByIdsRequest
        : AbsNetGatewayRequest<BasicBaseItemsResponses>
    {
        /// <summary>
        /// Returns a fixed name; the size of IDs does not matter to it.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.querybyids";
        }

        /// <summary>
        /// ID集合
        /// </summary>
        public List<long> IDs { get; set; }

        /// <summary>
        /// 应用来源
        /// </summary>
        public string AppID { get; set; }
    }
}
