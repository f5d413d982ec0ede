/*
 * Holds one page of users. BaseUsers comes with the PageSize, PageIndex and RecordCount needed to
 * page through the rest, and the page is returned through BasicBaseUserListResponse.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// The paging counters are non-nullable ints, so they read as 0 when missing. BaseUsers is a
    /// reference and can still be null.
    /// </summary>
    public class BasicBaseUserListItem
    {
        /// <summary>
        /// 分公司下所有用户信息
        /// </summary>
        public List<BasicBaseUserItem> BaseUsers { get; set; }
        /// <summary>
        /// 页码大小
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 记录总数
        /// </summary>
        public int RecordCount { get; set; }
    }

    public class BasicBaseUserListResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponse<BasicBaseUserListItem> { }
}
