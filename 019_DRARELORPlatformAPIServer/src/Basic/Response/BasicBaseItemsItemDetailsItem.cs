using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{

    /// <summary>
    /// The detail rows of an enumeration item. ParentID links a detail to its parent item.
    /// </summary>
    public class BasicBaseItemsItemDetailsItem
    {
        /// <summary>
        /// 明细ID
        /// </summary>
        public long? ID
        {
            get;
            set;
        }

        /// <summary>
        /// 父ID
        /// </summary>
        public long? ParentID
        {
            get;
            set;
        }

        /// <summary>
        /// 明细代码
        /// </summary>
        public string ItemCode
        {
            get;
            set;
        }

        /// <summary>
        /// 明细名称
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }

        /// <summary>
        /// 明细值
        /// </summary>
        public string ItemValue
        {
            get;
            set;
        }

        /// <summary>
        /// 允许修改
        /// </summary>
        public int? AllowEdit
        {
            get;
            set;
        }

        /// <summary>
        /// 允许删除
        /// </summary>
        public int? AllowDelete
        {
            get;
            set;
        }

        /// <summary>
        /// 是否公共
        /// </summary>
        public int? IsPublic
        {
            get;
            set;
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public int? Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// 状态
        /// </summary>
        public int? DeletionStateCode
        {
            get;
            set;
        }

        /// <summary>
        /// 排序码
        /// </summary>
        public long? SortCode
        {
            get;
            set;
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateOn
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public long? CreateUserID
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreateBy
        {
            get;
            set;
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人ID
        /// </summary>
        public long? ModifiedUserID
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人名称
        /// </summary>
        public string ModifiedBy
        {
            get;
            set;
        }
    }
}
