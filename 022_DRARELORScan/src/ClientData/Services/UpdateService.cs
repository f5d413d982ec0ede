/*
 * Checks a remote service for a newer software version and, when one is offered, starts the
 * separate update program. ProcessUpdate builds the request from the local version mark and the
 * channel's app key. CheckUpdate posts it and writes the answer to a marker file only when an
 * upgrade is offered, and CheckFile reads that marker back to decide whether to launch the
 * updater. All requests share one static HttpClient, which the static constructor sets up.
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
using DRARELOR.Scan.Update.Commons;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan.ClientData.Services
{
    public class UpdateService
    {
        static HttpClientHelp hc = new HttpClientHelp();
        public static string baseUrl = null;
        /// <summary>
        /// Runs once before first use: picks the base URL from the Channel app setting and fixes
        /// the shared client's base address and a 3-second timeout for every Post call.
        /// </summary>
        static UpdateService()
        {
            var channel = ConfigurationManager.AppSettings["Channel"];
            var url = ChannelTools.GetUrl(channel);
            baseUrl = url;
            //初始化上下文使用同一个HttpClient
            hc.HttpClient.BaseAddress = new Uri(baseUrl);
            hc.HttpClient.Timeout = TimeSpan.FromSeconds(3);
        }
        public void CheckUpdate(string json,string softVersion)
        {
            // The old marker is deleted first, so a failed check or one with no upgrade cannot
            // leave a stale upgrade request behind.
            if (File.Exists(PluginConsts.CheckVersionPath))
            {
                File.Delete(PluginConsts.CheckVersionPath);
            }
            string cmethod = "Update/CheckUpdate";
            //写日志
            XLogHelper.LogInfo($"请求信息:url={baseUrl}{cmethod} json={json}");
            var res = Post(cmethod,json);
            XLogHelper.LogInfo("请求结果:" + Regex.Unescape(res));
            
             if (!res.IsNullOrEmpty())
            {
                // The response is an envelope whose data field holds a second JSON string, which
                // is deserialized again into CheckVersionRes.
                var resultModel = JsonNetHelper.DeserializeObject<ZALRORELModel>(res);
                if (resultModel.data.IsNullOrEmpty()) throw new Exception("检查版本接口失败响应为空");
                var checkVersionRes = JsonNetHelper.DeserializeObject<CheckVersionRes>(resultModel.data);
                if (checkVersionRes != null && checkVersionRes.status && checkVersionRes.result != null)
                {
                    // The request time and current version are stamped onto the result before it
                    // is saved, so the marker records when the check ran and from which version.
                    checkVersionRes.result.RequestTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    checkVersionRes.result.CurrentVertion = softVersion;

                    if (checkVersionRes.result.upgrade)
                    {
                        XLogHelper.LogInfo("需要更新，写入升级标记");
                        File.WriteAllText(PluginConsts.CheckVersionPath, JsonNetHelper.SerializeObject(checkVersionRes), Encoding.UTF8);
                    }
                    else
                    {
                        XLogHelper.LogInfo("设备管理检测无需更新，正常使用");
                    }
                }
                else
                {
                    XLogHelper.LogInfo("设备管理检测无需更新，正常使用");

                    // A null response object, a false status or a null result counts as a failed
                    // check and throws, and ProcessUpdate catches and logs it.
                    throw new Exception($"检查版本接口失败status={checkVersionRes?.status} result={checkVersionRes?.result}");
                }
            }
            else
            {
                throw new Exception("检查版本接口失败响应为空");
            }
         
        }
        /// <summary>
        /// 校验标记文件是否合规
        /// 不规则则无法调用检查版本接口
        /// </summary>
        /// <returns>true合规，false不合规</returns>
        public bool CheckFile(out VersionEntity verEntity, out bool isNeedUpdate)
        {
            XLogHelper.LogInfo("更新程序检查标记文件是否完整");
            // The out values start as null and false so every early return leaves them defined;
            // isNeedUpdate becomes true only after a fully valid marker with upgrade set.
            verEntity = null;
            isNeedUpdate = false;
            if (!File.Exists(PluginConsts.CheckVersionPath))
            {
                XLogHelper.LogInfo("文件不存在");
                return false;
            }
            string txt = File.ReadAllText(PluginConsts.CheckVersionPath);
            if (string.IsNullOrEmpty(txt))
            {
                XLogHelper.LogInfo("响应result为空");
                return false;
            }
            var checkVersionRes = JsonConvert.DeserializeObject<CheckVersionRes>(txt);
            if (checkVersionRes == null || !checkVersionRes.status || checkVersionRes.result == null)
            {
                XLogHelper.LogInfo($"响应参数异常status={checkVersionRes?.status} result={checkVersionRes?.result}");
                return false;
            }
            verEntity = checkVersionRes.result;
            XLogHelper.LogInfo($"检查完成，标记文件完整");
            if(verEntity.upgrade==true)
            {
                isNeedUpdate = true;
            }
            
            return true;
        }

        /// <summary>
        /// 流程更新操作
        /// </summary>
        /// <param name="softVersion"></param>
        /// <param name="siteCode"></param>
        /// <param name="userCode"></param>
        /// <param name="provinceID"></param>
        /// <param name="cityID"></param>
        public bool ProcessUpdate(string softVersion, string siteCode, string userCode, int provinceID, int cityID)
        {
            try
            {
                //检查版本
                XLogHelper.LogInfo($" SoftVersion={softVersion} UserCode={userCode} SiteCode={siteCode} ProvinceID={provinceID} CityID={cityID}");
                // The version mark comes from the configuration in the current directory; without
                // it, or without a software version, no request is sent and false is returned.
                var cfgDir = PathHelper.GetFullPath(".");
                var editionMark = LocalUpdateService.GetCfg(cfgDir);
                if (softVersion.IsNullOrEmpty() || editionMark.IsNullOrEmpty())
                {
                    XLogHelper.LogInfo($"基础信息不全无法检查更新 SoftVersion={softVersion} editionMark={editionMark}");

                    return false;
                }
                var jsonStr = JsonNetHelper.SerializeObject(new
                {
                    SoftVersion = softVersion,
                    VersionMark = editionMark,
                    ProvinceID = provinceID,
                    CityID = cityID,
                    SiteCode = siteCode,
                    UserCode = userCode,
                    AppKey = ChannelTools.GetMdmsAppKey( ConfigurationManager.AppSettings["Channel"])
                });
                //获取Plaza（配送APP）设备管理平台发布的最新软件版本
               CheckUpdate(jsonStr, softVersion);
                VersionEntity verEntity;
                bool isNeedUpdate;
                // CheckUpdate writes the marker only when an upgrade is offered, so after a
                // successful check a missing marker means no update is needed.
                if (CheckFile(out verEntity,out isNeedUpdate))
                {
                    if (verEntity.upgrade == true)
                    {
                        XLogHelper.LogInfo("需要更新，准备启动更新程序");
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
            catch (Exception ex)
            {
                // Any failure, including a network error, a non-success status or a failed check,
                // is logged here and the method returns false.
                XLogHelper.LogError($"检查版本出错:{ex}");
            }
            return false;
        }

        /// <summary>
        /// 处理更新
        /// </summary>
        /// <param name="forceUpd">是否强制更新</param>
        private bool ProcesstUpdProc(bool forceUpd)
        {
            // Starts the updater with the CheckVersion argument; if it fails to start, the user is
            // told, and a forced update still returns true while an optional one returns false.
            if (!ToolProcess.Start(PluginConsts.UpdatePath, PluginConsts.CheckVersion))
            {
                MessageBox.Show("更新程序启动失败，请检查", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return forceUpd;
            }
            return true;
        }
        private static string Post(string urlRes, string reqData)
        {
            // StringContent defaults to text/plain, so the media type is switched to JSON; the
            // call blocks on the result, and EnsureSuccessStatusCode throws on any status outside
            // 2xx.
            using (var reqContent = new StringContent(reqData))
            {
            reqContent.Headers.ContentType.MediaType = "application/json";

            var client = hc.HttpClient;
            using (var result = client.PostAsync(urlRes, reqContent).Result)
            {
            result.EnsureSuccessStatusCode();
            var content = result.Content.ReadAsStringAsync().Result;
            
            return content;
            }
            }
        }
    }
}
