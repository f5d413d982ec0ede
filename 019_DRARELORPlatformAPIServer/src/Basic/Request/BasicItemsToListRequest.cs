/*
 * Request for the basic.items.tolist gateway API, typed to BasicBaseItemsListResponse, combining
 * an AppID, an optional parent ID, an optional ID list and paging fields. Paging fields are plain
 * ints without validation attributes, so unset ones hold 0.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Basic类别请求
    /// </summary>
    public class BasicItemsToListRequest
        : AbsNetGatewayRequest<BasicBaseItemsListResponse>
    {
        /// <summary>
        /// Constant API name shared by every instance.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.tolist";
        }

        /// <summary>
        /// 应用来源
        /// </summary>
        
        public string AppID
        {
            // Plain auto-property; no attribute requires an AppID.
            get;
            set;
        }

        /// <summary>
        /// 上级主键ID
        /// </summary>
        
        public long? ParentID
        {
            // Nullable, so an unassigned parent stays null rather than 0.
            get;
            set;
        }

        /// <summary>
        /// 主键ID列表
        /// </summary>
        public List<long> IDs
        {
            // Null until assigned; nothing here requires the list or checks it for duplicates.
            get;
            set;
        }

        /// <summary>
        /// 每页显示数量
        /// </summary>
        public int PageSize
        {
            // Non-nullable int with no range check, so an unassigned page size is 0.
            get;
            set;
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex
        {
            // Likewise 0 when unassigned; no lower bound is enforced here.
            get;
            set;
        }

        /// <summary>
        /// 记录总数（优先使用此参数）
        /// </summary>
        public int RecordCount
        {
            // Plain int defaulting to 0; this class applies no validation to it.
            get;
            set;
        }
    }
}
