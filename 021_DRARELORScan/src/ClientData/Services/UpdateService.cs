/*
 * Asks a remote update service whether a newer client version exists and launches the external
 * updater when one does. A static constructor sets up one shared HTTP client. Its base address
 * comes from the UpdateUrl app setting or, when that is empty, from the configured channel, and it
 * has a 3-second timeout. ProcessUpdate is the entry point: it builds the JSON request, and
 * CheckUpdate posts it and writes the answer to PluginConsts.CheckVersionPath only when an upgrade
 * is needed. CheckFile then reads that file back, so the file carries state between the calls and
 * CheckUpdate must run first in each round.
 */
using NewLife;
using NewLife.Xml;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Update;
using DRARELOR.Scan.Utilities;

using Setting = DRARELOR.Scan.Client.Setting;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>
    /// The client and base URL are static, so all instances share them and the static constructor
    /// runs once per process.
    /// </summary>
    public class UpdateService
    {
        /// <summary>
        /// 升级通道
        /// </summary>
        private static HttpClientHelp hc;

        /// <summary>
        /// 升级服务地址
        /// </summary>
        public static string baseUrl;
        // 未配置升级地址时，通过通道节点获取升级通道的值，
        // 通道节点值不同，对应的升级通道不同，即是升级服务地址不同。
        static UpdateService()
        {
            hc = new HttpClientHelp();
            var SetModel = XmlConfig<Setting>.Current;
            var strUrl = ConfigurationManager.AppSettings["UpdateUrl"];
            if (strUrl.IsNullOrEmpty())
            {
                strUrl = ChannelTools.GetUrl(SetModel.Channel);
            }

            baseUrl = strUrl;
            // An empty or relative URL makes new Uri throw inside the static constructor, after
            // which every use of UpdateService fails with TypeInitializationException.
            hc.HttpClient.BaseAddress = new Uri(baseUrl);
            // The timeout covers each request. A slow server surfaces as an exception, which
            // ProcessUpdate catches and logs.
            hc.HttpClient.Timeout = TimeSpan.FromSeconds(3);
        }
        /// <summary>
        /// 检查更新信息
        /// </summary>
        /// <param name="json">请求内容</param>
        /// <param name="softVersion">当前程序版本信息</param>
        public void CheckUpdate(string json, string softVersion)
        {
            // Deleting first means that after this call the file exists only if this response
            // asked for an upgrade. Any throw below, or a no-upgrade answer, leaves no file.
            if (File.Exists(PluginConsts.CheckVersionPath)) File.Delete(PluginConsts.CheckVersionPath);
            var uriPath = "/api/DispatchPower/CheckUpdate";
            XLogHelper.LogInfo("baseUrl：" + baseUrl + uriPath);
            var responseString = Post(uriPath, json);
            XLogHelper.LogInfo("===========检查升级返回：" + Regex.Unescape(responseString));
            // HTTP error statuses have already thrown in Post, so this branch deals only with a
            // successful response that has an empty body.
            if (!responseString.IsNullOrEmpty())
            {
                // The reply is nested: the outer ZALRORELModel holds a data string that itself
                // contains the CheckVersionRes JSON.
                var respModel = responseString.DeserializeObject<ZALRORELModel>();
                if (respModel.data.IsNullOrEmpty()) throw new Exception("服务端操作出错！");
                var respBizData = respModel.data.DeserializeObject<CheckVersionRes>();
                if (respBizData.status && respBizData.result != null)
                {
                    // RequestTime and CurrentVertion are stamped locally so the saved file records
                    // when, and from which version, the check was made.
                    respBizData.result.RequestTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    respBizData.result.CurrentVertion = softVersion;
                    if (respBizData.result.upgrade)
                    {
                        XLogHelper.LogInfo("===========检查升级返回：需要升级");
                        // The whole CheckVersionRes is saved, not just result, so CheckFile can
                        // check status and result again.
                        File.WriteAllText(PluginConsts.CheckVersionPath, respBizData.SerializeObject(), Encoding.UTF8);
                    }
                    else
                    {
                        XLogHelper.LogInfo("===========检查升级返回：不需要升级");
                    }
                }
                else
                {
                    XLogHelper.LogInfo("===========检查升级返回：异常");
                    throw new Exception(string.Format("请求升级版本号异常！{0}, {1}", respBizData.status, respBizData.result));
                }
            }
            else throw new Exception("服务端连接失败！");
        }

        /// <summary>
        /// 从我们的拿到的文件里，读取检查升级结果
        /// </summary>
        /// <param name="verEntity"></param>
        /// <returns></returns>
        public bool CheckFile(out VersionEntity verEntity, out bool isNeedUpdate)
        {
            XLogHelper.LogInfo("==========CheckFile开始");
            // Out values are reset first, so every false return leaves verEntity null and
            // isNeedUpdate false.
            verEntity = null;
            isNeedUpdate = false;
            // CheckUpdate writes the file only for an upgrade, so after a successful no-upgrade
            // check this returns false and ProcessUpdate logs the CheckFileError message.
            if (!File.Exists(PluginConsts.CheckVersionPath))
            {
                XLogHelper.LogInfo("===========缺少检查升级文件");
                return false;
            }
            var FileTxt = File.ReadAllText(PluginConsts.CheckVersionPath);
            if (string.IsNullOrEmpty(FileTxt))
            {
                XLogHelper.LogInfo("===========检查升级文件为空文件");
                return false;
            }
            var respModel = JsonConvert.DeserializeObject<CheckVersionRes>(FileTxt);
            if (!respModel.status || respModel.result == null)
            {
                XLogHelper.LogInfo(string.Format("===========检查升级文件格式异常！{0}, {1}", respModel.status, respModel.result));
                return false;
            }
            verEntity = respModel.result;
            XLogHelper.LogInfo("===========检查升级文件成功");
            if (verEntity.upgrade) isNeedUpdate = true;
            return true;
        }

        /// <summary>
        /// 非同步模式（使用于调用的地方是非异步操作的过程）
        /// </summary>
        /// <param name="urlRes"></param>
        /// <param name="reqData">默认的application/json; charset=utf-8 </param>
        /// <returns></returns>
        static string Post(string urlRes, string reqData)
        {
            using (var content = new StringContent(reqData))
            {
                // Replaces StringContent's default text/plain media type; the UTF-8 charset is
                // left in place.
                content.Headers.ContentType.MediaType = "application/json";
                var client = hc.HttpClient;
                // Task.Run moves the async calls to the thread pool before blocking on Result, so
                // a UI synchronization context cannot deadlock the wait. Failures arrive wrapped
                // in AggregateException.
                using (var resMsg = Task.Run(() => client.PostAsync(urlRes, content)).Result)
                {
                    resMsg.EnsureSuccessStatusCode();
                    return Task.Run(() => resMsg.Content.ReadAsStringAsync()).Result;
                }
            }
        }

        /// <summary>
        /// 开始检查并处理更新
        /// </summary>
        /// <param name="softVersion">当前程序版本信息</param>
        /// <param name="siteCode">站点</param>
        /// <param name="userCode">工号</param>
        /// <param name="provinceID">provinceID</param>
        /// <param name="cityID">cityID</param>
        /// <returns>false:不执行其它操作</returns>
        public bool ProcessUpdate(string softVersion, string siteCode, string userCode, int provinceID, int cityID)
        {
            try
            {
                XLogHelper.LogInfo($"开始检查并处理更新.当前VERSION:{softVersion}工号:{userCode}站点:{siteCode}:省:{provinceID}:市：{cityID}");
                // An empty token from GetCfg or an empty softVersion ends the check with false
                // before any request is sent.
                var appNewToken = LocalUpdateService.GetCfg("AliToken.json".GetFullPath());

                if (softVersion.IsNullOrEmpty() || appNewToken.IsNullOrEmpty())
                {
                    // Only *** is logged in place of the token value.
                    XLogHelper.LogInfo("更新信息缺失," + "softVersion：" + softVersion + "appNewToken：" + (appNewToken.IsNullOrEmpty() ? "" : "***"));
                    return false;
                }

                var json = new
                {
                    softVersion,
                    silentCfg = appNewToken,
                    provinceID,
                    cityID,
                    siteCode,
                    userCode
                }.SerializeObject();
                //处理服务端检查更新时的操作,生成本地的检查版本文件
                CheckUpdate(json, softVersion);
                //从生成的文件获取版本的结果
                VersionEntity respBizData;
                bool blIsNewVer;
                // Only a readable file whose result has upgrade set leads to the updater. Every
                // other outcome falls through to return false.
                if (CheckFile(out respBizData, out blIsNewVer))
                {
                    if (respBizData.upgrade)
                    {
                        XLogHelper.LogInfo("===========检查升级：需要升级");
                        // This is the only path by which ProcessUpdate returns true.
                        return ProcesstUpdProc(respBizData.force);
                    }
                    XLogHelper.LogInfo("===========检查升级：不需要升级，已经更新到最新");
                }
                else
                {
                    XLogHelper.LogInfo("===========检查升级：发生错误，reason:CheckFileError");
                }
            }
            catch (Exception ex)
            {
                // Timeouts, HTTP errors, parse failures and the exceptions thrown by CheckUpdate
                // all end here. Each is logged and turned into a false result.
                XLogHelper.LogError($"***检查升级异常:{ex}");
            }
            return false;
        }

        /// <summary>
        /// 开始处理更新
        /// </summary>
        /// <param name="forceUpd">强制更新标志</param>
        /// <returns></returns>
        bool ProcesstUpdProc(bool forceUpd)
        {
            // A successful launch of the updater at PluginConsts.UpdatePath returns true whatever
            // forceUpd is.
            if (ToolProcess.Start(PluginConsts.UpdatePath, "收货开单"))
                return true;
            MessageBox.Show("更新异常，请咨询客户端设计人员处理", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
            // After a failed launch and the message box, a forced update still returns true and an
            // optional one returns false.
            return forceUpd ? true : false;
        }
    }
}
