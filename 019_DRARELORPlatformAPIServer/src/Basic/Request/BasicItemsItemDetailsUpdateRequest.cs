using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 修改类别请求
    /// </summary>
    public class BasicItemsItemDetailsUpdateRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// All fields are nullable, so an update can leave any of them unset instead of sending a
        /// zero.
        /// </summary>
        protected override string ApiName()
        {
            // Operation name for updating one dictionary entry, including its DeletionStateCode
            // and SortCode.
            return "basic.items.itemdetailsupdate";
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
        /// 编码
        /// </summary>
        public string ItemCode { get; set; }

        /// <summary>
        /// 上级主键ID
        /// </summary>
        public long? ParentID { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary>
        public long? ModifiedUserID { get; set; }

        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeletionStateCode { get; set; }

        /// <summary>
        /// 排序码
        /// </summary>
        public long? SortCode { get; set; }
    }
}
