/*
 * Keeps call statistics for one endpoint: total calls, successes and a count for each kind of
 * error. IncError(Exception) reduces an exception to a text key, then passes it to
 * IncError(String, Int32), which adds to that key's count under a lock. DecError subtracts only
 * from keys that already exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace DRARELOR.Scan.Remoting
{
    /// <summary>API状态，次数、异常、成功</summary>
    public class ApiState
    {
        /// <summary>接口地址</summary>
        public String Url { get; set; }

        public Int32 _Total;
        /// <summary>调用次数</summary>
        public Int32 Total { get { return _Total; } private set { _Total = value; } }

        public Int32 _Success;
        /// <summary>成功次数</summary>
        public Int32 Success { get { return _Success; } private set { _Success = value; } }

        private IDictionary<String, Int32> _Error = new Dictionary<String, Int32>();
        /// <summary>错误类型及次数</summary>
        public IDictionary<String, Int32> Error { get { return _Error; } set { _Error = value; } }

        /// <summary>异常数量自增</summary>
        /// <param name="ex"></param>
        public void IncError(Exception ex)
        {
            // 先取HttpRequestException的内部异常或WebException
            Exception inner = null;
            var agg = ex as AggregateException;
            // For an AggregateException, the inner exception of the first HttpRequestException
            // wins; otherwise the first WebException itself is used.
            if (agg != null) inner = agg.InnerExceptions?.FirstOrDefault(d => d is HttpRequestException)?.InnerException ?? agg.InnerExceptions?.FirstOrDefault(d => d is WebException);
            else
            {
                var hre = ex as HttpRequestException;
                if (hre != null) inner = hre.InnerException;
                else
                {
                    var web = ex as WebException;
                    if (web != null) inner = web;
                }
            }
            // Falls back to ex.GetTrue() when no candidate was found, such as an
            // HttpRequestException whose InnerException is null.
            if (inner == null) inner = ex.GetTrue();

            var name = inner.GetType().Name;
            // The key joins the chosen exception's type name with the outer message, so the same
            // type with a different message gets its own entry.
            name += "_" + ex.Message;
            IncError(name, 1);
        }

        /// <summary>
        /// Static, so every ApiState instance shares this one lock.
        /// </summary>
        private static readonly Object obj = new Object();
        /// <summary>异常数量自增</summary>
        /// <param name="err"></param>
        /// <param name="val"></param>
        public void IncError(String err, Int32 val)
        {
            lock (obj)
            {
                if (_Error.ContainsKey(err))
                {
                    var num = _Error[err];
                    // For example, an existing count of 3 plus val 1 stores 4; a new key stores
                    // val unchanged.
                    val += num;
                }

                _Error[err] = val;
            }
        }

        /// <summary>异常数量自减</summary>
        /// <param name="err"></param>
        /// <param name="val"></param>
        public void DecError(String err, Int32 val)
        {
            lock (obj)
            {
                Int32 num;
                // Unknown keys are ignored, not created; there is no floor, so a count of 1 minus
                // 2 becomes -1.
                if (!_Error.TryGetValue(err, out num)) return;

                num -= val;
                _Error[err] = num;
            }
        }
    }
}
