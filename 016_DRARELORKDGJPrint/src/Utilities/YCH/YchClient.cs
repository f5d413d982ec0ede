/*
 * Sends a signed form POST to a YCH endpoint and returns the response body as a string. send
 * checks its inputs, adds appKey to the caller's dictionary, then request has getSignedUrl build
 * the body, and httpClient posts it. getSign hashes the sorted pairs wrapped in the secret with
 * MD5. Input and signing failures come back as plain text messages, not exceptions, so callers
 * cannot tell them from a server reply by type alone.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Security.Cryptography;

namespace DRARELOR.KDGJPrint.Utilities.YCH
{
    /// <summary>
    /// YCH 接口客户端类
    /// </summary>
    public class YchClient
    {
        private string appkey;
        private string secret;

        public YchClient(string appkey, string secret)
        {
            this.appkey = appkey;
            this.secret = secret;
        }

        /// <summary>
        /// 调用接口请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public string send(string url, SortedDictionary<string, string> param)
        {
            // An empty dictionary or missing credentials returns the text "Parameter error." and
            // sends nothing.
            if (string.IsNullOrEmpty(appkey) || string.IsNullOrEmpty(secret) || string.IsNullOrEmpty(url) || param == null || param.Keys.Count == 0)
                return "Parameter error.";

            foreach (KeyValuePair<string, string> v in param)
            {
                string value = v.Value;
                // The check ignores case, so "NULL" or "Null" stops the call. An actual null value
                // passes and is later sent as an empty value.
                if (value != null && value.ToLower().Equals("null"))
                    return v.Key + " is null.";
            }

            // This writes into the caller's dictionary, so the same instance keeps appKey
            // afterwards. It is added before signing so the signature covers it.
            param["appKey"] = appkey;
            return request(url, param);
        }

        private string request(string url, SortedDictionary<string, string> param)
        {
            string signedUrl = getSignedUrl(secret, param);
            if (string.IsNullOrEmpty(signedUrl))
                return "getSignedUrl error.";

            return httpClient(url, signedUrl);
        }

        /// <summary>
        /// 获取签名URL
        /// </summary>
        /// <param name="secret"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private string getSignedUrl(String secret, SortedDictionary<string, string> param)
        {
            // The signature is taken over the raw values, while the body below carries URL-encoded
            // values.
            string sign = getSign(secret, param);

            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in param)
            {
                sb.Append(kv.Key);
                sb.Append("=");
                // An empty or null value is still sent as "key=", so the key stays in the body
                // just as it stays in the signed string.
                if (!string.IsNullOrEmpty(kv.Value))
                {
                    sb.Append(HttpUtility.UrlEncode(kv.Value, Encoding.GetEncoding("UTF-8")));
                }
                sb.Append("&");
            }
            sb.Append("sign=");
            sb.Append(sign);

            return sb.ToString();
        }

        /// <summary>
        /// 获取签名值
        /// </summary>
        /// <param name="secret"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private string getSign(string secret, SortedDictionary<string, string> param)
        {
            //secret前后包裹按key排序的参数
            StringBuilder sb = new StringBuilder(secret);
            // Pairs come out in the dictionary's key order with no separators. For example, secret
            // "s" with a="1" and appKey="k" gives "sa1appKeyks".
            foreach (KeyValuePair<string, string> kv in param)
            {
                sb.Append(kv.Key).Append(kv.Value);
            }
            sb.Append(secret);

            //取md5作为签名
            MD5 md = MD5.Create();
            byte[] result = md.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()));
            StringBuilder sb2 = new StringBuilder();
            // Each of the 16 hash bytes becomes two hex digits, so the sign is always 32
            // characters, lowercased on return.
            for (int i = 0; i < result.Length; i++)
            {
                sb2.Append(result[i].ToString("X2"));
            }

            //小写
            return sb2.ToString().ToLower();
        }

        /// <summary>
        /// 发送http post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private string httpClient(string url, string content)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest.UserAgent = "ych-sdk-dotnet";

            // ContentLength must be the UTF-8 byte count, not the string length, or the request
            // body would be cut off or rejected.
            byte[] formData = Encoding.UTF8.GetBytes(content);
            httpWebRequest.ContentLength = formData.Length;

            using (Stream post = httpWebRequest.GetRequestStream())
            {
                post.Write(formData, 0, formData.Length);
                post.Close();
            }

            string result = "";
            // A non-success HTTP status makes GetResponse throw, so only successful bodies reach
            // the return.
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            Stream responseStream = httpWebResponse.GetResponseStream();
            using (StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8))
            {
                result = streamReader.ReadToEnd();
            }

            return result;
        }
    }
}
