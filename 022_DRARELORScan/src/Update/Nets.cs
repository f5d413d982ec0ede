/*
 * Contains static HTTP and network helpers. Request builds an HttpWebRequest from its arguments,
 * sends a body when postData is not null, and returns the response text decoded with the given
 * encoding. When postData and a header dictionary are both given, it adds an x-sign header, an MD5
 * Base64 hash of the body plus a fixed suffix. For https it registers a certificate check that
 * accepts only errorless certificates. The other helpers report the connection state through
 * wininet, ping a host, and compute repeated MD5 Base64 hashes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;


namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// http有关的访问的方法
    /// </summary>
    public sealed class Nets
    {

        /// <summary>
        /// 封装HttpWebRequest
        /// </summary>
        /// <param name="url">请求的url</param>
        /// <param name="postData">post请求带的参数</param>
        /// <param name="method">方式 GET或POST</param>
        /// <param name="encoding">请求和响应的编码方式</param>
        /// <param name="headers">请求头</param>
        /// <param name="contentType">ContentType=["application/x-www-form-urlencoded" |"application/json" |"text/plain" | "text/html"] </param>
        /// <param name="userAgent">Windows Phone,Android6,IPhone6s,</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="readAndWriteTimeout">读取写入超时时间</param>
        /// <param name="cookie"></param>
        /// <returns></returns>
        public static string Request(string url, string postData, string method, Encoding encoding = null, Dictionary<string, string> headers = null, string contentType = null, string userAgent = null, int timeout = 5000, int readAndWriteTimeout = 5000, CookieContainer cookie = null)
        {
            // The signature is added only when headers is not null, and the caller's dictionary is
            // changed; a dictionary that already holds "x-sign" makes Add throw.
            if (!string.IsNullOrEmpty(postData))
            {
                if (headers != null)
                    headers.Add("x-sign", MD5Base64String(postData + "SIGN_SALT_PLACEHOLDER", Encoding.UTF8, false, 1));
            }

            // UTF-8 is used both to encode the body and to decode the response when no encoding is
            // given.
            if (encoding == null) encoding = Encoding.UTF8;

            //证书验证
            if (url.ToLower().StartsWith("https"))
            {
                // The handler is removed before it is added, so it appears only once on the
                // process-wide callback list.
                ServicePointManager.ServerCertificateValidationCallback -= RemoteCertificateValidate;
                ServicePointManager.ServerCertificateValidationCallback += RemoteCertificateValidate;
            }

            HttpWebRequest req = null;
            WebResponse resp = null;

            // Whether a body is sent depends on postData being non-null, not on method; an empty
            // string still sends a zero-length body.
            bool isPost = postData != null;
            byte[] postDataBytes = isPost ? encoding.GetBytes(postData) : null;

            try
            {
                req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = method.ToUpper();
                // With no contentType given, the request is sent as form-urlencoded.
                req.ContentType = contentType ?? "application/x-www-form-urlencoded";
                req.Timeout = timeout;
                req.ReadWriteTimeout = readAndWriteTimeout;
                req.Proxy = null;
                //不使用代理

                if (!string.IsNullOrEmpty(userAgent))
                    req.UserAgent = userAgent;

                if (headers != null)
                {
                    foreach (var item in headers)
                    {
                        req.Headers.Add(item.Key, item.Value);
                    }
                }

                if (cookie != null)
                {
                    req.CookieContainer = cookie;
                }

                if (isPost)
                {
                    req.ContentLength = postDataBytes.Length;
                    using (var rs = req.GetRequestStream())
                    {
                        rs.Write(postDataBytes, 0, postDataBytes.Length);
                    }
                }

                resp = req.GetResponse();
                using (var httpResp = (HttpWebResponse)resp)
                {
                    if (cookie != null)
                    {
                        // Replacing the response's cookies with those held for the request URI
                        // keeps the container as the single source of cookies.
                        httpResp.Cookies = cookie.GetCookies(req.RequestUri);
                    }
                    using (var stream = httpResp.GetResponseStream())
                    {
                        using (var sr = new StreamReader(stream ?? throw new InvalidOperationException(), encoding))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The response is closed and the request aborted on every path; exceptions reach
                // the caller unchanged.
                if (resp != null) resp.Close();
                if (req != null) req.Abort();
            }
        }

        public static string Get(string url)
        {
            // A plain GET with all defaults: UTF-8, 5-second timeouts, no headers and no body.
            return Request(url, null, "GET");
        }

        /// <summary>
        ///     面向验证回调(指示请求服务器权威证书需通过的验证回调实现)
        /// </summary>
        /// <param name="sender">发送通知委托的源</param>
        /// <param name="cert">服务器提供的用于对客户端验证的证书</param>
        /// <param name="chain">用于远程证书验证的链构建程序</param>
        /// <param name="error">SSL 策略错误</param>
        /// <returns>是否通过权威机构验证</returns>
        private static bool RemoteCertificateValidate(object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors error)
        {
            // Accepts a certificate only when no SSL policy error was reported; because the
            // callback is process-wide, this rule covers every HTTPS request in the process.
            return error == System.Net.Security.SslPolicyErrors.None;
        }

        [DllImport("wininet")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        /// <summary>
        /// A failure to call the native function, such as a missing library, is reported as not
        /// connected.
        /// </summary>
        public static bool IsConnectedInternet()
        {
            try
            {
                int i;
                return InternetGetConnectedState(out i, 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool PingIpOrDomainName(string strIpOrDName)
        {
            try
            {
                var objPingSender = new Ping();
                var objPinOptions = new PingOptions();
                objPinOptions.DontFragment = true;
                string data = "";
                byte[] buffer = Encoding.UTF8.GetBytes(data);
                int intTimeout = 120;
                // Sends an empty payload with a 120 ms timeout; only the Success status returns
                // true, and any exception returns false.
                var objPinReply = objPingSender.Send(strIpOrDName, intTimeout, buffer, objPinOptions);
                string strInfo = objPinReply.Status.ToString();
                if (strInfo == "Success")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 得到md5加密后的Base64编码字符串
        /// </summary>
        /// <param name="str">加密的字符串</param>
        /// <param name="encoding">编码,默认的是utf-8</param>
        /// <param name="toUpper">是否把结果转成大写</param>
        /// <param name="count">加密的次数</param>
        /// <returns></returns>
        public static string MD5Base64String(string str, Encoding encoding = null, bool toUpper = false, int count = 1)
        {
            if (encoding == null)
                encoding = Encoding.UTF8;
            // 创建CreateHash对象实例
            var md5CreateHash = new MD5CryptoServiceProvider();
            string result = Convert.ToBase64String(md5CreateHash.ComputeHash(encoding.GetBytes(str)));
            if (toUpper)
                result = result.ToUpper();
            // count sets the number of rounds, and values of 1 or less give a single round.
            // Example: count 2 hashes str, then hashes that Base64 text, upper-cased first when
            // toUpper is set.
            if (count <= 1)
            {
                return result;
            }
            else
            {
                count = count - 1;
                return MD5Base64String(result, encoding, toUpper, count);
            }
        }
    }
}
