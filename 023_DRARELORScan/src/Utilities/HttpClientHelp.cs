/*
 * Wraps one HttpClient built over one HttpClientHandler so that the pair can be created once and
 * reused. The constructors either build the handler from an optional proxy and optional
 * credentials or take one from the caller, and in both cases the client is told not to dispose it.
 * The header helpers add default headers that go out with every later request on this client. The
 * static constructor changes process-wide ServicePointManager settings the first time the type is
 * used.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace DRARELOR.Scan.Utilities
{
    public class HttpClientHelp
    {
        /// <summary>
        /// Runs once per process before the first instance is created. It raises the connection
        /// limit to 1024, allows TLS 1.0 to 1.2, and accepts a server certificate only when there
        /// are no SSL policy errors.
        /// </summary>
        static HttpClientHelp()
        {
            ServicePointManager.DefaultConnectionLimit = 1024;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback((object1, X509Certificate1, X509Chain1, SslPolicyErrors1) => SslPolicyErrors1 == System.Net.Security.SslPolicyErrors.None);//验证服务器证书回调
        }

        /// <summary>
        /// http客户端实体
        /// https://github.com/dotnet/corefx/issues/20010
        /// </summary>
        public HttpClient HttpClient { get; private set; }

        /// <summary>
        /// 公共handler
        /// </summary>
        public HttpClientHandler HttpClientHandler { get; private set; }

        /// <summary>
        ///所需的cookie其实就是登录过后的验证信息
        ///每一次创建一个HttpClient的时候，也会创建一个HttpClientHandler，
        ///多次创建HttpClient的时候会浪费资源，所以需要重用HttpClientHandler。
        /// </summary>
        public CookieContainer cookieContainer { get; private set; } = new CookieContainer();

        /// <summary>
        /// No proxy and no credentials.
        /// </summary>
        public HttpClientHelp() : this(null, null, null)
        {
        }

        /// <summary>
        /// 该构造函数需要初始化一次,然后重复使用
        /// </summary>
        /// <param name="proxy">代理,可以为null</param>
        public HttpClientHelp(IWebProxy proxy) : this(proxy, null, null)
        {
        }

        /// <summary>
        /// 该构造函数需要初始化一次,然后重复使用
        /// </summary>
        /// <param name="proxy">代理,可以为null</param>
        /// <param name="serverUserName">visualSVN用户名,可以为null</param>
        /// <param name="serverPwd">visualSVN密码,可以为null</param>
        public HttpClientHelp(IWebProxy proxy, string serverUserName, string serverPwd)
        {
            initHandler(proxy, serverUserName, serverPwd);
            // Passing false means that disposing HttpClient leaves HttpClientHandler open, so the
            // handler can outlive the client.
            HttpClient = new HttpClient(HttpClientHandler, false);
        }

        /// <summary>
        /// 使用外部传入的handler
        /// </summary>
        /// <param name="handler"></param>
        public HttpClientHelp(HttpClientHandler handler)
        {
            // The caller's handler is used as given: cookieContainer is not attached to it, and
            // the client will not dispose it.
            HttpClientHandler = handler;
            HttpClient = new HttpClient(HttpClientHandler, false);
        }

        /// <summary>
        /// 初始化handler
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="serverUserName"></param>
        /// <param name="serverPwd"></param>
        private void initHandler(IWebProxy proxy, string serverUserName, string serverPwd)
        {
            // With UseCookies false, the handler keeps no cookies between requests.
            HttpClientHandler = new HttpClientHandler() { UseCookies = false };//不启用cookie,使用自定义cookie
            if (HttpClientHandler.UseCookies)
            {
                HttpClientHandler.CookieContainer = cookieContainer;
            }
            // A null proxy turns proxy use off entirely instead of falling back to a system
            // default.
            if (proxy == null)
            {
                HttpClientHandler.UseProxy = false;
            }
            else
            {
                HttpClientHandler.UseProxy = true;
                HttpClientHandler.Proxy = proxy;
            }
            // Credentials are set only for a non-empty user name, and the password may be null.
            // PreAuthenticate sends them with later requests once the first authentication
            // succeeds.
            if (!string.IsNullOrEmpty(serverUserName))
            {
                HttpClientHandler.PreAuthenticate = true;
                HttpClientHandler.UseDefaultCredentials = false;
                HttpClientHandler.Credentials = new NetworkCredential(serverUserName, serverPwd);//svn服务端可以配置不需要身份验证
            }
        }


        /// <summary>
        /// 为请求添加一个httpHeader代理
        /// </summary>
        /// <param name="UserAgent"></param>
        public void AddUserAgent(string UserAgent)
        {
            // DefaultRequestHeaders.Add appends, so a second call adds another value rather than
            // replacing the first.
            HttpClient.DefaultRequestHeaders.Add("User-Agent", UserAgent);
        }

        /// <summary>
        /// 为请求添加一个httpHeader权限认证
        /// </summary>
        /// <param name="auth"></param>
        public void AddAuthentication(string auth)
        {
            HttpClient.DefaultRequestHeaders.Add("Authorization", auth);
        }

        /// <summary>
        /// 添加请求头
        /// </summary>
        /// <param name="myHeader"></param>
        public void AppendReqHeader(IDictionary<string, string> myHeader)
        {
            foreach (var item in myHeader)
            {
                // Pairs are added in turn. If Add throws on a name or value it cannot accept, the
                // earlier pairs stay added.
                HttpClient.DefaultRequestHeaders.Add(item.Key, item.Value);
            }
        }
    }
}
