/*
 * Wraps the process-wide MemoryCache.Default and gives each entry an absolute lifetime of
 * ExpSecond seconds from the moment it is written. All instances share the same default cache, and
 * so does MemoryCacheTools. Keys and RemoveAll therefore reach entries written through any of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;

namespace System
{
  /// <summary>
  /// 基于默认内存缓存的帮助类，写入的内容按 ExpSecond 秒绝对到期
  /// </summary>
  public class MemoryCacheHelper
  {
    MemoryCache _cache = MemoryCache.Default;

    public MemoryCache Cache => _cache;

    public int ExpSecond { get; set; }
    public MemoryCacheHelper(int ExpSecond)
    {
      this.ExpSecond = ExpSecond;
    }

    public T Get<T>(string key, T defaultVal)
    {
      var val = _cache.Get(key);
      if (val == null)
        return defaultVal;
      // The cast throws if the stored value is of a different type.
      return (T)val;
    }



    public void Set<T>(string key, T val)
    {
      // For example, with ExpSecond 60 an entry expires 60 seconds after this call. Changing
      // ExpSecond later does not alter entries that already exist.
      DateTimeOffset expTime = DateTimeOffset.Now.AddSeconds(ExpSecond);
      Set<T>(key, val, expTime);
    }

    public void Remove(string key)
    {
      _cache.Remove(key);
    }

    public void RemoveAll()
    {
      var now = DateTimeOffset.Now;
      foreach (var kv in _cache)
      {
        // Rewrites each entry with an expiry 10 seconds in the past, so the cache treats it as
        // expired.
        var t = now.AddSeconds(-10);
        _cache.Set(kv.Key, kv.Value, t);
      }
    }

    private void Set<T>(string key, T val, DateTimeOffset expTime)
    {
      // Null values are skipped, because MemoryCache rejects a null value.
      if (val == null)
        return;
      _cache.Set(key, val, expTime);

    }

  }
}
