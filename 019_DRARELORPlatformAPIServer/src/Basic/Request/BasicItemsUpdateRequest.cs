/*
 * Request for the basic.items.update gateway API, carrying the item's AppID, ID, full name, code,
 * parent ID, modifying user, deletion code and enabled flag, typed to a plain NetGatewayResponse.
 * The DataAnnotations namespace is imported but no attribute is applied, so every field may be
 * null.
 */
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 修改类别请求
    /// </summary>
    public class BasicItemsUpdateRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Fixed literal, unaffected by the property values.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.update";
        }

        /// <summary>
        /// 应用来源
        /// </summary>
        public string AppID
        {
            // String with no Required attribute, so null is accepted.
            get;
            set;
        }

        /// <summary>
        /// 主键ID
        /// </summary>
        public long? ID
        {
            // Nullable key; an update without an ID is not rejected by this class.
            get;
            set;
        }

        /// <summary>
        /// 类别名称
        /// </summary>
        public string FullName
        {
            // Unvalidated name text; empty strings are allowed.
            get;
            set;
        }

        /// <summary>
        /// 表编号
        /// </summary>
        public string Code
        {
            // Unvalidated code string.
            get;
            set;
        }

        /// <summary>
        /// 上级主键ID
        /// </summary>
        public long? ParentID
        {
            // Nullable, so leaving it unset differs from assigning 0.
            get;
            set;
        }

        /// <summary>
        /// 修改人ID
        /// </summary>
        public long? ModifiedUserID
        {
            // Nullable user ID with no range check.
            get;
            set;
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeletionStateCode
        {
            // Nullable, so null is distinct from an explicit 0 deletion code.
            get;
            set;
        }

        /// <summary>
        /// 启用状态
        /// </summary>
        public int? Enabled
        {
            // Nullable int, so unset differs from an explicit 0.
            get;
            set;
        }
    }
}
