/*
 * Resolves a named service URL from a JSON file called EnvConfig in the working directory.
 * EnvConfigHelper loads it into a static cache on the first lookup; EnvSwap 0 picks the release
 * URL and any other value the test URL. Any failure falls back to a fixed gateway URL.
 */
namespace DRARELOR.Platform.API.Utils
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// 拿到环境配置
    /// </summary>

    public class EnvConfig
    {
        //0 使用正式环境
        //1 使用测试环境
        public int EnvSwap { get; set; }
        /// <summary>
        /// Searched by exact, case-sensitive ConfigName; with duplicate names List.Find returns the
        /// first.
        /// </summary>
        public List<EnvConfigUrl> EnvConfigUrls { get; set; }
    }

    /// <summary>
    /// 环境配置项
    /// </summary>
    public class EnvConfigUrl
    {
        /// <summary>
        /// 配置名
        /// </summary>
        public string ConfigName { get; set; }

        /// <summary>
        /// 测试地址
        /// </summary>
        public string TestUrl { get; set; }

        /// <summary>
        /// 正式地址
        /// </summary>
        public string ReleaseUrl { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Describe { get; set; }
    }

    public class EnvConfigHelper
    {
        /// <summary>
        /// Stays null until a read succeeds, so every lookup retries the file until then.
        /// </summary>
        private static EnvConfig _config = null;
        /// <summary>
        /// 读取环境配置文件
        /// </summary>
        public static void ReadConfig()
        {
            try
            {
                string directoryInfo = Environment.CurrentDirectory; ;
                string path = Path.Combine(directoryInfo, "EnvConfig");
                // A missing file or malformed JSON throws here and is swallowed below, leaving
                // _config unchanged.
                string strConfig = File.ReadAllText(path, Encoding.UTF8);
                EnvConfig conf = JsonConvert.DeserializeObject<EnvConfig>(strConfig);
                _config = conf;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 根据环境配置名获取请求信息
        /// </summary>
        /// <param name="configName"></param>
        /// <returns></returns>
        public static string GetInfoByConfigName(string configName)
        {
            try
            {
                if (_config == null)
                {
                    ReadConfig();
                }
                // If _config is still null or no entry has this name, a dereference throws and the
                // catch returns the fallback URL.
                var info = _config.EnvConfigUrls.Find(ee => ee.ConfigName == configName);
                int evnswap = _config.EnvSwap;//获取当前环境
                if (evnswap == 0)
                    return info.ReleaseUrl;
                else
                    return info.TestUrl;
            }
            catch (Exception)
            {
                return "http://gateway.example/gateway";
            }
        }
    }
}
