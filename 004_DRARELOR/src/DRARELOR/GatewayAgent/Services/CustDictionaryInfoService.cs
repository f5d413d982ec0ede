/*
 * Resolves a customer name for a key through a process-wide cache, falling back to VenusService on
 * a miss and returning an empty string on empty input, any exception or an unusable answer.
 */
using System;
using System.Collections.Concurrent;
using NewLife;
using NewLife.Log;

namespace DRARELOR.GatewayAgent.Services
{
    public class CustDictionaryInfoService
    {
        /// <summary>查询客户名称</summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static String Get(String key)
        {
            try
            {
                if (key.IsNullOrEmpty()) return "";

                // Trimmed and lower-cased so that " ABC" and "abc" share one cache entry.
                key = key.ToLower().Trim();
                if (cache.TryGetValue(key, out var name)) return name;

                var ret = VenusService.GetDictionaryInfo_NoException(key);
                if (ret.Status && !String.IsNullOrEmpty(ret.Name))
                {
                    cache[key] = ret.Name;
                    return ret.Name;
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return "";
        }

        static ConcurrentDictionary<String, String> cache = new ConcurrentDictionary<string, string>();
    }
}
