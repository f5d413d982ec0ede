/*
 * A static wrapper over the process-wide MemoryCache.Default that stores values with an absolute
 * expiry and reads them back cast to the requested type. Its keys are shared with any other code
 * that uses the default cache.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;

namespace DRARELOR.Scan.ClientData.Common
{
    public class MemorycacheHelper
    {
        /// <summary>
        /// Measured in seconds, so an entry lasts one hour when Set is given no ticks.
        /// </summary>
        static long defaultTimeOut = 3600;
        public static void Set<T>(string key, T t, long? ticks = null)
        {
            MemoryCache cache = MemoryCache.Default;
            if (ticks != null)
            {
                // ticks is treated as milliseconds: 5000 expires the entry 5 seconds after this
                // call, however often it is read. Setting an existing key replaces both its value
                // and its expiry.
                cache.Set(key, t, new DateTimeOffset(DateTime.Now.AddMilliseconds((double)ticks)));
            }
            else
            {
                cache.Set(key, t, new DateTimeOffset(DateTime.Now.AddSeconds(defaultTimeOut)));
            }
        }
        /// <summary>
        /// 获取缓存值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public static T GetValue<T>(string key)
        {
            MemoryCache cache = MemoryCache.Default;
            T t = default(T);
            var obj = cache.Get(key);
            if (obj != null)
            {
                // This cast throws InvalidCastException when the stored object is not a T. A
                // missing or expired key returns default(T), so a stored 0 or null cannot be told
                // apart from an absent one.
                t = (T)obj;
            }
            return t;
        }
        /// <summary>
        /// 是否存在缓存
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool Exists(string key)
        {
            MemoryCache cache = MemoryCache.Default;
            return cache.Contains(key);
        }
        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="key"></param>
        public static void Remove(string key)
        {
            MemoryCache cache = MemoryCache.Default;
            cache.Remove(key);
        }
    }
}
