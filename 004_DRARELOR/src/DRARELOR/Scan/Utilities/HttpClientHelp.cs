/*
 * Wraps one HttpClient over an HttpClientHandler that is either built here from proxy and
 * credential arguments or supplied by the caller. The static constructor changes process-wide
 * ServicePointManager settings once, before the first instance is created. The parameterless and
 * proxy-only constructors chain into the full constructor, which builds the handler through
 * initHandler and then creates the client. The header methods add to the client's default headers,
 * so they apply to every later request sent through this instance.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace DRARELOR.Scan.Utilities
{
  /// <summary>
  /// HttpClient的封装，负责配置处理器、代理、服务端帐户认证和默认请求头。
  /// </summary>
  public class HttpClientHelp
  {
    /// <summary>
    /// The client is created with disposeHandler false, so disposing it leaves HttpClientHandler
    /// open.
    /// </summary>
    public HttpClient HttpClient { get; private set; }
    public HttpClientHandler HttpClientHandler { get; private set; }
    /// <summary>
    /// Each setting here is global to the process and affects every ServicePointManager-based
    /// connection, not just this class.
    /// </summary>
    static HttpClientHelp()
    {
      // Raises the per-host concurrent connection cap to 1024.
      System.Net.ServicePointManager.DefaultConnectionLimit = 1024;
      // The protocol flags are combined with bitwise OR, so every listed protocol value is enabled
      // together.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | (SecurityProtocolType)768 | (SecurityProtocolType)3072;
      // A server certificate is accepted only when there are no policy errors, so any name or
      // chain error fails the request.
      ServicePointManager.ServerCertificateValidationCallback = (object1, X509Certificate1, X509Chain1, SslPolicyErrors1) => SslPolicyErrors1 == SslPolicyErrors.None;
    }
    /// <summary>
    /// 不要使用代理
    /// </summary>
    public HttpClientHelp()
      : this(null, null, null)
    {

    }
    /// <summary>
    /// 使用代理
    /// </summary>
    /// <param name="proxy"></param>
    public HttpClientHelp(IWebProxy proxy)
      : this(proxy, null, null)
    {
    }

    #region  完整构造
    /// <summary>
    /// httpclient 构造函数使用代理
    /// </summary>
    /// <param name="proxy"></param>
    /// <param name="serverUserName"></param>
    /// <param name="serverPwd"></param>
    public HttpClientHelp(IWebProxy proxy, string serverUserName, string serverPwd)
    {
      initHandler(proxy, serverUserName, serverPwd);
      // Passing false keeps the handler alive separately from the client; the property keeps it
      // reachable.
      this.HttpClient = new HttpClient(HttpClientHandler, false);


    }
    #endregion

    /// <summary>
    /// 自定义handler
    /// </summary>
    /// <param name="handler"></param>
    public HttpClientHelp(HttpClientHandler handler)
    {
      // A caller-supplied handler is used as is, so none of initHandler's proxy or credential
      // setup applies.
      this.HttpClientHandler = handler;
      this.HttpClient = new HttpClient(HttpClientHandler, false);
    }

    /// <summary>
    /// 设置user-agent头信息
    /// </summary>
    public void AddUserAgent(string UserAgent)
    {
      // Calling this again adds another value rather than replacing the first one.
      this.HttpClient.DefaultRequestHeaders.Add("user-agent", UserAgent);
    }

    /// <summary>
    /// 添加授权认证，authentication认证头
    /// </summary>
    /// <param name="auth"></param>
    public void AddAuthentication(string auth)
    {
      // Sends a custom header named "Authentication", not the standard Authorization header.
      this.HttpClient.DefaultRequestHeaders.Add("Authentication", auth);
    }

    /// <summary>
    /// 添加自定义请求头文件
    /// </summary>
    /// <param name="myHeader"></param>
    public void AppendReqHeader(IDictionary<string, string> myHeader)
    {
      // Each pair becomes a default header. A key that is already present gets an extra value, and
      // a null dictionary throws.
      foreach (var pair in myHeader)
      {
        this.HttpClient.DefaultRequestHeaders.Add(pair.Key, pair.Value);
      }
    }




    #region 配置httpclienthandler

    /// <summary>
    ///  httpClient 初始化 ：可以重复使用。
    ///  1、定义Http管线处理类HttpClientHandler，在里面定义各种配置如是否是代理，服务端用户帐号认证等等
    ///  2、初始化httpClient，将HttpClientHandler传给httpClient构造类实作为构造函数参数，实例化httpClient.
    /// </summary>
    private void initHandler(IWebProxy proxy, string serverUserName, string serverPwd)
    {
      // Every call builds a fresh handler and replaces any earlier one.
      HttpClientHandler = new HttpClientHandler();
      if (proxy == null)
      {
        // With UseProxy false, the system default proxy is skipped as well.
        HttpClientHandler.UseProxy = false;
      }
      else
      {
        HttpClientHandler.UseProxy = true;
        HttpClientHandler.Proxy = proxy;
      }
      // Credentials are set only for a non-empty user name, and the password may be null.
      // PreAuthenticate lets later requests send credentials without waiting for a challenge.
      if (!string.IsNullOrEmpty(serverUserName))
      {
        HttpClientHandler.PreAuthenticate = true;
        HttpClientHandler.UseDefaultCredentials = false;
        HttpClientHandler.Credentials = new NetworkCredential(serverUserName, serverPwd);
      }

    }
    #endregion
  }
}
