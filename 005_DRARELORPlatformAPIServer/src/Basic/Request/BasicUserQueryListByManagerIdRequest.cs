/*
 * Paged request for the direct subordinates of one manager, returning BasicBaseUserListResponse.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 根据直属主管ID，获取直属下属列表请求
    /// </summary>
    public class BasicUserQueryListByManagerIdRequest : AbsNetGatewayRequest<BasicBaseUserListResponse>
    {
        /// <summary>
        /// Returns the fixed method name. None of ManagerId, PageIndex or PageSize is validated
        /// here, so each may be sent as its default 0.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.user.querylistbymanagerid";
        }
        
        /// <summary>
        /// 要查询的直属主管ID
        /// </summary> 
        public long ManagerId { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 页码大小
        /// </summary>
        public int PageSize { get; set; }

    }
}
