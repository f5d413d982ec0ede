/*
 * Keeps the service address list the gateway agent uses. At start-up it loads the list from the
 * scan client settings and adds a default Web entry when none is usable. It then asks each address
 * in turn for a fresh list and saves the first non-empty answer. Gateway entries feed one lazily
 * built, shared ScanClient. A separate XML-backed Setting holds server and device credentials,
 * filling the server from application settings when empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using NewLife;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Threading;
using NewLife.Web;
using NewLife.Xml;
using DRARELOR.Scan;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Remoting;
using DRARELOR.Scan.Utilities;
using NewLife.Serialization;
using NewLife.Remoting;

namespace DRARELOR.GatewayAgent.Services
{
    /// <summary>服务工厂</summary>
    public class ServiceFactory : IServiceFactory
    {
        /// <summary>地址集合</summary>
        public ServiceItem[] Items { get; set; }

        /// <summary>版本</summary>
        public String Version { get; set; }

        /// <summary>场地</summary>
        public String SiteName { get; set; }

        /// <summary>所有人</summary>
        public String UserName { get; set; }

        /// <summary>启动时间</summary>
        public DateTime StartTime { get; } = DateTime.Now;

        /// <summary>是否就绪（服务端是否连接成功）</summary>
        public Boolean Ready { get; set; }

        /// <summary>状态文本</summary>
        public String StatusText { get; set; }

        /// <summary>
        /// Await this before GetWeb, GetGateway or GetClient: they read Items, which stays null
        /// until the settings step below has run.
        /// </summary>
        public async Task InitAsync()
        {
            await Task.Factory.StartNew(() =>
            {
                var set = DRARELOR.Scan.Client.Setting.Current;
                SiteName = set.SiteCode;
                UserName = set.UserName;

                var addrs = set.Services;
                // The default is added when there is no list, when every address is empty, or when
                // no Kind equals "Web" case-sensitively; existing entries stay ahead of it.
                if (addrs == null || !addrs.Any(e => !String.IsNullOrEmpty(e.Address)) || !addrs.Any(e => e.Kind == "Web"))
                {
                    var list = new List<ServiceItem>();
                    if (addrs != null) list.AddRange(addrs);

                    // 默认加多一个公共ip
                    var url = ConfigurationManager.AppSettings["ZTURL"]?.Trim();
                    if (String.IsNullOrEmpty(url)) url = "https://scan.example";
                    var item = new ServiceItem { Name = "默认", Kind = "Web", Address = url };
                    list.Add(item);
                    set.Services = list.ToArray();
                    // The save is not awaited, so Items comes from the in-memory list whether or
                    // not the write has finished.
                    set.SaveAsync();
                }

                Items = set.Services;
            }).ConfigureAwait(false);

            // Runs synchronously, so InitAsync completes only after the route update has tried the
            // addresses.
            UpdateAsync();
        }

        //============================请求api服务==========================//


        /// <summary>更新集合</summary>
        public void UpdateAsync()
        {
            SetStatus(false, "正在更新路由");

            var entry = AssemblyX.Entry;
            String ua = "scanclienttest";
            String ver = "1.0.0.1";
            if (entry != null)
            {
                ua = entry.Name + " v" + entry.Version;
                ver = entry.FileVersion;
            }

            var req = new ServiceRequest
            {
                Site = SiteName,
                User = UserName,
                Version = ver
            };

            // Gateway entries with http or https addresses go first, then Web entries; Items [Web
            // A, Gateway B] gives the order B, A.
            var addrs = GetWeb();
            var list = GetGateway().Where(e => e.Address.StartsWithIgnoreCase("http://", "https://")).ToList();
            if (list.Count > 0)
            {
                list.AddRange(addrs);
                addrs = list;
            }
            foreach (var service in addrs)
            {
                try
                {
                    XTrace.WriteLine("更新地址列表：{0}", service.Address);

                    var client = new HttpClientHelp();
                    var http = client.HttpClient;
                    http.BaseAddress = new Uri(service.Address);
                    http.Timeout = TimeSpan.FromSeconds(10);
                    http.DefaultRequestHeaders.Add("User-Agent", ua);

                    // Blocks until the request finishes; exceptions surface wrapped and are caught
                    // below, moving on to the next address.
                    var model = Task.Factory.StartNew(() => ApiHelper.GetAsync<ServiceModel>(http, "services", req)).Result.Result;
                    if (model != null)
                    {
                        XTrace.WriteLine(model.ToJson());

                        var svcs = model.Services;
                        // An empty or missing list counts as failure; the first non-empty one
                        // replaces Items and the saved services and rule, and ends the loop.
                        if (svcs != null && svcs.Length > 0)
                        {
                            var set = DRARELOR.Scan.Client.Setting.Current;
                            Items = set.Services = svcs;
                            set.Rule = model.Rule;
                            set.SaveAsync();

                            XTrace.WriteLine("更新成功！");
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                }
            }
        }

        /// <summary>获取网站地址列表</summary>
        /// <returns></returns>
        public IList<ServiceItem> GetWeb()
        {
            // Kind is compared ignoring case here; an unset Items makes Where throw.
            return Items.Where(e => e.Kind.EqualIgnoreCase("Web")).ToList();
        }

        /// <summary>获取网关地址列表</summary>
        /// <returns></returns>
        public IList<ServiceItem> GetGateway()
        {
            return Items.Where(e => e.Kind.EqualIgnoreCase("Gateway")).ToList();
        }

        /// <summary>
        /// Built once by GetClient and reused; later changes to Items do not rebuild it.
        /// </summary>
        private ScanClient _Client;
        /// <summary>获取客户端</summary>
        /// <returns></returns>
        public ScanClient GetClient()
        {
            // The unlocked check keeps the common path cheap; the check inside the lock stops two
            // threads from both building a client.
            if (_Client != null) return _Client;
            lock (this)
            {
                if (_Client != null) return _Client;

                var addrs = GetGateway();
                // Nothing is cached on this path, so every call without a Gateway entry throws
                // again.
                if (addrs == null || addrs.Count == 0)
                    throw new ArgumentNullException("未配置网关地址！");

                var client = new ScanClient
                {
                    Log = XTrace.Log,
                    Timeout = 5000,
                };
                for (int i = 0; i < addrs.Count; i++)
                {
                    var uri = new Uri(addrs[i].Address);
                    // Only http and https gateways are added, while the log below joins every
                    // gateway address; a non-absolute address throws in the Uri constructor.
                    if (uri.Scheme.EqualIgnoreCase("http", "https"))
                        client.Add(addrs[i].Name, uri);
                }

                var uris = addrs.Select(e => e.Address).Join(",");
                XTrace.WriteLine("接入网关：{0}", uris);

                return _Client = client;
            }
        }

        /// <summary>设置状态</summary>
        /// <param name="ready">是否就绪（服务端是否连接成功）</param>
        /// <param name="status">状态文本</param>
        public void SetStatus(Boolean ready, String status)
        {
            // Logs only on a change of flag or text, so repeated identical calls stay quiet.
            if (ready != Ready || StatusText != status) XTrace.WriteLine("设置状态：ready={0}, {1}", ready, status);

            Ready = ready;
            StatusText = status;
        }
    }


    /// <summary>设置</summary>
    [XmlConfigFile("Config/ScanSetting.config", 15000)]
    public class Setting : XmlConfig<Setting>
    {
        /// <summary>服务器地址</summary>
        [Description("服务器地址")]
        public String Servers { get; set; }

        /// <summary>设备证书</summary>
        [Description("设备证书")]
        public String DeviceKey { get; set; }

        /// <summary>设备密钥</summary>
        [Description("设备密钥")]
        public String DeviceSecret { get; set; }

        /// <summary>完成加载配置后触发。可在其中设置初始化操作</summary>
        protected override void OnLoaded()
        {
            // Without ZTURL in application settings, loading fails here instead of continuing with
            // no server.
            if (String.IsNullOrEmpty(Servers))
            {
                var url = System.Configuration.ConfigurationManager.AppSettings["ZTURL"];
                if (String.IsNullOrEmpty(url))
                    throw new Exception("未找到应用配置: AppSettings[\"ZTURL\"]!!!");

                Servers = url;
            }

            base.OnLoaded();
        }
    }
}
