using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// CompanyID is a string while CompanyCode is a long, so the two must not be treated as the
    /// same type.
    /// </summary>
    public class BasicBaseDepartmentItem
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
        /// 上级标识
        /// </summary>
        public long? ParentID
        {
            get;
            set;
        }

        /// <summary>
        /// 部门代码
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// 部门简称
        /// </summary>
        public string ShortName
        {
            get;
            set;
        }

        /// <summary>
        /// 部门全称
        /// </summary>
        public string FullName
        {
            get;
            set;
        }

        /// <summary>
        /// 部门类型
        /// </summary>
        public long? CategoryCode
        {
            get;
            set;
        }

        /// <summary>
        /// 外线电话
        /// </summary>
        public string OuterPhone
        {
            get;
            set;
        }

        /// <summary>
        /// 内线电话
        /// </summary>
        public string InnerPhone
        {
            get;
            set;
        }

        /// <summary>
        /// 传真
        /// </summary>
        public string Fax
        {
            get;
            set;
        }

        /// <summary>
        /// 记录状态ID
        /// </summary>
        public int? DeletionStateCode
        {
            // The deletion state is int? here but long? on the area item; any code that compares
            // the two must allow for that.
            get;
            set;
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool? Enabled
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
        /// 创建日期
        /// </summary>
        public DateTime? CreateOn
        {

            get;
            set;
        }

        /// <summary>
        /// 创建人Id
        /// </summary>
        public long? CreateUserID
        {
            get;
            set;
        }

        /// <summary>
        ///  创建人
        /// </summary>
        public string CreateBy
        {
            get;
            set;
        }

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人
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

        /// <summary>
        /// 负责人
        /// </summary>
        public string Manager
        {
            get;
            set;
        }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string ManagerMobile
        {
            get;
            set;
        }

        /// <summary>
        /// QQ
        /// </summary>
        public string ManagerQQ
        {
            get;
            set;
        }

        /// <summary>
        /// 上级名称
        /// </summary>
        public string ParentName
        {
            get;
            set;
        }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyID
        {
            get;
            set;
        }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName
        {
            get;
            set;
        }

        /// <summary>
        /// 公司编码
        /// </summary>
        public long? CompanyCode

        {
            // Unlike the area and organization models, this company code is numeric.
            get;
            set;
        }

        /// <summary>
        ///  上级编码
        /// </summary>
        public string ParentCode
        {
            get;
            set;
        }

        /// <summary>
        ///  部门类型名称
        /// </summary>
        public string CategoryName
        {
            get;
            set;
        }

        /// <summary>
        /// 负责人ID
        /// </summary>
        public string ManagerID
        {
            get;
            set;
        }
    }
}
