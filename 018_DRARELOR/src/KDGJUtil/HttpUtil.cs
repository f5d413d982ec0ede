using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DRARELOR.KDGJUtil
{
    /// <summary>
    /// Calls of the KDGJ web API: GET with a query, POST of form fields (an object's fields for HttpPostObjectSync),
    /// answering the reply text or the reply read from JSON. Network errors reach the caller.
    /// </summary>
    public class HttpUtil
    {
        public string HttpGetStringSync(string url, IEnumerable<KeyValuePair<string, string>> param = null)
        {
            string query = Form(param);
            return Send(query.Length == 0 ? url : url + (url.Contains("?") ? "&" : "?") + query, null);
        }

        public T HttpGetStringSync<T>(string url, IEnumerable<KeyValuePair<string, string>> param)
        {
            return JsonConvert.DeserializeObject<T>(HttpGetStringSync(url, param));
        }

        public T HttpPostStringSync<T>(string url, IEnumerable<KeyValuePair<string, string>> param)
        {
            return JsonConvert.DeserializeObject<T>(Send(url, Form(param)));
        }

        public T HttpPostObjectSync<T>(string url, object obj)
        {
            var fields = JObject.FromObject(obj).Properties()
                .Select(p => new KeyValuePair<string, string>(p.Name, p.Value.Type == JTokenType.Null ? null : p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Formatting.None)));
            return HttpPostStringSync<T>(url, fields);
        }

        private static string Form(IEnumerable<KeyValuePair<string, string>> param)
        {
            return param == null ? "" : string.Join("&", param.Select(p => HttpUtility.UrlEncode(p.Key) + "=" + HttpUtility.UrlEncode(p.Value ?? "")));
        }

        private static string Send(string url, string form)
        {
            // Mono queues a socket write or read that waits for the one before it on TaskScheduler.Current. Called from a task
            // on a window's scheduler (the recycle bin's query after Activated), that would be the window thread this call
            // blocks, so the request then runs on the default scheduler.
            if (TaskScheduler.Current != TaskScheduler.Default)
            {
                return Task.Factory.StartNew(() => Send(url, form), CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).GetAwaiter().GetResult();
            }
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = form == null ? "GET" : "POST";
            if (form != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(form);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
