/*
 * Collects call statistics for one URL: total and successful calls, summed and extreme costs, and
 * a count per error message. IncError(Exception) reduces an exception to one message and passes it
 * to IncError(string, int), which adds to the dictionary under a lock, while MinMax updates the
 * cost extremes without locking.
 */
using NewLife;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARELOR.Scan.Remoting
{
    public class ApiState
    {
        /// <summary>
        /// Static, so every ApiState instance shares this single lock, and error updates for
        /// different URLs wait on each other.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// 地址
        /// </summary>
        public string Url { get; set; }

        public int _Total = 0;
        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get => _Total; private set => _Total = value; }

        public int _Success = 0;
        /// <summary>
        /// 成功数
        /// </summary>
        public int Success { get => _Success; private set => _Success = value; }

        /// <summary>
        /// Keyed by error message; IncError(string, int) adds to an existing value instead of
        /// overwriting it.
        /// </summary>
        private IDictionary<string, int> _Error = new Dictionary<string, int>();
        /// <summary>
        /// 错误数，key为错误项，value为数量
        /// </summary>
        public IDictionary<string, int> Error { get => _Error; set => _Error = value; }

        public int _TotalCost = 0;
        /// <summary>
        /// 总耗时
        /// </summary>
        public int TotalCost { get => _TotalCost; private set => _TotalCost = value; }

        public int _MaxCost = 0;
        /// <summary>
        /// 最大耗时
        /// </summary>
        public int MaxCost { get => _MaxCost; private set => _MaxCost = value; }

        public int _MinCost = 0;
        /// <summary>
        /// 最小耗时
        /// </summary>
        public int MinCost { get => _MinCost; private set => _MinCost = value; }


        /// <summary>
        /// 增加错误，便捷方法
        /// </summary>
        /// <param name="ex"></param>
        public void IncError(Exception ex)
        {
            // For an AggregateException this takes the inner exception of the first
            // HttpRequestException, else the first WebException. A lone HttpRequestException gives
            // its inner exception and a WebException gives itself. If none of these yields an
            // exception, ex.GetTrue() is used.
            Exception ex2 = null;
            if (ex is AggregateException ae)
            {
                ex2 = ae.InnerExceptions?.FirstOrDefault(d => d is System.Net.Http.HttpRequestException)?.InnerException;
                if (ex2 == null)
                    ex2 = ae.InnerExceptions?.FirstOrDefault(d => d is System.Net.WebException);
            }
            else if (ex is System.Net.Http.HttpRequestException hre)
            {
                ex2 = hre.InnerException;
            }
            else if (ex is System.Net.WebException webe)
            {
                ex2 = webe;
            }

            if (ex2 == null) ex2 = ex.GetTrue();

            var err = ex2.Message;
            // An empty message is not counted.
            if (!err.IsNullOrEmpty()) IncError(err, 1);
        }

        /// <summary>
        /// 增加错误，便捷方法，线程安全
        /// </summary>
        /// <param name="err"></param>
        /// <param name="val"></param>
        public void IncError(string err, int val)
        {
            lock (obj)
            {
                // With "timeout" already at 2, IncError("timeout", 1) stores 3; a new key stores
                // val as passed.
                if (_Error.ContainsKey(err))
                {
                    var key = _Error[err];
                    val += key;
                }

                _Error[err] = val;
            }
        }

        /// <summary>
        /// 最大耗时和最小耗时
        /// </summary>
        /// <param name="costMs"></param>
        public void MinMax(int costMs)
        {
            if (_MaxCost < costMs) _MaxCost = costMs;
            // A MinCost of 0 means no sample yet, so the first call sets it: costs 30 then 10 give
            // MaxCost 30 and MinCost 10. A 0 ms sample is replaced by the next call.
            if (_MinCost == 0 || _MinCost > costMs) _MinCost = costMs;
        }
    }
}
