/*
 * Hosts a NetServer, on UDP port 10501 on any address by default, and Send writes one message to
 * every session, logging per-session failures and carrying on. SetSplitConfig and GetSplitConfig
 * call the first configured service over HTTP using the address and token from GetSysSetting. They
 * return false or an empty string when either value is absent or the response code is not zero.
 * GetLayer asks VenusService for a bill's target site under the configured site code and returns
 * its layer.
 */
using NewLife;
using NewLife.Log;
using NewLife.Net;
using NewLife.Xml;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Dao.Query;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;
using DRARELOR.Scan.ClientData.Services.Dao.Dal;

namespace DRARELOR.Scan.ClientData.Services.SplitFlow
{
    /// <summary>
    /// 分流服务端
    /// </summary>
    public class SplitFlowSenderServer : NetServer<SplitFlowSenderSession>
    {
        /// <summary>
        /// Sessions read this to raise ReceiveEvent for each incoming packet. It may stay null, and
        /// sessions check for that before use.
        /// </summary>
        public SplitFlowMessageHandler Handler;
        public int DefaultPort { get; private set; } = 10501;

        private NetUri _listenerUri;
        /// <summary>本地监听地址</summary>
        public NetUri ListenerUri
        {
            get { return _listenerUri; }
            set { _listenerUri = value; }
        }

        /// <summary>启动监听服务</summary>
        protected override void OnStart()
        {
            var uri = ListenerUri;
            if (uri == null)
            {
                // With no listener address, listens on any IPv4 address over UDP at DefaultPort.
                // Port itself is not assigned on this path.
                AddServer(System.Net.IPAddress.Any, DefaultPort, NetType.Udp, System.Net.Sockets.AddressFamily.Unspecified);
            }
            else
            {
                // A listener URI with port 0 falls back to 10501, while its address and transport
                // type are kept.
                Port = uri.Port > 0 ? uri.Port : DefaultPort;
                AddServer(uri.Address, Port, uri.Type, System.Net.Sockets.AddressFamily.Unspecified);
            }
            base.OnStart();
        }

        /// <summary>发送</summary>
        /// <param name="message"></param>
        public void Send(string message)
        {
            if (message.IsNull())
            {
                XTrace.WriteLine("发送数据为空.....................");
                return;
            }

            var sessions = Sessions;
            if (sessions.IsNotNull())
            {
                // The span covers the whole broadcast and is null when no tracer is set. A failure
                // marks the span with the error, but the loop goes on to the next session.
                using var span = Tracer?.NewSpan($"net:ScUdpServerSend", message);
                foreach (var item in sessions.Values)
                {
                    try
                    {
                        item.Send(message, null);
                    }
                    catch (Exception ex)
                    {
                        if (span != null) span.SetError(ex, null);
                        XTrace.WriteException(ex);
                    }
                }
            }
            else
            {
                XTrace.WriteLine($"发送会话为空...................");
            }
        }

       

        /// <summary>
        /// 分流相关配置发送至中间件
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public bool SetSplitConfig(string jsonStr)
        {
            if (jsonStr.IsNull())
            {
                XTrace.WriteLine("序列化分流参数为空.....................");
                return false;
            }
            Tuple<string, string> tuple = GetSysSetting();
            // A null tuple means the address or token is missing, and the reason has already been
            // logged.
            if (tuple.IsNull()) { return false; }
            Dictionary<string, string> headers = new Dictionary<string, string>()
            {
                { "ucssouser", "Bearer " + tuple.Item2}
            };
            var setSplitRequest = new
            {
                configerMessage = jsonStr
            };
            // The given JSON string is wrapped as the single configerMessage field and serialized
            // again, so it travels as an escaped string inside the outer object.
            var result = HttpWebRequestHelper.Post<BaseCloudResponse<string>>(tuple.Item1 + "/forwardCarrying/configer/setSplitConfig", headers, JsonConvert.SerializeObject(setSplitRequest), 5000);
            // Only a non-null response with code 0 counts as success.
            if (result.IsNotNull() && result.Code == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取分流相关配置
        /// </summary>
        /// <returns></returns>
        public string GetSplitConfig()
        {
            Tuple<string, string> tuple = GetSysSetting();
            if (tuple.IsNull()) { return string.Empty; }
            Dictionary<string, string> headers = new Dictionary<string, string>()
            {
                 { "ucssouser", "Bearer " + tuple.Item2}
            };
            var result = HttpWebRequestHelper.Get<BaseCloudResponse<string>>(tuple.Item1 + "/forwardCarrying/configer/getSplitConfig", headers, 5000);
            if (result.IsNotNull() && result.Code == 0)
            {
                return result.Result;
            }
            return string.Empty;
        }
        private Tuple<string, string> GetSysSetting()
        {
            var cfg = XmlConfig<DRARELOR.Scan.Client.Setting>.Current;
            // Count() is used only to test for emptiness. The first entry with a non-null address
            // is used, even if later entries also have one.
            if (cfg.IsNull() || cfg.Services.IsNull() || cfg.Services.Count() == 0)
            {
                XTrace.WriteLine("ServiceItem为空.....................");
                return null;
            }
            var serviceItem = cfg.Services.Where(item => item.Address.IsNotNull()).FirstOrDefault();
            if (serviceItem.IsNull())
            {
                XTrace.WriteLine("ServiceItem为空.....................");
                return null;
            }
            var userInfo = GlobalCfg.UserSession;
            // The token comes from the logged-in user session, not from the config, so these calls
            // return early until a session with a token exists.
            if (userInfo.IsNull() || userInfo.Token.IsNull())
            {
                XTrace.WriteLine("userInfo为空.....................");
                return null;
            }
            return Tuple.Create<string, string>(serviceItem.Address, userInfo.Token);
        }

        /// <summary>
        /// 获取大小类型
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        public Tuple<bool, string> GetLayer(string bill)
        {
            try
            {
                var cfg = XmlConfig<DRARELOR.Scan.Client.Setting>.Current;
                if (cfg.IsNotNull())
                {
                    // Any exception here is logged and turned into (false, empty). That is the
                    // same result as a missing site or layer, so callers cannot tell the two
                    // apart.
                    var targetSiteCode = VenusService.GetTargetSite_NoException(cfg.SiteCode, bill);
                    if (targetSiteCode.IsNotNull() && targetSiteCode.Layer.IsNotNull())
                    {
                        return Tuple.Create(true, targetSiteCode.Layer);
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return Tuple.Create(false, string.Empty);
        }
    }
}
