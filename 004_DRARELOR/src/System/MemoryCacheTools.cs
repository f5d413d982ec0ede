/*
 * Static shortcuts over MemoryCache.Default with an absolute expiry chosen per call. The cache is
 * shared with MemoryCacheHelper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;

namespace System
{
  public static class MemoryCacheTools
  {
    public static MemoryCache Cache => MemoryCache.Default;

    public static T Get<T>(string key)
    {
      // For a missing key the null is cast to T, which throws when T is a value type.
      return (T)Cache.Get(key);
    }

    public static T Get<T>(string key, T defaultVal)
    {
      var val = Cache.Get(key);
      if (val == null)
        return defaultVal;
      return (T)val;
    }

    public static void Set<T>(string key, T val, int expSecond)
    {
      DateTime expTime = DateTime.Now.AddSeconds(expSecond);
      Cache.Set(key, val, (DateTimeOffset)expTime);
    }

    public static void Set<T>(string key, T val)
    {
      // Int32.MaxValue seconds is about 68 years, which in practice means the entry never expires.
      Set<T>(key, val, Int32.MaxValue);
    }

    public static void Remove(string key)
    {
      Cache.Remove(key);
    }

  }
}
