/*
 * Shapes an intercept service reply: a status, message and code around a list of items, each with
 * a bill code, id, type, offset, expiry and extend string.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.Model
{
    /// <summary>
    /// 拦截接口返回
    /// </summary>
    public class InterceptResult
    {
        public class Result
        {
            public List<ResultItem> result { get; set; }
            public string message { get; set; }
            public string statusCode { get; set; }
            public string status { get; set; }
        }

        public class ResultItem
        {
            public string extend { get; set; }
            /// <summary>
            /// offset and expireDate are long numbers rather than dates, so turning them into times
            /// is left to the caller.
            /// </summary>
            public long offset { get; set; }
            public string billCode { get; set; }
            public long expireDate { get; set; }
            public string id { get; set; }
            public short type { get; set; }
        }
    }
}
