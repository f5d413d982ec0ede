using System.Collections.Generic;
using System.Net.Http;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// 表单 POST（/loadometer/* 接口）与文件上传
    /// </summary>
    public static class HttpClientHelper2
    {
        private static readonly HttpClient Client = new HttpClient();

        public static string Post(string url, IDictionary<string, string> values)
        {
            return Client.PostAsync(url, new FormUrlEncodedContent(values)).Result.Content.ReadAsStringAsync().Result;
        }

        public static string Post2(string url, IDictionary<string, string> values)
        {
            return Post(url, values);
        }

        public static string Post3(string url, IDictionary<string, string> values)
        {
            return Post(url, values);
        }

        public static string PostForm(string url, MultipartFormDataContent form)
        {
            return Client.PostAsync(url, form).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
