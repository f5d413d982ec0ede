using System.Collections.Concurrent;
using System.Reflection;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 程序集缓存：按名称加载一次，之后从缓存取
    /// </summary>
    public sealed class CacheManagerHelper
    {
        private static readonly CacheManagerHelper instance = new CacheManagerHelper();
        private readonly ConcurrentDictionary<string, Assembly> assemblies = new ConcurrentDictionary<string, Assembly>();

        public static CacheManagerHelper Instance
        {
            get { return instance; }
        }

        public Assembly Load(string assemblyName)
        {
            return assemblies.GetOrAdd(assemblyName, name => Assembly.Load(name));
        }
    }
}
