/*
 * Checks the update server for a newer version. The static constructor points a shared HttpClient
 * at the ZTURL app setting. NeedUpdate reads user, site, region and software version from
 * Config\Client.config, adds the edition mark from UpgradeConfig, and serializes them to JSON.
 * CheckUpdate posts that JSON to Update/CheckUpdate and turns the response's "data" member into a
 * VersionEntity. Both methods delete PluginConsts.CheckVersionPath: CheckUpdate before each
 * request, NeedUpdate when any step fails.
 */
using NewLife.Serialization;
using NewLife.Xml;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using DRARELOR.Channel.Core.Setting;


namespace DRARELOR.Scan.Update
{
    public class UpdateWorkHelper
    {
        //网络请求基地址
        private static string baseUrl;
        private static HttpClient hc;
        /// <summary>
        /// 静态构造
        /// </summary>
        static UpdateWorkHelper()
        {
            // A missing ZTURL setting throws here, so the first use of the class fails and later
            // uses also fail.
            hc = new HttpClient();
            baseUrl = GetValue("ZTURL");
            hc.BaseAddress = new Uri(baseUrl);
            hc.Timeout = TimeSpan.FromSeconds(30);
        }

        /// <summary>
        /// 检查是否需要下载
        /// </summary>
        /// <param name="SoftVersion"></param>
        /// <returns></returns>
        public VersionEntity NeedUpdate(out string SoftVersion)
        {
            try
            {
                var cfgPath = Path.Combine(Paths.BaseDirectory, @"Config\Client.config");
                LogHelper.WriteMessage($"准备读取配置文件为升级做准备:{cfgPath}");
                if (!File.Exists(cfgPath))
                    throw new Exception("软件版本未获取到！" + cfgPath + " 不存在！");
                // Takes the first top-level element of the file; a missing child element throws on
                // .Value, and a non-numeric ProvinceID or CityID throws in Convert.ToInt32.
                var info = XDocument.Load(cfgPath).Elements()
                    .Select(m => new
                    {
                        UserCode = m.Element("UserCode").Value,
                        SiteCode = m.Element("SiteCode").Value,
                        ProvinceID = Convert.ToInt32(m.Element("ProvinceID").Value),
                        CityID = Convert.ToInt32(m.Element("CityID").Value),
                        SoftVersion = m.Element("SoftVersion").Value
                    }).First();

                // Only editionMark comes from UpgradeConfig; the other request fields come from
                // Client.config.
                var defaultCfg = UpgradeConfig.Current;
                SoftVersion = info.SoftVersion;
                var json = JsonNetHelper.SerializeObject(new
                {
                    requestVersion = SoftVersion,
                    editionMark = defaultCfg.editionMark,
                    provinceId = info.ProvinceID,
                    cityId = info.CityID,
                    siteCode = info.SiteCode,
                    businessCode = info.UserCode,
                });
                return CheckUpdate(json, SoftVersion);
            }
            catch (Exception ex)
            {
                // On failure the check-version file is removed, the error is logged, and the
                // exception is rethrown to the caller.
                if (File.Exists(PluginConsts.CheckVersionPath))
                    File.Delete(PluginConsts.CheckVersionPath);
                LogHelper.WriteMessage($"检查更新失败{ex}");
                throw ex;
            }
        }

        /// <summary>
        /// 检查版本
        /// </summary>
        /// <param name="json"></param>
        /// <param name="softVersion"></param>
        /// <returns></returns>
        public VersionEntity CheckUpdate(string json, string softVersion)
        {
            if (File.Exists(PluginConsts.CheckVersionPath))
                File.Delete(PluginConsts.CheckVersionPath);
            var url = "Update/CheckUpdate";
            LogHelper.WriteMessage($"请求信息:url={baseUrl}{url} json={json}");
            var responseStr = Post(url, json);
            LogHelper.WriteMessage($"请求结果:{System.Text.RegularExpressions.Regex.Unescape(responseStr)}");
            if (!string.IsNullOrEmpty(responseStr))
            {
                // The response must be a JSON object; its "data" member becomes the VersionEntity,
                // and a null conversion result throws.
                var config = new JsonParser(responseStr).Decode().ToDictionary() as IDictionary<string, object>;
                config.TryGetValue("data", out var data);
                var obj = JsonHelper.Convert<VersionEntity>(data);
                if (obj == null)
                    throw new Exception("检查版本接口失败响应为空");
                return obj;
            }
            else
            {
                throw new Exception("检查版本接口失败响应为空");
            }
        }

        public static string GetValue(string appSettingName)
        {
            // A missing setting and an empty one are both treated as absent and throw.
            var value = ConfigurationManager.AppSettings[appSettingName] ?? "";

            if (string.IsNullOrEmpty(value))
            {
                throw new Exception("配置 " + appSettingName + " 不存在，请确认！");
            }

            return value;
        }

        private static string Post(string urlRes, string reqData)
        {
            var content = new StringContent(reqData);
            content.Headers.ContentType.MediaType = "application/json";
            // The async calls run on the thread pool and are waited on, which blocks the caller;
            // any status outside the 2xx range throws in EnsureSuccessStatusCode.
            var resMsg = Task.Run(() => hc.PostAsync(urlRes, content)).Result;
            resMsg.EnsureSuccessStatusCode();
            return Task.Run(() => resMsg.Content.ReadAsStringAsync()).Result;
        }
    }
}
