/*
 * Generic page container holding one page of results with its page size, page index and total
 * record count.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Outlet.Relation.Response
{
    public class Response<TResult> where TResult : class
    {
        public List<TResult> Results { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int RecordCount { get; set; }
    }
}
