/*
 * Generic page wrapper carrying the page number, page size, record count, total pages and that
 * page's data list.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Outlet.Response
{
    public class PageBean<T>
    {
        public int PageNum { get; set; }
        public int PageSize { get; set; }
        public int Count { get; set; }
        public int TotalPage { get; set; }
        public List<T> Data { get; set; }
    }
}
