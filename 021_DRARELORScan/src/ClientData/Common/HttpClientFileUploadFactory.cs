/*
 * Keeps two process-wide HttpClient instances, one for https URLs and one for everything else. The
 * static constructor builds both once, with identical handlers, a 10-minute timeout and reusable
 * connections. Before that it sets global ServicePointManager options: TLS 1.2, a certificate
 * callback, connection limits and DNS refresh. CreateClientForService builds a separate client
 * bound to a base address and tunes that host's service point. UpdateHttpsConfiguration can later
 * replace the global protocol and certificate callback.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>
    /// HttpClient文件上传工厂类（支持HTTP和HTTPS）
    /// </summary>
    public static class HttpClientFileUploadFactory
    {
        // HTTP客户端实例
        private static readonly HttpClient _httpClient;

        // HTTPS客户端实例
        private static readonly HttpClient _httpsClient;

        /// <summary>
        /// 静态构造函数，创建并配置HTTP和HTTPS客户端
        /// </summary>
        static HttpClientFileUploadFactory()
        {
            // 配置ServicePointManager的全局设置(对HTTP和HTTPS都生效)
            ConfigureServicePointManager();
            // HTTP客户端配置
            var httpHandler = new HttpClientHandler
            {
                UseDefaultCredentials = true,
                PreAuthenticate = true,
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
                AllowAutoRedirect = true,
                MaxAutomaticRedirections = 10,
            };
            // This client is shared for the whole process, so disposing it would break every other
            // caller of GetClient and GetHttpClient. 100 * 1024 * 1024 caps buffered response
            // bodies at 104,857,600 bytes.
            _httpClient = new HttpClient(httpHandler)
            {
                Timeout = TimeSpan.FromMinutes(10),
                MaxResponseContentBufferSize = 100 * 1024 * 1024
            };
            // Setting ConnectionClose to false leaves out the Connection: close header, so
            // connections can be reused across requests.
            _httpClient.DefaultRequestHeaders.ConnectionClose = false;

            // HTTPS客户端配置
            var httpsHandler = new HttpClientHandler
            {
                UseDefaultCredentials = true,
                PreAuthenticate = true,
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
                AllowAutoRedirect = true,
                MaxAutomaticRedirections = 10
            };

            // It is configured the same as the HTTP client, and the two differ only in which URLs
            // GetClient routes to each.
            _httpsClient = new HttpClient(httpsHandler)
            {
                Timeout = TimeSpan.FromMinutes(10),
                MaxResponseContentBufferSize = 100 * 1024 * 1024
            };
            _httpsClient.DefaultRequestHeaders.ConnectionClose = false;
        }

        /// <summary>
        /// 配置ServicePointManager，确保全局设置对HTTP和HTTPS都生效
        /// </summary>
        private static void ConfigureServicePointManager()
        {
            // 启用TLS 1.2安全协议
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // 全局证书验证设置（影响HTTPS，不影响HTTP）
            ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;

            // 跳过证书吊销列表检查
            ServicePointManager.CheckCertificateRevocationList = false;

            // 全局连接池配置(对HTTP和HTTPS都生效)
            ServicePointManager.DefaultConnectionLimit = 1024;
            // Without Expect: 100-continue, request bodies go out at once instead of waiting for
            // an interim server response.
            ServicePointManager.Expect100Continue = false;
            // With Nagle turned off, small writes are sent immediately rather than batched.
            ServicePointManager.UseNagleAlgorithm = false;

            // DNS缓存配置
            ServicePointManager.DnsRefreshTimeout = 300000; // 5分钟
        }

        /// <summary>
        /// SSL证书验证回调方法
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="certificate">证书</param>
        /// <param name="chain">证书链</param>
        /// <param name="errors">SSL策略错误</param>
        /// <returns>是否验证通过</returns>
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // A certificate is accepted only when no policy errors were reported, so a name
            // mismatch, an untrusted chain or a missing certificate fails the HTTPS request.
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// 获取HTTP客户端（自动选择HTTP或HTTPS客户端）
        /// </summary>
        /// <param name="url">请求URL</param>
        /// <returns>HttpClient实例</returns>
        public static HttpClient GetClient(string url)
        {
            // A null or empty URL throws ArgumentException before the prefix check runs.
            if (string.IsNullOrEmpty(url))
                throw new ArgumentException("URL cannot be null or empty", nameof(url));

            // 检查URL是否以https开头
            if (url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return _httpsClient;
            }

            // 默认返回HTTP客户端
            return _httpClient;
        }

        /// <summary>
        /// 获取HTTP客户端（直接返回HTTP客户端实例）
        /// </summary>
        /// <returns>HTTP HttpClient实例</returns>
        public static HttpClient GetHttpClient()
        {
            return _httpClient;
        }

        /// <summary>
        /// 获取HTTPS客户端（直接返回HTTPS客户端实例）
        /// </summary>
        /// <returns>HTTPS HttpClient实例</returns>
        public static HttpClient GetHttpsClient()
        {
            return _httpsClient;
        }

        /// <summary>
        /// 为特定服务创建优化的客户端实例
        /// </summary>
        /// <param name="baseAddress">服务基础地址</param>
        /// <returns>优化配置的HttpClient实例</returns>
        public static HttpClient CreateClientForService(string baseAddress)
        {
            // Each call creates a new handler and client that nothing here keeps a reference to,
            // so disposing them is up to the caller. Unlike the shared clients, this one sets no
            // response buffer cap.
            var handler = new HttpClientHandler
            {
                UseDefaultCredentials = true,
                PreAuthenticate = true,
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
                AllowAutoRedirect = true,
                MaxAutomaticRedirections = 10
            };

            // new Uri throws for a null or malformed baseAddress before any service point is
            // changed.
            var client = new HttpClient(handler)
            {
                BaseAddress = new Uri(baseAddress),
                Timeout = TimeSpan.FromMinutes(10)
            };

            // 配置服务点连接参数
            var servicePoint = ServicePointManager.FindServicePoint(new Uri(baseAddress));
            servicePoint.ConnectionLimit = 1024;
            // A value of -1 means connections are never closed because of their age, while idle
            // ones are dropped after 300000 ms, that is 5 minutes.
            servicePoint.ConnectionLeaseTimeout = -1;
            servicePoint.MaxIdleTime = 300000; // 5分钟

            return client;
        }

        /// <summary>
        /// 更新全局HTTPS配置
        /// </summary>
        /// <param name="securityProtocols">要使用的安全协议类型</param>
        /// <param name="certificateValidationCallback">证书验证回调方法</param>
        public static void UpdateHttpsConfiguration(SecurityProtocolType? securityProtocols = null, RemoteCertificateValidationCallback certificateValidationCallback = null)
        {
            // Each argument left null keeps the current global value. A supplied value replaces
            // the one ConfigureServicePointManager set, for the whole process.
            if (securityProtocols.HasValue)
            {
                ServicePointManager.SecurityProtocol = securityProtocols.Value;
            }

            if (certificateValidationCallback != null)
            {
                ServicePointManager.ServerCertificateValidationCallback = certificateValidationCallback;
            }
        }
    }
}
