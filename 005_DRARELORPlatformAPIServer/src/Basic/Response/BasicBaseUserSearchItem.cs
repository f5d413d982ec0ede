using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// One page of user search hits. BaseUsers and Results are lists that stay null when the
    /// payload carries none, so check them before enumerating.
    /// </summary>
    public class BasicBaseUserSearchItem
    {
        public List<UserResults> Results { get; set; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 页码大小
        /// </summary>		
        public int PageSize { get; set; }
        /// <summary>
        /// 记录总数
        /// </summary>		
        public int RecordCount { get; set; }
    }
    /// <summary>
    /// Slim search hit. ID is a non-nullable long here, unlike the long? keys elsewhere, so a
    /// missing ID reads as 0.
    /// </summary>
    public class UserResults {
        /// <summary>
        /// 用户 Id
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        /// <value>编号</value>
        public string Code { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string RealName { get; set; }
    }

    public class BasicBaseUserSearchResponse : DRARELOR.Platform.API.Gateway.Net.NetGatewayResponse<BasicBaseUserSearchItem> { }
}
