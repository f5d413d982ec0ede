using System;
using System.Collections.Concurrent;
using NewLife;

namespace DRARELOR.Scan.ClientData.AppServices
{
    /// <summary>服务端字典（VenusService.GetDictionaryInfo）的取值，进程内缓存</summary>
    public static class DictionaryInfoService
    {
        /// <summary>网点工具-客服电话的地址</summary>
        public const string TBL_SEARCH_URL = "TBL_SEARCH_URL";
        /// <summary>网点工具-软件下载的地址</summary>
        public const string TBL_DOWNLOAD_URL = "TBL_DOWNLOAD_URL";
        /// <summary>网点工具-外场验货的地址</summary>
        public const string TBL_EXTRACT_URL = "TBL_EXTRACT_URL";
        /// <summary>启动时自动打开窗口/安装插件的开关</summary>
        public const string TBL_WINDOW_AUTO_OPEN = "TBL_WINDOW_AUTO_OPEN";
        /// <summary>接驳站扫描是否需要设置中心</summary>
        public const string SengcatIsSetting = "SengcatIsSetting";

        private static readonly ConcurrentDictionary<string, string> _cache = new ConcurrentDictionary<string, string>();

        /// <summary>字典值（有缓存），取不到为 null</summary>
        public static string Get(string key)
        {
            if (key.IsNullOrEmpty()) return null;
            if (_cache.TryGetValue(key, out var value)) return value;
            value = GetWithoutCache(key);
            if (value != null) _cache[key] = value;
            return value;
        }

        /// <summary>字典值（直接问服务端），取不到为 null</summary>
        public static string GetWithoutCache(string key)
        {
            var model = VenusService.GetDictionaryInfo_NoException(key);
            return model != null && model.Status ? model.Name : null;
        }
    }
}
