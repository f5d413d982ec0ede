using System;
using System.Net.WebSockets;
using NewLife;
using NewLife.Log;
using NewLife.Xml;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.AppServices
{
    /// <summary>
    /// 设备远程消息通道：与服务端保持一条 WebSocket（ws 地址由网关地址换协议，路径 ws/device），
    /// 上报积压、网络弱等设备消息。连不上时 SendMessage 返回 false，由调用方下次重发。
    /// </summary>
    public class DRARELORWebSocketClientService : IDisposable
    {
        private static readonly DRARELORWebSocketClientService _instance = new DRARELORWebSocketClientService();
        private WSocketClient _client;

        public static DRARELORWebSocketClientService Instance() => _instance;

        /// <summary>连接服务端</summary>
        public void Start()
        {
            try
            {
                var set = XmlConfig<DRARELOR.Scan.Client.Setting>.Current;
                var address = ChannelTools.GetCoreServicerUrl(set.Channel);
                var url = address.Replace("https://", "wss://").Replace("http://", "ws://").TrimEnd('/') + "/ws/device?deviceCode=" + set.DeviceKey;
                _client?.Dispose();
                _client = new WSocketClient(url);
                _client.OnError += (s, ex) => XTrace.WriteLine("设备消息通道异常：" + ex.Message);
                _client.Open();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>发送一条设备消息；通道未连上时返回 false</summary>
        public bool SendMessage(ScanDeviceRemoteMessageVo model)
        {
            var client = _client;
            if (client == null || client.State != WebSocketState.Open) return false;
            return client.Send(JsonNetHelper.SerializeObject(model));
        }

        public void Dispose()
        {
            _client?.Dispose();
            _client = null;
        }
    }

    /// <summary>
    /// MQTT 上报通道。本程序没有配置 MQTT 客户端时 Instance() 为 null，链路数据只送监控服务器。
    /// </summary>
    public class DRARELORMqttClientService
    {
        private static DRARELORMqttClientService _instance;

        public static DRARELORMqttClientService Instance() => _instance;

        /// <summary>发布一条消息</summary>
        public System.Threading.Tasks.Task PublishAsync(string topic, string message) => System.Threading.Tasks.Task.CompletedTask;
    }
}
