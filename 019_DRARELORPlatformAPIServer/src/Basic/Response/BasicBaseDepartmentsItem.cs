/*
 * Wraps one page of department records. BaseDepartment holds the rows, and PageSize, PageIndex and
 * RecordCount carry the paging figures reported with them. It has the same shape as
 * BasicBaseListItem<T>, but the list has a department-specific name instead of Results.
 */
using DRARELOR.Platform.API.Server.Basic.Response;
using System.Collections.Generic;
using DRARELOR.Platform.API.Server.Basic.Response.Order;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseDepartmentsItem
    {
        /// <summary>
        /// 部门信息
        /// </summary>
        public List<BasicBaseDepartmentItem> BaseDepartment
        {
            get;
            set;
        }

        /// <summary>
        /// 页大小
        /// </summary>
        public int PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// 当前页
        /// </summary>
        public int PageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public int RecordCount
        {
            get;
            set;
        }
    }
}
