using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// The flags here are int? rather than bool?, so Enabled and AllowEdit arrive as numbers.
    /// </summary>
    public class BasicBaseItemsItem
    {
        /// <summary>
        /// ID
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
        /// 枚举代码
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// 枚举名称
        /// </summary>
        public string FullName
        {
            get;
            set;
        }

        /// <summary>
        /// 数据库表
        /// </summary>
        public string TargetTable
        {
            get;
            set;
        }

        /// <summary>
        /// 是否为树型
        /// </summary>
        public int? IsTree
        {
            get;
            set;
        }

        /// <summary>
        /// 引用枚举代码
        /// </summary>
        public string UseItemCode
        {
            get;
            set;
        }

        /// <summary>
        /// 引用枚举名称
        /// </summary>
        public string UseItemName
        {
            get;
            set;
        }

        /// <summary>
        /// 引用枚举值
        /// </summary>
        public string UserItemValue
        {
            // The property name is bound to the JSON key by name, so renaming it changes which key
            // it reads.
            get;
            set;
        }

        /// <summary>
        /// 允许编辑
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
        /// 删除状态
        /// </summary>
        public int? DeletionStateCode
        {
            get;
            set;
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Descroiption
        {
            // The property name is bound to the JSON key by name, so renaming it changes which key
            // it reads.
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
        /// 排序码
        /// </summary>
        public long? SortCode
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
        /// 创建人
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
        /// 修改人
        /// </summary>
        public string ModifiedBy
        {
            get;
            set;
        }
    }
}
