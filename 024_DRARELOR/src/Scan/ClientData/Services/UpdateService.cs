/*
 * Asks the update server whether a newer build exists and, if so, starts the updater.
 * ProcessUpdate reads the local VersionMark, builds a JSON request with the channel's app key and
 * calls CheckUpdate. CheckUpdate posts the request, unwraps the two-layer response and writes the
 * CheckVersion marker file only when an upgrade is needed. CheckFile then reads that marker back,
 * and only a valid marker with upgrade set leads ProcesstUpdProc to start the updater. The marker
 * is deleted at the start of every check, so a result from an earlier run cannot survive into this
 * one.
 */
using NewLife;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Update;
using DRARELOR.Scan.Update.Models;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>
    /// 客户端发送请求，把检查更新标记文件发送给更新程序
    /// 1. 写入检查标记文件
    /// 2. 启动更新程序
    /// 3. 没有启动则提示
    /// </summary>
    public class UpdateService
    {
        /// <summary>
        /// One HttpClient is shared by all instances and configured once in the static constructor.
        /// </summary>
        private static HttpClientHelp hc = new HttpClientHelp();

        /// <summary>
        /// Static field initializers run before the static constructor body, so baseUrl is already
        /// set when the base address is assigned.
        /// </summary>
        public static string baseUrl = ChannelTools.GetUrl(ConfigurationManager.AppSettings["Channel"]);

        static UpdateService()
        {
            hc.HttpClient.BaseAddress = new Uri(baseUrl);
            // A server slower than three seconds makes Post throw; ProcessUpdate catches that, and
            // start-up goes on with no update.
            hc.HttpClient.Timeout = TimeSpan.FromSeconds(3);
        }

        public void CheckUpdate(string json, string softVersion)
        {
            //删除文件，标记的是一次请求记录
            if (File.Exists(PluginConsts.CheckVersionPath))
                File.Delete(PluginConsts.CheckVersionPath);

            var url = "Update/CheckUpdate";
            // Only the logged copy is masked, for example "AppKey":"abc" becomes "AppKey":"***";
            // the request that is sent still carries the real key.
            var logJson = json == null ? null : Regex.Replace(json, "\"AppKey\"\\s*:\\s*\"[^\"]*\"", "\"AppKey\":\"***\"");
            XLogHelper.LogInfo("请求信息:url=" + baseUrl + url + " json=" + logJson);
            var rep = Post(url, json);
            XLogHelper.LogInfo("请求结果:" + Regex.Unescape(rep));
            if (!StringHelper.IsNullOrEmpty(rep))
            {
                // The response is an envelope whose data field is itself a JSON string,
                // deserialized a second time below.
                var rs = rep.DeserializeObject<ZALRORELModel>();
                if (StringHelper.IsNullOrEmpty(rs.data))
                {
                    throw new Exception("检查版本接口失败响应为空");
                }

                var res = rs.data.DeserializeObject<CheckVersionRes>();
                //检查检查接口响应
                if (res.status && res.result != null)
                {
                    // Stamped before saving, so the marker records when the check was made and
                    // from which version.
                    res.result.RequestTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    res.result.CurrentVertion = softVersion;

                    if (res.result.upgrade)
                    {
                        XLogHelper.LogInfo("需要更新，写入升级标记");
                        // The whole CheckVersionRes is saved, so CheckFile can apply the same
                        // status and result checks when it reads it back.
                        File.WriteAllText(PluginConsts.CheckVersionPath, res.SerializeObject(), Encoding.UTF8);
                    }
                    else
                    {
                        XLogHelper.LogInfo("设备管理检测无需更新，正常使用");
                    }
                }
                else
                {
                    XLogHelper.LogInfo("设备管理检测无需更新，正常使用");
                    // ProcessUpdate catches this, so a failed check does not stop start-up.
                    throw new Exception($"检查版本接口失败status={res.status} result={res.result}");
                }
            }
            else
            {
                throw new Exception("检查版本接口失败响应为空");
            }
        }

        /// <summary>
        /// Returns true only when the marker exists, is not empty, and parses with status true and
        /// a non-null result. isNeedUpdate mirrors result.upgrade, and both out values stay null or
        /// false on every false path.
        /// </summary>
        public bool CheckFile(out VersionEntity verEntity, out bool isNeedUpdate)
        {
            XLogHelper.LogInfo("更新程序检查标记文件是否完整");
            verEntity = null;
            isNeedUpdate = false;
            if (!File.Exists(PluginConsts.CheckVersionPath))
            {
                XLogHelper.LogInfo("文件不存在");
                return false;
            }

            var jsonInfo = File.ReadAllText(PluginConsts.CheckVersionPath);
            if (string.IsNullOrEmpty(jsonInfo))
            {
                XLogHelper.LogInfo("响应result为空");
                return false;
            }
            //检查检查接口响应
            var res = JsonConvert.DeserializeObject<CheckVersionRes>(jsonInfo);
            if (!res.status || res.result == null)
            {
                XLogHelper.LogInfo($"响应参数异常status={res.status} result={res.result}");
                return false;
            }

            verEntity = res.result;
            XLogHelper.LogInfo("检查完成，标记文件完整");
            if (verEntity.upgrade)
            {
                isNeedUpdate = true;
            }
            return true;

        }

        /// <summary>
        /// Returns true only when the updater was started, or when the update is forced. A missing
        /// version, no upgrade, or any exception (logged) all return false.
        /// </summary>
        public bool ProcessUpdate(string softVersion, string siteCode, string userCode, int provinceID, int cityID)
        {
            try
            {

                //必要的信息
                XLogHelper.LogInfo($" SoftVersion={softVersion} UserCode={userCode} SiteCode={siteCode} ProvinceID={provinceID} CityID={cityID}");

                //EXE包的内部版本
                var updateVersion = LocalUpdateService.GetCfg(PathHelper.GetFullPath("."));

                // GetCfg returns "0" rather than an empty string, so in practice this check only
                // trips on an empty softVersion.
                if (StringHelper.IsNullOrEmpty(softVersion) || StringHelper.IsNullOrEmpty(updateVersion))
                {
                    XLogHelper.LogInfo("基础信息不全无法检查更新 SoftVersion=" + softVersion + " editionMark=" + updateVersion);
                    return false;
                }

                // The app key depends on the Channel app setting and travels in the request body.
                var xs = (ChannelTools.GetMdmsAppKey(ConfigurationManager.AppSettings["Channel"]));
                var request = new
                {
                    SoftVersion = softVersion,
                    VersionMark = updateVersion,
                    ProvinceID = provinceID,
                    CityID = cityID,
                    SiteCode = siteCode,
                    UserCode = userCode,
                    AppKey = xs
                };
                var jsonRequest = request.SerializeObject();

                //请求检查接口
                CheckUpdate(jsonRequest, softVersion);


                VersionEntity verEntity;
                // When no upgrade is needed, CheckUpdate deleted the marker and wrote nothing, so
                // this returns false and the else branch logs a normal start.
                if (CheckFile(out verEntity, out bool isNeedUpdate))
                {
                    //有检查更新标记
                    if (verEntity.upgrade)
                    {
                        XLogHelper.LogInfo("需要更新，准备启动更新程序");
                        // The launch result becomes this method's return value.
                        return ProcesstUpdProc(verEntity.force);
                    }
                    else
                    {
                        XLogHelper.LogInfo("无需更新，正常启动");
                    }
                }
                else
                {
                    XLogHelper.LogInfo("标记文件检查失败，无需更新，正常启动");
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError($"检查版本出错:{e}");
            }

            return false;
        }

        /// <summary>
        /// 启动更新进程
        /// </summary>
        /// <param name="forceUpd"></param>
        /// <returns>更新程序启动成功或强制更新时返回true</returns>
        private bool ProcesstUpdProc(bool forceUpd)
        {
            //打开更新进程 传递参数 "CheckVersion"
            if (!ToolProcess.Start(PluginConsts.UpdatePath, PluginConsts.CheckVersion))
            {
                // Launch also fails when the exe is missing, because Start checks File.Exists. A
                // forced update still returns true after the message.
                MessageBox.Show("更新程序启动失败，请检查", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (!forceUpd)
                {
                    return false;
                }
            }
            return true;
        }


        private static string Post(string urlRes, string reqData)
        {
            using (var content = new StringContent(reqData))
            {
                // Replaces the text/plain media type that StringContent sets by default.
                content.Headers.ContentType.MediaType = "application/json";
                using (var response = hc.HttpClient.PostAsync(urlRes, content).Result)
                {
                    response.EnsureSuccessStatusCode();
                    return response.Content.ReadAsStringAsync().Result;
                }
            }
        }
    }
}
