/*
 * Wraps one page of BasicBaseItemsItem records under the name Items, with PageIndex, PageSize and
 * RecordCount alongside. It repeats the BasicBaseListItem<T> shape with a fixed element type.
 */
using DRARELOR.Platform.API.Server.Basic.Response.Order;
using System.Collections.Generic;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseItemsListItem
    {
        /// <summary>
        /// 项目列表
        /// </summary>
        public List<BasicBaseItemsItem> Items
        {
            get;
            set;
        }

        /// <summary>
        /// 页号
        /// </summary>
        public int PageIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 每页数量
        /// </summary>
        public int PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// 记录条数
        /// </summary>
        public int RecordCount
        {
            get;
            set;
        }
    }
}
