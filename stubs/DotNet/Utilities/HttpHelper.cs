// Stand-in for DotNet.Utilities.HttpHelper / HttpItem / HttpResult and ValidateUtil, written from this code's
// calls: one HTTP request described by an HttpItem; the answer (or the error's message) is in HttpResult.Html.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace DotNet.Utilities
{
    public class HttpItem
    {
        public string URL { get; set; }
        public string Method { get; set; } = "GET";
        public string ContentType { get; set; } = "text/html";
        public string Postdata { get; set; }
        public int Timeout { get; set; } = 100000;
        public WebHeaderCollection Header { get; set; } = new WebHeaderCollection();
        public Encoding Encoding { get; set; } = Encoding.UTF8;
    }

    public class HttpResult
    {
        public string Html { get; set; }
        public HttpStatusCode StatusCode { get; set; }
    }

    public class HttpHelper
    {
        public HttpResult GetHtml(HttpItem item)
        {
            var result = new HttpResult();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(item.URL);
                request.Method = item.Method.ToUpperInvariant();
                request.ContentType = item.ContentType;
                request.Timeout = item.Timeout;
                request.Headers.Add(item.Header);
                if (!string.IsNullOrEmpty(item.Postdata) && request.Method != "GET")
                {
                    byte[] data = item.Encoding.GetBytes(item.Postdata);
                    request.ContentLength = data.Length;
                    using (var stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), item.Encoding))
                {
                    result.StatusCode = response.StatusCode;
                    result.Html = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                result.Html = ex.Message;
            }
            return result;
        }
    }

    public static class ValidateUtil
    {
        public static bool IsDateTime(string value)
        {
            return DateTime.TryParse(value, out _);
        }

        /// <summary>
        /// 文本长度在 [minLength, maxLength] 之内(空文本按长度 0 计)
        /// </summary>
        public static bool CheckLength(string value, int maxLength, int minLength)
        {
            int length = (value ?? string.Empty).Length;
            return length <= maxLength && length >= minLength;
        }
    }
}
