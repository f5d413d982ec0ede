/*
 * Holds one page of T results with its paging figures; nothing here computes or checks them, so
 * they agree only as far as whoever fills them makes them.
 */
using System.Collections.Generic;

namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// 带泛型的分页数据传输对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PageDTO<T>
    {
        public List<T> List { get; set; }
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int TotalPage { get; set; }
        public int StartRow { get; set; }
        public int EndRow { get; set; }
        public long TotalRow { get; set; }
    }
}
