using System;
using System.Runtime.Caching;

namespace DRARELOR.Scan.Client.Common
{
    /// <summary>进程内缓存：按键取值</summary>
    public static class Memorycache3Helper
    {
        internal static readonly MemoryCache Cache = new MemoryCache("Memorycache3");

        /// <summary>按键取出并转为 T，没有或类型不符时为 default</summary>
        public static T GetAs<T>(string key) => key != null && Cache.Get(key) is T t ? t : default;
    }

    /// <summary>进程内缓存：按键存值</summary>
    public static class Memorycache3Helper<T>
    {
        /// <summary>存入（不过期）</summary>
        public static void Set(string key, T value)
        {
            if (key == null) return;
            if (value == null) Memorycache3Helper.Cache.Remove(key);
            else Memorycache3Helper.Cache.Set(key, value, ObjectCache.InfiniteAbsoluteExpiration);
        }
    }
}
