// Stand-in for DotNet.Utilities.CommonHttp, written from this code's calls: a plain HTTP GET.
using System;
using System.Net;

namespace DotNet.Utilities
{
    public static class CommonHttp
    {
        /// <summary>GETs the address (timeout in seconds, optional user agent, cookies sent) and returns the response.</summary>
        public static HttpWebResponse HttpGet(string url, int timeout, string userAgent, CookieCollection cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = timeout * 1000;
            if (!string.IsNullOrEmpty(userAgent)) request.UserAgent = userAgent;
            if (cookies != null && cookies.Count > 0)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(request.RequestUri, cookies);
            }
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
