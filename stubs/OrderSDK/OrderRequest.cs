// Stand-in for the OrderSDK library's OrderRequest (HTTP JSON POST helper), written from the callers' uses in 002, 003 and 007.
// It really posts: the JSON text is the request body; message type, company, signature and extra key/values travel as headers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace OrderSDK
{
    public static class OrderRequest
    {
        /// <summary>Request timeout in milliseconds.</summary>
        public static int Timeout = 30000;

        /// <summary>
        /// Posts <paramref name="json"/> (JSON text) to <paramref name="url"/> and returns the answer text.
        /// When <paramref name="sign"/> is true a data_digest header (Base64 of MD5 over content + secret) goes with it.
        /// </summary>
        public static string Send(object json, object url, Encoding encoding, bool sign, object secret, string msgType, string company = null,
            List<KeyValuePair<string, string>> headers = null, string applicationKey = null)
        {
            encoding = encoding ?? Encoding.UTF8;
            string content = Convert.ToString(json) ?? string.Empty;
            var request = (HttpWebRequest)WebRequest.Create(Convert.ToString(url));
            request.Method = "POST";
            request.Timeout = Timeout;
            request.ContentType = "application/json; charset=" + encoding.WebName;
            request.Headers["msg_type"] = msgType ?? string.Empty;
            request.Headers["company_id"] = company ?? string.Empty;
            if (sign)
            {
                request.Headers["data_digest"] = Digest(content, Convert.ToString(secret), encoding);
            }
            if (!string.IsNullOrEmpty(applicationKey))
            {
                request.Headers["application_key"] = applicationKey;
            }
            if (headers != null)
            {
                foreach (var pair in headers)
                {
                    request.Headers[pair.Key] = pair.Value;
                }
            }
            byte[] body = encoding.GetBytes(content);
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>Base64 of MD5 over content followed by the secret.</summary>
        public static string Digest(string content, string secret, Encoding encoding)
        {
            using (var md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash((encoding ?? Encoding.UTF8).GetBytes((content ?? string.Empty) + (secret ?? string.Empty))));
            }
        }
    }

    /// <summary>Stand-in: JSON helpers of OrderSDK used by the callers.</summary>
    public static class JsonHelper
    {
        public static string ExceptionToJson(Exception ex)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { ex.Message, Type = ex.GetType().FullName, ex.StackTrace });
        }
    }

    /// <summary>Stand-in: encodings the callers pass to OrderRequest.Send.</summary>
    public static class OrderTools
    {
        public static readonly Encoding Encoding_UTF8 = Encoding.UTF8;
    }
}
