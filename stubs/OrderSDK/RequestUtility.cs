// Stand-in for OrderSDK.HttpUtility.RequestUtility (form POST helper), written from the callers in 003.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace OrderSDK.HttpUtility
{
    public static class RequestUtility
    {
        /// <summary>Posts the fields as a form to url (with the cookies when given) and returns the answer text.</summary>
        public static string HttpPost(string url, CookieContainer cookies, Dictionary<string, string> fields, Encoding encoding)
        {
            using (var client = new WebClient { Encoding = encoding ?? Encoding.UTF8 })
            {
                var form = new NameValueCollection();
                if (fields != null)
                {
                    foreach (var pair in fields) form[pair.Key] = pair.Value;
                }
                if (cookies != null)
                {
                    client.Headers[HttpRequestHeader.Cookie] = cookies.GetCookieHeader(new System.Uri(url));
                }
                return client.Encoding.GetString(client.UploadValues(url, form));
            }
        }
    }
}
