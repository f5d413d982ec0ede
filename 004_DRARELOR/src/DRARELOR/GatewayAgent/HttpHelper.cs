using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// JSON POST to the company's interfaces: the reply is read as T; success and the error message come back by ref.
    /// </summary>
    public static class HttpHelper
    {
        public static T Post<T>(string url, byte[] data, ref bool isSuccess, ref string errorMessage, int timeout, Dictionary<string, string> headers, string userAgent)
        {
            isSuccess = false;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                request.Timeout = timeout;
                if (!string.IsNullOrEmpty(userAgent)) request.UserAgent = userAgent;
                if (headers != null)
                {
                    foreach (var header in headers) request.Headers[header.Key] = header.Value;
                }
                request.ContentLength = data == null ? 0 : data.Length;
                if (data != null)
                {
                    using (var stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    T result = JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
                    isSuccess = true;
                    return result;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return default(T);
            }
        }
    }
}
