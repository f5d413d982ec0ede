/*
 * Sends GET, POST and QR-image requests for a relative path to one of the two domains held in
 * LogonUrl. The static flag LogonUrl.DefaultDomainException, shared across calls, picks the
 * domain. While the flag is false, the default domain is tried first. If HttpHelper reports
 * needInteractiveLogon, the flag is set to true and the request is repeated once on the backup
 * domain. These methods never clear the flag, so later calls go straight to the backup domain.
 * Afterwards ShowMessage may open a modal MessageBox, so callers need a UI context and block until
 * the user dismisses it. GetImage takes an absolute URL and does no domain switching and no
 * message handling.
 */
using DRARELOR.GatewayAgent.DataModel;
using DRARELOR.GatewayAgent.Logon;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Collections.Generic;

namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// SecurityCenterClient相关通信
    /// </summary>
    public class SecurityCenterClient
    {
        /// <summary>
        /// 根据URL得到T类型对象,如果是登陆获取验证码，就不要调用该方法
        /// </summary>
        /// <typeparam name="T">T对应实体类型</typeparam>
        /// <param name="url">URL格式如:/api/v1/Security/GetQRCode</param>
        /// <param name="httpCode">Http请求返回的码</param>
        /// <param name="headers">Http请求头信息</param>
        /// <param name="userAgent">Http请求头浏览器信息</param>
        /// <param name="requestHeaderDic">HttpRequestHeader和Http请求头信息</param>
        /// <param name="timeout">请求超时时间，毫秒级</param>
        /// <returns>T对应实体类型</returns>
        public static T Get<T>(string url, out HttpStatusCode httpCode, Dictionary<string, string> headers = null, string userAgent = null, Dictionary<HttpRequestHeader, string> requestHeaderDic = null, int timeout = 5000)
        {
            T t = default(T);
            bool needInteractiveLogon = false;
            // The chosen domain is kept in firstDomain. ShowMessage needs it to know whether the
            // first attempt was already on the backup domain.
            string firstDomain = LogonUrl.DefaultDomainException ? LogonUrl.BackupDomain : LogonUrl.DefaultDomain;
            string reqstFirstUrl = firstDomain + url;
            string firstMssage = string.Empty;
            string backupMessage = string.Empty;
            t = HttpHelper.Get<T>(reqstFirstUrl, out httpCode, out needInteractiveLogon, out firstMssage, timeout, headers, userAgent, requestHeaderDic);
            // The fallback runs only when the default domain was tried and HttpHelper flagged
            // needInteractiveLogon. In that case t and httpCode are overwritten by the backup
            // call's results. Example: default fails with the flag set, the backup is called, and
            // the backup's status code is what the caller receives.
            if (!LogonUrl.DefaultDomainException && needInteractiveLogon)
            {
                //主域名访问不了,再访问备用域名
                LogonUrl.DefaultDomainException = true;
                t = HttpHelper.Get<T>(LogonUrl.BackupDomain + url, out httpCode, out needInteractiveLogon, out backupMessage, timeout, headers, userAgent, requestHeaderDic);
            }
            // This runs before returning, so a shown message box delays the result until it is
            // closed.
            ShowMessage(firstMssage, backupMessage,firstDomain);
            return t;
        }

        private static void ShowMessage(string defaultMessage, string backupMessage, string domain)
        {
            var message = defaultMessage + backupMessage;
            // Shows the joined text if the backup attempt produced a message, or if the first
            // attempt already used the backup domain and produced any text. A default-domain error
            // followed by a silent backup success shows nothing. Example: first "timeout", backup
            // "" gives no box. A first attempt on the backup domain that returns "err" shows
            // "err".
            if (!string.IsNullOrEmpty(backupMessage) || (domain== LogonUrl.BackupDomain && !string.IsNullOrEmpty(message)))
            {
                MessageBox.Show(message);
            }
        }

        /// <summary>
        /// 根据URL得到T类型对象
        /// </summary>
        /// <typeparam name="T">T对应实体类型</typeparam>
        /// <param name="url">URL格式如:/api/v1/Security/GetQRCode</param>
        /// <param name="data">请求的二进制内容</param>
        /// <param name="headers">Http请求头信息</param>
        /// <param name="userAgent">Http请求头浏览器信息</param>
        /// <param name="timeout">请求超时时间，毫秒级</param>
        /// <returns>T对应实体类型</returns>
        public static T Post<T>(string url, byte[] data, Dictionary<string, string> headers = null, string userAgent = null, int timeout = 5000)
        {
            T t = default(T);
            bool needInteractiveLogon = false;
            string firstDomain = LogonUrl.DefaultDomainException ? LogonUrl.BackupDomain : LogonUrl.DefaultDomain;
            string reqstFirstUrl = firstDomain + url;
            string firstMessage = string.Empty;
            string backupMessage = string.Empty;
            // Same fallback as Get, but this overload has no status code out parameter and takes
            // no HttpRequestHeader dictionary.
            t = HttpHelper.Post<T>(reqstFirstUrl, data, out needInteractiveLogon, out firstMessage, timeout, headers, userAgent);

            if (!LogonUrl.DefaultDomainException && needInteractiveLogon)
            {
                //主域名访问不了,再访问备用域名
                LogonUrl.DefaultDomainException = true;
                t = HttpHelper.Post<T>(LogonUrl.BackupDomain + url, data, out needInteractiveLogon, out backupMessage, timeout, headers, userAgent);
            }
            ShowMessage(firstMessage, backupMessage, firstDomain);
            return t;
        }
        /// <summary>
        /// 获取认证二维码图片
        /// </summary>
        /// <param name="url">请求URL</param>
        /// <param name="timeout">超时时间</param>
        /// <returns>图像</returns>
        public static Image GetQrCodeImage(string url, int timeout = 5000)
        {
            Image image = null;
            bool needInteractiveLogon = false;
            string firstDomain = LogonUrl.DefaultDomainException ? LogonUrl.BackupDomain : LogonUrl.DefaultDomain;
            string reqstFirstUrl = firstDomain + url;
            string firstMssage = string.Empty;
            string backupMessage = string.Empty;
            // The image variant of the same two-step domain logic. Only the URL and timeout are
            // forwarded, without headers.
            image = HttpHelper.GetImage(reqstFirstUrl, out needInteractiveLogon, out firstMssage, timeout);

            if (!LogonUrl.DefaultDomainException && needInteractiveLogon)
            {
                //主域名访问不了,再访问备用域名
                LogonUrl.DefaultDomainException = true;
                image = HttpHelper.GetImage(LogonUrl.BackupDomain + url, out needInteractiveLogon, out backupMessage, timeout);
            }
            ShowMessage(firstMssage, backupMessage, firstDomain);
            return image;
        }
        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="url">请求URL</param>
        /// <param name="timeout">超时时间</param>
        /// <returns>图像</returns>
        public static Image GetImage(string url, int timeout = 5000)
        {
            bool needInteractiveLogon = false;
            string message = string.Empty;
            // The url is used exactly as given, with no domain prefix. The logon flag and the
            // message from HttpHelper are discarded.
            return HttpHelper.GetImage(url, out needInteractiveLogon, out message, timeout);
        }
    }
}
