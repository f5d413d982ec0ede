/*
 * Keeps the list of scan service endpoints and builds the cached HTTP clients that talk to them.
 * InitAsync first loads services from the local XML setting and adds a default "rel" entry if none
 * is usable. Except on the B1BC and B1CG channels, it then asks each "rel" and gateway endpoint in
 * turn for a fresh list, and a TimerX repeats that every ten minutes. GetClient and GetCoreClient
 * lazily build one client each under a lock. When the list changes, _Client is dropped and its
 * token is saved in _CurrentToken, so the next client built inherits that token once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Threading;
using System.Threading.Tasks;
using NewLife;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Remoting;
using NewLife.Serialization;
using NewLife.Threading;
using NewLife.Xml;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>
    /// 自动适应多服务端的服务工厂
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {
        /// <summary>超时时间， 默认10s</summary>
        private static int TimeoutMsec = 10000;
        /// <summary>
        /// 服务端证书必做验证开关
        /// </summary>
        private static bool ServerCertificateValidationSwitch = true;

        /// <summary>
        /// Runs once before first use and reads the timeout and certificate switch from the shared
        /// XML setting. It also installs a process-wide HTTPS callback that accepts a certificate
        /// only when the system chain check reports no errors.
        /// </summary>
        static ServiceFactory()
        {
            var set = XmlConfig<Setting>.Current;

            //读取外部设置的请求超时时间
            TimeoutMsec = set.TimeoutMs < 100 ? 10000 : set.TimeoutMs;
            ServerCertificateValidationSwitch = set.ServerCertificateValidationSwitch != 0;
            //只信任通过系统验证的服务端证书
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
        }


        /// <summary>
        /// 服务端证书验证回调函数(预处理扫描网关的https证书验证问题)
        /// </summary>
        static bool OnCertificateValidation(Object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate,
                System.Security.Cryptography.X509Certificates.X509Chain chain,
                SslPolicyErrors sslPolicyErrors)
        {

            // With the switch turned off, every certificate is accepted before any other check
            // runs.
            if (!ServerCertificateValidationSwitch)
            {
                return true;
            }

            // A certificate that already failed system validation is never accepted, even for
            // listed hosts.
            if (sslPolicyErrors != SslPolicyErrors.None)
            {
                return false;
            }
            // Requests to a listed host are accepted here on system validation alone. All other
            // hosts must also match the exact subject, issuer, serial and public key compared
            // below.
            string[] whiteHosts = new string[] { "gateway.scanhub.example" };
            var wreq = sender as HttpWebRequest;
            if (wreq != null)
            {
                // Matches either the exact host, case-insensitively, or the host text appearing
                // anywhere in the lower-cased absolute URI.
                if (whiteHosts.Any(d => wreq.Address.Host.EqualIgnoreCase(d)) ||
                    whiteHosts.Any(d => (wreq.Address.AbsoluteUri ?? "").ToLower().Contains(d)))
                {
                    return true;
                }
            }
            //比较证书是否一样
            if (certificate.Subject != "CN=gateway.scanhub.example, OU=ops, O=\"Example Logistics Co., Ltd\", L=Shanghai, S=Shanghai, C=CN" ||
                certificate.Issuer != "OU=Symantec Trust Network, O=Symantec Corporation, C=US, CN=Symantec Class 3 Secure Server CA - G4" ||
                certificate.GetSerialNumberString() != "336A8BA9B63DAFB8E66CC4C49AFF6009" ||
                certificate.GetPublicKeyString() != "3082010A0282010100AE951F2C57703C7E357AE17F819C3267F9C186F4921CECF403EECF396A241A955370CBBB97ED8AF13BC1097CA6BF821D54965E1662B49E2ECEC6738A03EA3C94EE2BA8FB6E3F30DB087176D7604BF6F427E8C8ECD439A6B8C94DB2D9549ED7BDA7C4C3A4AAD7E05F8692E49A30F144F3DC637280FC37A08EF80B5E459518199AF6A06CA96E0F3639C18DEFC869BF963E088E7FCA03C85D9818C7060B39C3B13149E79B078F215102017979B79A1F0EA927BC6A59FE1C87DAE22BEB401C22CADDF17367F41938E2F48F6F9175E79A470A9C80E475561C9E622460E25B494BC9B1C39C13DA3B7422875C79547C276A30711EBE53B0FFA98855E4A5BCA27408647BB0203010001")
            {
                if (sender is HttpWebRequest wreqfromhost)
                {
                    XTrace.WriteLine("不安全的证书... Host = " + wreqfromhost.Address.AbsoluteUri);
                }
                return false;
            }
            return true;
        }

        private ServiceItem[] _Items;
        public ServiceItem[] Items { get => _Items; set => _Items = value; }
        private bool _Ready;
        public bool Ready { get => _Ready; set => _Ready = value; }
        private string _StatusText;
        public string StatusText { get => _StatusText; set => _StatusText = value; }

        private string _CurrentToken;
        private TimerX _timer;

        /// <summary>
        /// The initial load runs synchronously inside Task.Run. The remote refresh and timer are
        /// then skipped for the two channels compared case-insensitively.
        /// </summary>
        public async Task InitAsync()
        {
            var set = XmlConfig<Setting>.Current;
            await Task.Run(() => InitServices()).ConfigureAwait(false);
            // 更新配置
            if (!set.Channel.EqualIgnoreCase("B1BC") && !set.Channel.EqualIgnoreCase("B1CG"))
            {
                // Task.Run unwraps the returned Task, so this await waits for the whole refresh
                // loop, not just its start.
                await Task.Run(() => UpdateAsync()).ConfigureAwait(false);

                if (_timer == null)
                {
                    // The first timer tick fires after 600000 ms (10 min) and repeats at the same
                    // period. InitServices can pull the next tick forward to 1 s.
                    _timer = new TimerX(DoUpdateServices, null, 600_000, 600_000) { Async = true };
                }
            }
                        
            // Logs the date of the current time shifted back five hours. For example, 03:00 on a
            // given day prints the previous day's yyMMdd.
            var dt = DateTime.Now.AddHours(-5);
            XTrace.WriteLine("===========内部系统版本{0:yyMMdd}===========", dt);
        }

        /// <summary>
        /// 初始化本地设置服务
        /// </summary>
        public void InitServices()
        {
            // Builds Items from the stored setting. Existing entries are kept, and one "rel" entry
            // is appended when the list is missing, has no address at all, or has no "rel" kind.
            var set = XmlConfig<Setting>.Current;
            var sds = set.Services;

            /// 初始化服务第一次启动时没有配置文件
            if (sds == null || !sds.Any(e => !e.Address.IsNullOrEmpty())
                || !sds.Any(e => e.Kind == "rel"))
            {
                var list = new List<ServiceItem>();

                if (sds != null) list.AddRange(sds);

                var str_name = "上传图片核心服务";
                var str_url = ChannelTools.GetUrl(set.Channel);
                // Lower-casing makes the channel match case-insensitive, and a null channel
                // becomes "" and takes the default name.
                var str_channel = (set.Channel ?? "").ToLower();
                switch (str_channel)
                {
                    case "1brel":
                        str_name = "外网图片服务";
                        break;
                    case "b1bc":
                        str_name = "内网上传服务";
                        break;
                    case "b1cg":
                        str_name = "省内上传服务";
                        break;
                    default:
                        str_name = "上传图片核心服务";
                        break;
                }
                list.Add(new ServiceItem
                {
                    Name = str_name,
                    Kind = "rel",
                    Address = str_url
                });

                var items2 = list.ToArray();
                Items = items2;

                set.Services = items2;
                // The save is not awaited, so InitServices returns before the file is written.
                set.SaveAsync();
            }

            // Here set.Services is non-null, because either it was already populated or the branch
            // above just assigned it.
            if (set.Services.Any()) Items = set.Services;
            // Keeps the current client's token, then drops the client so the next GetClient
            // rebuilds it from the new Items and reuses that token.
            _CurrentToken = _Client?.Token;
            _Client = null;
            _timer?.SetNext(1000);
        }

        public async Task UpdateAsync()
        {
            SetStatus(false, "正在更新服务列表");

            var asm = Setting.GetAssembly();
            var pname = "";
            var ver = "";
            if (asm != null)
            {
                // The assembly name and version go into the User-Agent header, and the file
                // version goes into the request body.
                pname = String.Format("{0} v{1}", asm.Name, asm.Version);
                ver = asm.FileVersion;
            }

            var set = XmlConfig<Setting>.Current;
            var req = new ServiceRequest
            {
                Site = set.SiteCode,
                User = set.UserName,
                Version = ver,
                Channel = set.Channel,
            };

            // 远程配置接口，外加网关列表服务
            var svrs = GetWeb().ToList();
            var gateways = GetGateway().Where(e => e.Address.StartsWithIgnoreCase("http://", "https://")).ToList();
            if (gateways.Count > 0) svrs.AddRange(gateways);
            foreach (var item in svrs)
            {

                try
                {
                    XLogHelper.LogDebug("网关地址：/" + item.Address + "/请求json参数：" + req?.ToJson());

                    var client = new HttpClient(new HttpClientHandler { UseProxy = false })
                    {
                        BaseAddress = new Uri(item.Address),
                        Timeout = TimeSpan.FromMilliseconds(TimeoutMsec),
                    };

                    ServiceModel data1;
                    using (client)
                    {
                        client.BaseAddress = new Uri(item.Address);
                        client.Timeout = TimeSpan.FromMilliseconds(TimeoutMsec);
                        client.DefaultRequestHeaders.Add("User-Agent", pname);

                        // Sends req to Config/Query on this endpoint via ApiHelper and expects a
                        // ServiceModel back.
                        data1 = await ApiHelper.GetAsync<ServiceModel>(client, "Config/Query", req);
                    }
                    
                        if (data1 != null)
                        {

                        XLogHelper.LogDebug(data1.ToJson());

                        var svrs1 = data1.Services;
                            if (svrs1 != null && svrs1.Length > 0)
                            {
                                // The reply replaces Items, the stored service list and the rule
                                // together, so a reply with a null or empty list leaves all three
                                // untouched.
                                Items = set.Services = svrs1;
                                set.Rule = data1.Rule;

                                set.SaveAsync();
                                XTrace.WriteLine("同步服务列表成功");

                                SetStatus(false, "同步服务列表成功");

                                // The first successful endpoint wins, and later endpoints are not
                                // contacted.
                                break;
                            }
                        }

                        

                }
                catch (HttpRequestException ex)
                {
                    // 远程主机未响应，找找别的服务器
                    XTrace.WriteLine("[{0}]{1}", item.Address, ex.Message);
                }
                catch (TaskCanceledException)
                {
                    // 超时无响应，表示远程主机异常，不可使用
                    XTrace.WriteLine("[{0}]请求超时！", item.Address);
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                }
            }
        }


        /// <summary>
        /// 取得应用服务
        /// </summary>
        /// <returns></returns>
        public IList<ServiceItem> GetWeb()
        {
            // Kind is compared case-insensitively, so "REL" and "rel" both count.
            return Items.Where(e => e.Kind.EqualIgnoreCase("rel")).ToList();
        }

        /// <summary>
        /// 取得网关服务
        /// </summary>
        /// <returns></returns>
        public IList<ServiceItem> GetGateway()
        {
            return Items.Where(e => e.Kind.EqualIgnoreCase("gateway")).ToList();
        }

        /// <summary>
        /// 初始化客户端，避免每次使用都新建对象
        /// </summary>
        private ScanHttpClient _Client;

        /// <summary>
        /// 请求iis配置api
        /// </summary>
        /// <returns></returns>
        public ScanHttpClient GetClient()
        {
            // Double-checked locking: the unlocked read serves the common cached path, and the
            // second check inside the lock stops two threads from both building a client.
            if (_Client != null) return _Client;

            lock (this)
            {
                if (_Client != null) return _Client;

                var svrs = GetGateway();
                // With no gateway-kind entries there is nothing to connect to, so construction
                // fails and nothing is cached. The text is passed as the parameter name.
                if (svrs == null || svrs.Count == 0)
                    throw new ArgumentNullException("未配置扫描网关");

                var svrs2 = new List<ServiceItem>();
                foreach (var item in svrs)
                {
                    svrs2.Add(item);
                }
                if (svrs2.Count > 0)
                    svrs = svrs2;

                var client = new ScanHttpClient() { Log = XTrace.Log, Timeout = TimeoutMsec };
                // The saved token is handed over only once. Whichever of GetClient or
                // GetCoreClient is built first takes it and clears it.
                if (!_CurrentToken.IsNullOrEmpty())
                {
                    client.Token = _CurrentToken;
                    //用完之后干掉，让退出时能创建新令牌
                    _CurrentToken = null;
                }
                for (var i = 0; i < svrs.Count; i++)
                {
                    // The Uri constructor throws on a malformed address, and that aborts building
                    // the client. Addresses with any scheme other than http or https are skipped.
                    var uri = new Uri(svrs[i].Address);
                    if (uri.Scheme.EqualIgnoreCase("http", "https"))
                    {
                        client.Add(svrs[i].Name, uri);
                    }
                }
                // The debug line lists every gateway address, including any that were skipped
                // above.
                var xx = svrs.Select(k => k.Address).Join(" ");
                XLogHelper.LogDebug("client.add():" + xx);

                return _Client = client;
            }
        }

        /// <summary>初始化corecient客户端，避免每次使用都新建对象</summary>
        private ScanCoreHttpClient _CoreClient;

        /// <summary>
        /// 请求core 客户端
        /// </summary>
        /// <returns></returns>
        public ScanCoreHttpClient GetCoreClient()
        {
          
            // Uses the same lazy, lock-guarded pattern as GetClient. It registers a single
            // endpoint derived from the configured channel instead of the gateway list.
            if (_CoreClient != null) return _CoreClient;

            lock (this)
            {
                if (_CoreClient != null) return _CoreClient;

                var client = new ScanCoreHttpClient() { Log = XTrace.Log, Timeout = TimeoutMsec };
                if (!_CurrentToken.IsNullOrEmpty())
                {
                    client.Token = _CurrentToken;
                    //用完之后干掉，让退出时能创建新令牌
                    _CurrentToken = null;
                }

                var uri = ChannelTools.GetCoreServicerUrl(XmlConfig<Setting>.Current.Channel);
                var svrs = new Uri(uri);
                client.Add("网关服务", svrs);
                XLogHelper.LogDebug("client.add():" + uri);

                return _CoreClient = client;
            }
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="ready">是否可用</param>
        /// <param name="status">状态描述</param>
        public void SetStatus(Boolean ready, String status)
        {
            // Logs only when the flag or the text actually changes, then stores both values.
            if (ready != Ready || StatusText != status)
                XTrace.WriteLine("状态：{0} {1}", ready, status);

            Ready = ready;
            StatusText = status;
        }

        /// <summary>
        /// Timer callback. It blocks on the refresh, then compares the old and new lists first by
        /// reference and then by their concatenated name, kind and address text.
        /// </summary>
        private void DoUpdateServices(object state)
        {
            var old = Items;

            UpdateAsync().Wait();

            var news = Items;
            if (news != old)
            {
                // Join with an empty separator concatenates the entries with no gap between them.
                // Equal text means only the array instance changed, so the client is kept.
                var vs1 = old.Join("", k => k.Name + " " + k.Kind + " " + k.Address);
                var vs2 = news.Join("", k => k.Name + " " + k.Kind + " " + k.Address);
                if (vs1 != vs2)
                {
                    XTrace.WriteLine("后台服务变化，加在会话变量~~~：" + vs1 + "，变为" + vs2);
                    //有变化，清空令牌，让下一次请求时自动创建一个新连接
                    _CurrentToken = _Client?.Token;
                    // Clearing _Client makes the next GetClient rebuild against the new gateways,
                    // carrying over the token saved just above.
                    _Client = null;
                }
            }
        }
    }
}
