/*
 * Sends the client's upgrade fields as JSON to the update server's check action and returns the
 * server's VersionEntity. The response is unwrapped twice: the outer model's data string is itself
 * JSON for CheckVersionRes. Unlike UpdateHelper.CheckFile, every failure throws instead of
 * returning null.
 */
using NewLife.Log;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using DRARELOR.Scan.Update.Models;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// Wraps the update server's check endpoint; each instance replaces the shared static client,
    /// but every request is sent to the calling instance's own BaseUrl.
    /// </summary>
    public class UpdateInterfaceHelper
    {
        public string BaseUrl { get; set; }
        private static Utilities.HttpClientHelp hc;

        public UpdateInterfaceHelper(string baseUrl)
        {
            this.BaseUrl = baseUrl;
            hc = new Utilities.HttpClientHelp();
            // new Uri throws on a null, relative or malformed baseUrl. The 30-second timeout
            // applies to each request on this client.
            hc.HttpClient.BaseAddress = new Uri(baseUrl);
            hc.HttpClient.Timeout = TimeSpan.FromSeconds(30);
        }

        /// <summary>
        /// 检查升级
        /// </summary>
        /// <param name="um"></param>
        /// <returns></returns>
        public VersionEntity Check(UpgradeModel um)
        {


            // The anonymous type's property names become the JSON keys, so renaming a UpgradeModel
            // property changes the request.
            string reqData = JsonNetHelper.SerializeObject(new
            {
                um.VersionMark,
                um.SoftVersion,
                um.ProvinceID,
                um.CityID,
                um.SiteCode,
                um.UserCode,
                um.AppKey
            });

            XLogHelper.LogInfo($"请求信息:url={BaseUrl}{ACTION} json={reqData}");
            // Uri combining differs from the string join in the log line above. A base ending in
            // "/api/" gives ".../api/Update/CheckUpdate", but a base ending in "/api" drops the
            // "api" segment.
            var resData = Post(new Uri(new Uri(BaseUrl), ACTION).ToString(), reqData);
            XLogHelper.LogInfo($"请求结果:{System.Text.RegularExpressions.Regex.Unescape(resData)}");
            if (string.IsNullOrEmpty(resData))
                throw new Exception("检查版本接口失败响应为空");
            var r = JsonNetHelper.DeserializeObject<ZALRORELModel>(resData);
            if (r == null)
                throw new Exception("检查版本接口失败响应为空2");
            if (string.IsNullOrEmpty(r.data))
                throw new Exception("检查版本接口失败响应为空2");
            var d = JsonNetHelper.DeserializeObject<CheckVersionRes>(r.data);
            // The inner response needs a true status and a non-null result; anything else is
            // reported through the exception below.
            if (d != null && d.status && d.result != null)
            {
                return d.result;

            }
            // Reached with a null d when data parses to null; the message then shows empty values.
            throw new Exception($"更新接口返回失败 status={d?.status}  result={d?.result}");
        }




        const string ACTION = @"Update/CheckUpdate";


        private static string Post(string urlRes, string reqData)
        {
            var srCnt = new StringContent(reqData);
            // StringContent starts as text/plain with a UTF-8 charset, and only the media type is
            // changed, so the charset stays.
            srCnt.Headers.ContentType.MediaType = "application/json";
            HttpClient client = hc.HttpClient;
            // The async call runs on a pool thread while this thread blocks on Result, so failures
            // arrive wrapped in an AggregateException.
            var resMsg = Task.Run(() => client.PostAsync(urlRes, srCnt)).Result;
            // A non-success status code throws HttpRequestException before the body is read.
            resMsg.EnsureSuccessStatusCode();
            return Task.Run(() => resMsg.Content.ReadAsStringAsync()).Result;
        }
    }
}
