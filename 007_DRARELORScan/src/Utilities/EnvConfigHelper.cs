/*
 * Looks up a named URL in an environment JSON file and caches the parsed file in a static field
 * after the first successful read. GetInfoByConfigName loads the file on demand, then returns the
 * release or the test URL of the named entry depending on EnvSwap; any failure is logged and turns
 * into null.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using DRARELOR.GatewayAgent;
using DRARELOR.Scan.Model;

namespace DRARELOR.Scan.Utilities
{
    public class EnvConfigHelper
    {
        static EnvConfig _config = null;

        /// <summary>
        /// 读取
        /// </summary>
        public static void ReadConfig()
        {
            try
            {
                // The file name has no extension and is resolved against the current working
                // directory, not the executable's folder.
                string configPath = System.IO.Path.Combine(Environment.CurrentDirectory, "EnvConfig");
                string configJson = System.IO.File.ReadAllText(configPath, Encoding.UTF8);
                EnvConfig config = Newtonsoft.Json.JsonConvert.DeserializeObject<EnvConfig>(configJson);
                // Left unchanged when reading or parsing fails, so a later lookup tries the file
                // again.
                _config = config;
            }
            catch (Exception e)
            {
                LogUtil.WriteException(e);
            }
        }


        public static string GetInfoByConfigName(string configName)
        {
            try
            {
                if (_config == null)
                {
                    ReadConfig();
                }
                // Takes the first entry with that name; with no match url is null, the property
                // access below throws, and the catch turns that into null.
                EnvConfigUrl url = _config.EnvConfigUrls.Find(ee => ee.ConfigName == configName);
                int swap = _config.EnvSwap;
                // Only 0 selects ReleaseUrl; 1, 2 or any other value selects TestUrl.
                if (swap == 0)//0:生产环境
                {
                    return url.ReleaseUrl;
                }
                else//值为1:预发布环境 2：测试环境
                {
                    return url.TestUrl;
                }
            }
            catch (Exception e)
            {
                LogUtil.WriteException(e);
                return null;
            }
        }
    }
}
