/*
 * Wraps one HttpClient together with the handler it was built from. The proxy and credential
 * constructors build an HttpClientHandler in initHandler and then create the client from it
 * through NewLife's DefaultTracer; the handler constructor uses the caller's handler as it is. The
 * header methods change DefaultRequestHeaders, so they affect every later request on that client.
 * The static constructor raises the connection limit and enables TLS 1.0 to 1.2 before any
 * instance exists.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using NewLife.Log;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// HttpClient帮助类
    /// </summary>
    public class HttpClientHelp
    {
        /// <summary>
        /// 整个程序支持一个client
        /// </summary>
        public HttpClient HttpClient { get; private set; }

        /// <summary>
        /// 如果需要配置对应的code，可以使用这个
        /// </summary>
        public System.Net.Http.HttpMessageHandler HttpClientHandler { get; private set; }

        /// <summary>
        /// 初始化配置
        /// </summary>
        static HttpClientHelp()
        {
            // These ServicePointManager settings apply to the whole process, not to one instance.
            ServicePointManager.DefaultConnectionLimit = 1024;//资源释放不够，只能加大连接数
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12; //解决 请求被中止: 未能创建 SSL/TLS 安全通道;
        }

        /// <summary>
        /// 实例化类
        /// </summary>
        public HttpClientHelp() : this(null, null, null)
        {
        }

        /// <summary>
        /// 如果需要配置对应的code，可以使用这个
        /// </summary>
        public CookieContainer cookieContainer { get; private set; } = new CookieContainer();

        /// <summary>
        /// 可以代入代理
        /// </summary>
        /// <param name="proxy"></param>
        public HttpClientHelp(IWebProxy proxy) : this(proxy, null, null)
        {
        }

        public HttpClientHelp(IWebProxy proxy, string serverUserName, string serverPwd)
        {
            // initHandler must run first: it sets HttpClientHandler, which the next line passes to
            // CreateHttpClient.
            initHandler(proxy, serverUserName, serverPwd);

            HttpClient = HttpClient = DefaultTracer.Instance.CreateHttpClient(HttpClientHandler);
        }

        /// <summary>
        /// 代入配置code
        /// </summary>
        /// <param name="handler"></param>
        public HttpClientHelp(HttpClientHandler handler)
        {
            // Neither the cookie container nor the proxy and credential logic is applied here; the
            // handler keeps its own settings.
            HttpClientHandler = handler;

            HttpClient = DefaultTracer.Instance.CreateHttpClient(handler);
        }

        /// <summary>
        /// 增加用户代理的代入
        /// </summary>
        /// <param name="UserAgent"></param>
        public void AddUserAgent(string UserAgent)
        {
            // DefaultRequestHeaders.Add validates the value and throws on a bad format; calling it
            // again adds another value instead of replacing the first.
            HttpClient.DefaultRequestHeaders.Add("user-agent", UserAgent);
        }

        /// <summary>
        /// 代入鉴权
        /// </summary>
        /// <param name="auth"></param>
        public void AddAuthentication(string auth)
        {
            HttpClient.DefaultRequestHeaders.Add("Authentication", auth);

        }

        /// <summary>
        /// 增加请求头信息
        /// </summary>
        /// <param name="myHeader"></param>
        public void AppendReqHeader(IDictionary<string, string> myHeader)
        {
            // Pairs are added one by one, so an invalid header stops the loop and leaves the
            // earlier ones in place.
            foreach (var t in myHeader)
            {
                HttpClient.DefaultRequestHeaders.Add(t.Key, t.Value);
            }
        }

        /// <summary>
        /// 代理的代入
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="serverUserName"></param>
        /// <param name="serverPwd"></param>
        private void initHandler(IWebProxy proxy, string serverUserName, string serverPwd)
        {
            var httpClientHandler = new HttpClientHandler
            {
                UseProxy = false,
                UseCookies = false
            };
            // The cookieContainer property initializer runs before this constructor body, so the
            // container already exists here.
            if (httpClientHandler.UseCookies)
            {
                httpClientHandler.CookieContainer = cookieContainer;

            }

            //全局代理时，如果存在代理，则使用代理
            if (proxy == null)
            {
                // Without a proxy, UseProxy stays false, so the system default proxy is bypassed
                // as well.
                httpClientHandler.UseProxy = false;
            }
            else
            {
                httpClientHandler.UseProxy = true;
                httpClientHandler.Proxy = proxy;
            }


            //服务器登录验证
            if (!string.IsNullOrEmpty(serverUserName))
            {
                // Credentials are set only when a user name is given; PreAuthenticate lets the
                // handler send them on later requests without waiting for a challenge each time.
                httpClientHandler.PreAuthenticate = true;
                httpClientHandler.UseDefaultCredentials = false;
                httpClientHandler.Credentials = new NetworkCredential(serverUserName, serverPwd);
            }

            // Stored on the property so the calling constructor can build the client from it.
            HttpClientHandler = httpClientHandler;
        }

    }
}
